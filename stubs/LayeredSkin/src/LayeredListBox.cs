/*
 * Stand-in for LayeredSkin.Controls.LayeredListBox: draws its Items (DUI controls) laid out by
 * Orientation, scrolls them by ListTop (mouse wheel RollSize pixels a notch when
 * EnabledMouseWheel), and passes the mouse to them as any LayeredBaseControl does.
 * Vertical: one item under another. Horizontal: items side by side, wrapping to a new row.
 * RightToLeft: as Horizontal, starting at the right. Items keep their own Size; ItemSize is used
 * for an item without one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LayeredSkin.DirectUI;

namespace LayeredSkin.Controls
{
    public class LayeredListBox : LayeredBaseControl
    {
        private int listTop, contentHeight;
        private Timer scrollTimer;

        public LayeredListBox()
        {
            Items = new DuiControlCollection(this);
        }

        public DuiControlCollection Items { get; }
        public ListOrientation Orientation { get; set; }
        public Size ItemSize { get; set; } = new Size(100, 30);
        public int RollSize { get; set; } = 30;
        public bool AutoFocus { get; set; }
        public bool EnabledMouseWheel { get; set; } = true;
        public bool SmoothScroll { get; set; }
        public bool ShowScrollBar { get; set; }
        public int ScrollBarWidth { get; set; } = 8;
        public Color ScrollBarBackColor { get; set; } = Color.Transparent;
        public Color ScrollBarColor { get; set; } = Color.Gray;
        public Color ScrollBarHoverColor { get; set; } = Color.DimGray;
        public bool Ulmul { get; set; }

        private int MaxTop => Math.Max(0, contentHeight - Height);

        /// <summary>How far the list is scrolled down, in pixels.</summary>
        public int ListTop
        {
            get => listTop;
            set { listTop = Math.Max(0, Math.Min(value, MaxTop)); Invalidate(); }
        }

        /// <summary>Scroll position as a share of the scrollable height, 0 at the top and 1 at the end.</summary>
        public double Value
        {
            get => MaxTop == 0 ? 0 : (double)listTop / MaxTop;
            set { LayoutItems(); ListTop = (int)(value * MaxTop); }
        }

        protected override IList<DuiBaseControl> HostedControls => Items;
        protected override Point HostedOrigin => new Point(0, -listTop);

        /// <summary>Lays the items out again and repaints, after items were added or removed.</summary>
        public void RefreshList()
        {
            LayoutItems();
            ListTop = listTop;
            Invalidate();
        }

        /// <summary>Scrolls one view height further down, moving <paramref name="speed"/> pixels a tick.</summary>
        public void DoSmoothScroll(int speed)
        {
            LayoutItems();
            int target = Math.Min(listTop + Height, MaxTop);
            if (!SmoothScroll || speed <= 0) { ListTop = target; return; }
            if (scrollTimer != null) scrollTimer.Dispose();
            scrollTimer = new Timer { Interval = 15 };
            scrollTimer.Tick += (s, e) =>
            {
                ListTop = Math.Min(listTop + speed, target);
                if (listTop >= target) { scrollTimer.Dispose(); scrollTimer = null; }
            };
            scrollTimer.Start();
        }

        private void LayoutItems()
        {
            // Mono's font scaling can make an anchored list wider than its parent: lay out in the part that shows.
            int x = 0, y = 0, row = 0, width = Parent == null ? Width : Math.Min(Width, Parent.ClientSize.Width - Left);
            foreach (DuiBaseControl c in Items)
            {
                if (!c.Visible) continue;
                if (c.Size.IsEmpty) c.Size = ItemSize;
                if (Orientation == ListOrientation.Vertical)
                {
                    c.SuspendInvalidate = true;
                    c.Location = new Point(c.Left, y);
                    y += c.Height;
                    c.SuspendInvalidate = false;
                    continue;
                }
                if (x > 0 && x + c.Width > width) { x = 0; y += row; row = 0; }
                c.SuspendInvalidate = true;
                c.Location = new Point(Orientation == ListOrientation.RightToLeft ? width - x - c.Width : x, y);
                c.SuspendInvalidate = false;
                x += c.Width;
                row = Math.Max(row, c.Height);
            }
            contentHeight = y + row;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (EnabledMouseWheel)
            {
                LayoutItems();
                ListTop = listTop - Math.Sign(e.Delta) * RollSize;
            }
            base.OnMouseWheel(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (AutoFocus) Focus();
            base.OnMouseEnter(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            LayoutItems();
            base.OnPaint(e);
            if (!ShowScrollBar || contentHeight <= Height) return;
            Rectangle track = new Rectangle(Width - ScrollBarWidth, 0, ScrollBarWidth, Height);
            int thumbHeight = Math.Max(10, Height * Height / contentHeight);
            Rectangle thumb = new Rectangle(track.X, (Height - thumbHeight) * listTop / Math.Max(1, MaxTop), ScrollBarWidth, thumbHeight);
            using (SolidBrush b = new SolidBrush(ScrollBarBackColor)) e.Graphics.FillRectangle(b, track);
            using (SolidBrush b = new SolidBrush(ScrollBarColor)) e.Graphics.FillRectangle(b, thumb);
        }
    }
}
