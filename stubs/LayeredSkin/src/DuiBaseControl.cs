/*
 * Stand-in for LayeredSkin.DirectUI.DuiBaseControl: a windowless control drawn by the Layered
 * control that holds it (in DUIControls or a list box's Items) or by its parent DUI control. It
 * draws its back colour, background image, own content and child controls, and the holder raises
 * its mouse events (MouseEnter/Leave, MouseDown/Move/Up, MouseClick) when the pointer is over it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using LayeredSkin.Controls;

namespace LayeredSkin.DirectUI
{
    public class DuiBaseControl
    {
        private Color backColor = Color.Empty;
        private Image backgroundImage;
        private string text = "";
        private Font font;
        private Color foreColor = Color.Empty;
        private Point location;
        private Size size = new Size(100, 23);
        private bool visible = true;

        public DuiBaseControl()
        {
            Controls = new DuiControlCollection(this);
        }

        public DuiBaseControl Parent { get; internal set; }
        internal Control Host { get; set; }

        /// <summary>The window that draws this control: its own holder or its parent's.</summary>
        public Control HostControl => Parent != null ? Parent.HostControl : Host;

        public DuiControlCollection Controls { get; }
        public Borders Borders { get; } = new Borders();
        public object Tag { get; set; }
        public string Name { get; set; }
        public Cursor Cursor { get; set; } = Cursors.Default;
        public Cursor CurrentCursor { get; set; } = Cursors.Default;
        public DockStyle Dock { get; set; }
        public Padding Margin { get; set; }
        public virtual bool AutoSize { get; set; }
        public bool BitmapCache { get; set; }
        public bool CanFocus { get; set; }
        public bool IsMoveParentPaint { get; set; }
        public bool ParentInvalidate { get; set; }
        public bool SuspendInvalidate { get; set; }
        public bool ShowBorder { get; set; }
        public bool Enabled { get; set; } = true;
        public ImageLayout BackgroundImageLayout { get; set; } = ImageLayout.Tile;
        public ContentAlignment TextAlign { get; set; } = ContentAlignment.TopLeft;

        /// <summary>Outline drawn with the top border colour when ShowBorder is on.</summary>
        public GraphicsPath BorderPath { get; set; }
        /// <summary>Extra drawing over the background, given the control's rectangle.</summary>
        public Action<Graphics, Rectangle> BackgroundRender { get; set; }
        /// <summary>Extra drawing over the border, given the control's rectangle.</summary>
        public Action<Graphics, Rectangle> BorderRender { get; set; }

        public Color BackColor { get => backColor; set { backColor = value; Invalidate(); } }
        public Image BackgroundImage { get => backgroundImage; set { backgroundImage = value; Invalidate(); } }
        public virtual string Text { get => text; set { text = value ?? ""; Invalidate(); } }
        public Font Font
        {
            get => font ?? Parent?.Font ?? HostControl?.Font ?? Control.DefaultFont;
            set { font = value; Invalidate(); }
        }
        public Color ForeColor
        {
            get => !foreColor.IsEmpty ? foreColor : Parent != null ? Parent.ForeColor : Color.Black;
            set { foreColor = value; Invalidate(); }
        }
        public bool Visible { get => visible; set { visible = value; Invalidate(); } }
        public Point Location { get => location; set { location = value; Invalidate(); } }
        public Size Size { get => size; set { size = value; Invalidate(); } }
        public int Left { get => location.X; set => Location = new Point(value, location.Y); }
        public int Top { get => location.Y; set => Location = new Point(location.X, value); }
        public int Width { get => size.Width; set => Size = new Size(value, size.Height); }
        public int Height { get => size.Height; set => Size = new Size(size.Width, value); }
        public Rectangle Bounds => new Rectangle(location, size);
        public Rectangle ClientRectangle { get => new Rectangle(Point.Empty, size); set => Size = value.Size; }

        public event EventHandler<DuiMouseEventArgs> MouseClick;
        public event EventHandler<DuiMouseEventArgs> MouseDown;
        public event EventHandler<DuiMouseEventArgs> MouseUp;
        public event EventHandler<DuiMouseEventArgs> MouseMove;
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;

        public void Invalidate()
        {
            if (!SuspendInvalidate) HostControl?.Invalidate();
        }

        /// <summary>Draws the control with its top-left corner at the current origin plus Location.</summary>
        internal void PaintAt(Graphics g, Point origin)
        {
            if (!visible || size.Width <= 0 || size.Height <= 0) return;
            GraphicsState state = g.Save();
            g.TranslateTransform(origin.X + location.X, origin.Y + location.Y);
            g.IntersectClip(ClientRectangle);
            if (!backColor.IsEmpty && backColor.A > 0)
                using (SolidBrush b = new SolidBrush(backColor)) g.FillRectangle(b, ClientRectangle);
            LayeredSkin.Paint.Image(g, backgroundImage, BackgroundImageLayout, ClientRectangle);
            BackgroundRender?.Invoke(g, ClientRectangle);
            OnPaint(g);
            foreach (DuiBaseControl c in Controls) c.PaintAt(g, Point.Empty);
            if (ShowBorder)
            {
                if (BorderPath != null && !Borders.TopColor.IsEmpty)
                    using (Pen p = new Pen(Borders.TopColor, Borders.TopWidth)) g.DrawPath(p, BorderPath);
                else Borders.Draw(g, ClientRectangle);
            }
            BorderRender?.Invoke(g, ClientRectangle);
            g.Restore(state);
        }

        /// <summary>Draws what the control shows besides its background and children.</summary>
        protected virtual void OnPaint(Graphics g)
        {
        }

        internal virtual void OnMouseEnter() => MouseEnter?.Invoke(this, EventArgs.Empty);
        internal virtual void OnMouseLeave() => MouseLeave?.Invoke(this, EventArgs.Empty);
        internal virtual void OnMouseDown(DuiMouseEventArgs e) => MouseDown?.Invoke(this, e);
        internal virtual void OnMouseUp(DuiMouseEventArgs e) => MouseUp?.Invoke(this, e);
        internal virtual void OnMouseMove(DuiMouseEventArgs e) => MouseMove?.Invoke(this, e);
        internal virtual void OnMouseClick(DuiMouseEventArgs e) => MouseClick?.Invoke(this, e);
    }
}
