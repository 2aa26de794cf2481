/*
 * Stand-in for LayeredSkin.Controls.LayeredTabControl: a TabControl that draws its own tab
 * headers, each with the back colour and item image of its state (normal, under the pointer,
 * selected) and its text placed by TextAlign.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace LayeredSkin.Controls
{
    public class LayeredTabControl : TabControl
    {
        private int hover = -1;

        public LayeredTabControl()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        public Borders Borders { get; } = new Borders();
        /// <summary>The bitmap a designer stored for the control; the stand-in paints live and only keeps it.</summary>
        public Bitmap Canvas { get; set; }
        public Color[] NormalBackColors { get; set; }
        public Color[] HoverBackColors { get; set; }
        public Color[] SelectedBackColors { get; set; }
        public Image ItemBackgroundImage { get; set; }
        public Image ItemBackgroundImageHover { get; set; }
        public Image ItemBackgroundImageSelected { get; set; }
        public ContentAlignment TextAlign { get; set; } = ContentAlignment.MiddleCenter;

        /// <summary>
        /// Mono resizes the pages while the tab control scales, before their controls are scaled: anchored
        /// controls of a page would grow by the page's growth and then be scaled again (a shown form whose
        /// controls are built anew, as classForm after schoolForm). The pages' layout waits for the scaling.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            foreach (TabPage page in TabPages) page.SuspendLayout();
            base.ScaleControl(factor, specified);
            foreach (TabPage page in TabPages) page.ResumeLayout(false);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            int now = -1;
            for (int i = 0; i < TabCount; i++) if (GetTabRect(i).Contains(e.Location)) now = i;
            if (now != hover) { hover = now; Invalidate(); }
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            hover = -1;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            bool selected = e.Index == SelectedIndex, over = e.Index == hover;
            Color[] colors = selected ? SelectedBackColors : over ? HoverBackColors : NormalBackColors;
            Image img = selected ? ItemBackgroundImageSelected : over ? ItemBackgroundImageHover ?? ItemBackgroundImage : ItemBackgroundImage;
            Rectangle r = e.Bounds;
            if (colors != null && colors.Length > 0)
                using (SolidBrush b = new SolidBrush(colors[0])) e.Graphics.FillRectangle(b, r);
            LayeredSkin.Paint.Image(e.Graphics, img, ImageLayout.Stretch, r);
            using (StringFormat f = LayeredSkin.Paint.Format(TextAlign))
                LayeredSkin.Paint.Text(e.Graphics, TabPages[e.Index].Text, Font, ForeColor, r, f, TextRenderingHint.AntiAlias);
            base.OnDrawItem(e);
        }
    }
}
