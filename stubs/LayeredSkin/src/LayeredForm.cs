/*
 * Stand-in for LayeredSkin.Forms.LayeredForm: a borderless Form that paints its background (a
 * transparent BackColor shows white, since a plain window has no per-pixel alpha), its icon in
 * IconRectangle when DrawIcon is on, and its caption (Text) at CaptionOffset in CaptionFont and
 * CaptionColor (CaptionShowMode Image draws none). A drag with the left button moves the form
 * unless MoveMode is None. The fade-in animation of the library is not rebuilt.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace LayeredSkin.Forms
{
    public class LayeredForm : Form
    {
        private Point dragFrom;
        private bool dragging;

        public LayeredForm()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
        }

        public Color CaptionColor { get; set; } = Color.Black;
        public Font CaptionFont { get; set; }
        public int CaptionHeight { get; set; } = 30;
        public Point CaptionOffset { get; set; }
        public TextShowModes CaptionShowMode { get; set; }
        public TextRenderingHint CaptionTextRender { get; set; } = TextRenderingHint.AntiAlias;
        public bool DrawIcon { get; set; } = true;
        public bool EnableAnimation { get; set; }
        public Rectangle IconRectangle { get; set; } = new Rectangle(5, 5, 16, 16);
        public MoveModes MoveMode { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Color back = BackColor.A == 0 ? Color.White : BackColor;
            using (SolidBrush b = new SolidBrush(back)) e.Graphics.FillRectangle(b, ClientRectangle);
            LayeredSkin.Paint.Image(e.Graphics, BackgroundImage, BackgroundImageLayout, ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (DrawIcon && Icon != null) e.Graphics.DrawIcon(Icon, IconRectangle);
            if (CaptionShowMode != TextShowModes.Image)
            {
                Rectangle r = new Rectangle(CaptionOffset.X, CaptionOffset.Y, Width - CaptionOffset.X, CaptionHeight);
                using (StringFormat f = new StringFormat { LineAlignment = StringAlignment.Center })
                    LayeredSkin.Paint.Text(e.Graphics, Text, CaptionFont ?? Font, CaptionColor, r, f, CaptionTextRender);
            }
            base.OnPaint(e);
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            Invalidate();
            base.OnTextChanged(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && MoveMode != MoveModes.None) { dragging = true; dragFrom = e.Location; }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (dragging) Location = new Point(Left + e.X - dragFrom.X, Top + e.Y - dragFrom.Y);
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            dragging = false;
            base.OnMouseUp(e);
        }
    }
}
