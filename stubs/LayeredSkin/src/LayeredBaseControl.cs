/*
 * Stand-in for LayeredSkin.Controls.LayeredBaseControl: a Control with a transparent back colour
 * that paints its background image, its own content (text in the subclasses) and the DUI controls
 * it holds, and passes the mouse to those DUI controls: the control under the pointer and each
 * DUI parent around it receive MouseEnter/Leave, MouseDown/Move/Up and MouseClick.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LayeredSkin.DirectUI;

namespace LayeredSkin.Controls
{
    public class LayeredBaseControl : Control
    {
        private List<DuiBaseControl> hovered = new List<DuiBaseControl>();

        public LayeredBaseControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
            DUIControls = new DuiControlCollection(this);
        }

        public Borders Borders { get; } = new Borders();
        /// <summary>The bitmap a designer stored for the control; the stand-in paints live and only keeps it.</summary>
        public Bitmap Canvas { get; set; }
        public DuiControlCollection DUIControls { get; }

        /// <summary>The DUI controls this control draws, and where their coordinates start.</summary>
        protected virtual IList<DuiBaseControl> HostedControls => DUIControls;
        protected virtual Point HostedOrigin => Point.Empty;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PaintContent(e.Graphics);
            Point origin = HostedOrigin;
            foreach (DuiBaseControl c in HostedControls) c.PaintAt(e.Graphics, origin);
            if (DrawBorders) Borders.Draw(e.Graphics, ClientRectangle);
        }

        /// <summary>Whether the four borders are drawn (a button draws them only with ShowBorder).</summary>
        protected virtual bool DrawBorders => true;

        /// <summary>Draws what the control shows between its background and its DUI controls.</summary>
        protected virtual void PaintContent(Graphics g)
        {
        }

        /// <summary>The DUI controls under a point, innermost first, each with the point in its own coordinates.</summary>
        protected List<KeyValuePair<DuiBaseControl, Point>> HitChain(Point p)
        {
            List<KeyValuePair<DuiBaseControl, Point>> chain = new List<KeyValuePair<DuiBaseControl, Point>>();
            Point origin = HostedOrigin;
            Hit(HostedControls, new Point(p.X - origin.X, p.Y - origin.Y), chain);
            chain.Reverse();
            return chain;
        }

        private static void Hit(IList<DuiBaseControl> list, Point p, List<KeyValuePair<DuiBaseControl, Point>> chain)
        {
            for (int i = list.Count - 1; i >= 0; i--)
            {
                DuiBaseControl c = list[i];
                if (!c.Visible || !c.Enabled || !c.Bounds.Contains(p)) continue;
                Point inner = new Point(p.X - c.Left, p.Y - c.Top);
                chain.Add(new KeyValuePair<DuiBaseControl, Point>(c, inner));
                Hit(c.Controls, inner, chain);
                return;
            }
        }

        private static DuiMouseEventArgs Args(MouseEventArgs e, Point p) => new DuiMouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);

        private void UpdateHover(List<KeyValuePair<DuiBaseControl, Point>> chain)
        {
            List<DuiBaseControl> now = chain.ConvertAll(k => k.Key);
            foreach (DuiBaseControl c in hovered)
                if (!now.Contains(c)) c.OnMouseLeave();
            foreach (DuiBaseControl c in now)
                if (!hovered.Contains(c)) c.OnMouseEnter();
            hovered = now;
        }

        /// <summary>The DUI controls pressed on; they keep the mouse (moves and the release) until it is released.</summary>
        private List<DuiBaseControl> pressed;

        private List<KeyValuePair<DuiBaseControl, Point>> PressedChain(Point p)
        {
            return pressed.ConvertAll(c =>
            {
                Point inner = new Point(p.X - HostedOrigin.X, p.Y - HostedOrigin.Y);
                for (DuiBaseControl x = c; x != null; x = x.Parent) inner.Offset(-x.Left, -x.Top);
                return new KeyValuePair<DuiBaseControl, Point>(c, inner);
            });
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            List<KeyValuePair<DuiBaseControl, Point>> chain = pressed != null && e.Button != MouseButtons.None ? PressedChain(e.Location) : HitChain(e.Location);
            UpdateHover(chain);
            foreach (KeyValuePair<DuiBaseControl, Point> k in chain) k.Key.OnMouseMove(Args(e, k.Value));
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            UpdateHover(new List<KeyValuePair<DuiBaseControl, Point>>());
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            List<KeyValuePair<DuiBaseControl, Point>> chain = HitChain(e.Location);
            pressed = chain.ConvertAll(k => k.Key);
            foreach (KeyValuePair<DuiBaseControl, Point> k in chain) k.Key.OnMouseDown(Args(e, k.Value));
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            List<KeyValuePair<DuiBaseControl, Point>> chain = pressed != null ? PressedChain(e.Location) : HitChain(e.Location);
            pressed = null;
            foreach (KeyValuePair<DuiBaseControl, Point> k in chain) k.Key.OnMouseUp(Args(e, k.Value));
            base.OnMouseUp(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            foreach (KeyValuePair<DuiBaseControl, Point> k in HitChain(e.Location)) k.Key.OnMouseClick(Args(e, k.Value));
            base.OnMouseClick(e);
        }
    }
}
