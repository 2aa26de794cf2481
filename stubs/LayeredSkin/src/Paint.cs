/*
 * Stand-in helper for the LayeredSkin library's drawing: a background image in the layout WinForms
 * names, and text placed by a ContentAlignment. Used by the stand-in controls and DUI controls.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace LayeredSkin
{
    internal static class Paint
    {
        public static void Image(Graphics g, Image img, ImageLayout layout, Rectangle r)
        {
            if (img == null || r.Width <= 0 || r.Height <= 0) return;
            switch (layout)
            {
                case ImageLayout.Stretch:
                    g.DrawImage(img, r);
                    break;
                case ImageLayout.Center:
                    g.DrawImage(img, r.X + (r.Width - img.Width) / 2, r.Y + (r.Height - img.Height) / 2, img.Width, img.Height);
                    break;
                case ImageLayout.Zoom:
                    float k = System.Math.Min((float)r.Width / img.Width, (float)r.Height / img.Height);
                    int w = (int)(img.Width * k), h = (int)(img.Height * k);
                    g.DrawImage(img, r.X + (r.Width - w) / 2, r.Y + (r.Height - h) / 2, w, h);
                    break;
                case ImageLayout.Tile:
                    using (TextureBrush b = new TextureBrush(img)) { b.TranslateTransform(r.X, r.Y); g.FillRectangle(b, r); }
                    break;
                default:
                    g.DrawImage(img, r.X, r.Y, img.Width, img.Height);
                    break;
            }
        }

        /// <summary>Fills the base colour, then draws the image of the mouse state, stretched when adapt is on.</summary>
        public static void Face(Graphics g, Rectangle r, Color baseColor, LayeredSkin.Controls.ControlStates state,
            Image normal, Image hover, Image pressed, bool adapt)
        {
            if (!baseColor.IsEmpty && baseColor.A > 0)
                using (SolidBrush b = new SolidBrush(baseColor)) g.FillRectangle(b, r);
            Image img = (state == LayeredSkin.Controls.ControlStates.Pressed ? pressed
                : state == LayeredSkin.Controls.ControlStates.Hover ? hover : null) ?? normal;
            Image(g, img, adapt ? ImageLayout.Stretch : ImageLayout.Center, r);
        }

        public static StringFormat Format(ContentAlignment a)
        {
            StringFormat f = new StringFormat();
            int v = (int)a;
            f.Alignment = (v & 0x444) != 0 ? StringAlignment.Far : (v & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Near;
            f.LineAlignment = v >= 0x100 ? StringAlignment.Far : v >= 0x10 ? StringAlignment.Center : StringAlignment.Near;
            return f;
        }

        public static void Text(Graphics g, string text, Font font, Color color, Rectangle r, StringFormat f, TextRenderingHint hint)
        {
            if (string.IsNullOrEmpty(text) || font == null) return;
            g.TextRenderingHint = hint;
            using (SolidBrush b = new SolidBrush(color.IsEmpty ? Color.Black : color))
                g.DrawString(text, font, b, r, f);
        }
    }
}
