/*
 * Stand-in for LayeredSkin.DirectUI.DuiComboBox: a DUI control that draws BaseColor, the image of
 * its mouse state and the selected item (drawn in its own box when AutoDrawSelecedItem is on, else
 * its Text). A click opens ToolStripDropDown below it, showing InnerListBox with the Items; a
 * click on an item (after that item's own MouseClick) selects it and closes the drop-down.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using LayeredSkin.Controls;

namespace LayeredSkin.DirectUI
{
    public class DuiComboBox : DuiBaseControl
    {
        private int selectedIndex = -1;
        private ControlStates state;

        public DuiComboBox()
        {
            InnerListBox = new LayeredListBox { Size = new Size(Width, 150) };
            ToolStripDropDown = new DuiComboDropDown(InnerListBox);
            InnerListBox.MouseClick += (s, e) =>
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    Rectangle r = Items[i].Bounds;
                    r.Offset(0, -InnerListBox.ListTop);
                    if (Items[i].Visible && r.Contains(e.Location)) { SelectedIndex = i; break; }
                }
                ToolStripDropDown.Close();
            };
        }

        public LayeredListBox InnerListBox { get; }
        public DuiComboDropDown ToolStripDropDown { get; }
        public DuiControlCollection Items => InnerListBox.Items;
        public bool AdaptImage { get; set; }
        public bool AutoDrawSelecedItem { get; set; }
        public Color BaseColor { get; set; }
        public Image NormalImage { get; set; }
        public Image HoverImage { get; set; }
        public Image PressedImage { get; set; }
        public bool IsPureColor { get; set; }
        public int Radius { get; set; }
        public int TextPadding { get; set; }
        public StringFormat StringFormat { get; set; }
        public ControlStates ControlState { get => state; set { state = value; Invalidate(); } }

        public int SelectedIndex
        {
            get => selectedIndex;
            set { selectedIndex = value < Items.Count ? value : -1; Invalidate(); }
        }

        protected override void OnPaint(Graphics g)
        {
            Rectangle r = ClientRectangle;
            LayeredSkin.Paint.Face(g, r, BaseColor, (LayeredSkin.Controls.ControlStates)state, NormalImage, HoverImage, PressedImage, AdaptImage);
            if (AutoDrawSelecedItem && selectedIndex >= 0 && selectedIndex < Items.Count)
            {
                DuiBaseControl item = Items[selectedIndex];
                Point keep = item.Location;
                item.SuspendInvalidate = true;
                item.Location = Point.Empty;
                item.PaintAt(g, Point.Empty);
                item.Location = keep;
                item.SuspendInvalidate = false;
                return;
            }
            Rectangle t = Rectangle.Inflate(r, -TextPadding, 0);
            using (StringFormat f = StringFormat == null ? LayeredSkin.Paint.Format(TextAlign) : (StringFormat)StringFormat.Clone())
                LayeredSkin.Paint.Text(g, Text, Font, ForeColor, t, f, TextRenderingHint.AntiAlias);
        }

        internal override void OnMouseEnter() { ControlState = ControlStates.Hover; base.OnMouseEnter(); }
        internal override void OnMouseLeave() { ControlState = ControlStates.Normal; base.OnMouseLeave(); }
        internal override void OnMouseDown(DuiMouseEventArgs e) { ControlState = ControlStates.Pressed; base.OnMouseDown(e); }
        internal override void OnMouseUp(DuiMouseEventArgs e) { ControlState = ControlStates.Hover; base.OnMouseUp(e); }

        internal override void OnMouseClick(DuiMouseEventArgs e)
        {
            base.OnMouseClick(e);
            Control host = HostControl;
            if (host == null) return;
            Point p = new Point(Left, Top + Height);
            for (DuiBaseControl c = Parent; c != null; c = c.Parent) p.Offset(c.Left, c.Top);
            InnerListBox.Width = Width;
            ToolStripDropDown.Show(host, p);
        }
    }

    /// <summary>The drop-down of a DuiComboBox: hosts its list box and draws a one-pixel border in BorderColor.</summary>
    public class DuiComboDropDown : ToolStripDropDown
    {
        private readonly ToolStripControlHost holder;

        public DuiComboDropDown(Control content)
        {
            AutoSize = false;
            Padding = new Padding(1);
            holder = new ToolStripControlHost(content) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty };
            Items.Add(holder);
        }

        public Color BorderColor { get; set; } = Color.DarkGray;
        /// <summary>Kept only: the drop-down lays out its one list box itself (a stack layout with overflow fails on a drop-down under Mono).</summary>
        public new ToolStripLayoutStyle LayoutStyle { get; set; }
        public bool Resizable { get; set; }
        public Color ResizeGridColor { get; set; }
        public Size ResizeGridSize { get; set; }
        public ResizeGridLocation WhereIsResizeGrid { get; set; }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            holder.Size = new Size(Width - 2, Height - 2);
            base.OnSizeChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen p = new Pen(BorderColor)) e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
        }
    }
}
