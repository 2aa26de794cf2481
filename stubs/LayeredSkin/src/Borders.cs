/*
 * Stand-in for the border settings of LayeredSkin controls: colour and width of each side. A side
 * is drawn only when its colour is not empty and its width is above zero.
 */
using System.Drawing;

namespace LayeredSkin.Controls
{
    public class Borders
    {
        public Color TopColor { get; set; }
        public int TopWidth { get; set; } = 1;
        public Color BottomColor { get; set; }
        public int BottomWidth { get; set; } = 1;
        public Color LeftColor { get; set; }
        public int LeftWidth { get; set; } = 1;
        public Color RightColor { get; set; }
        public int RightWidth { get; set; } = 1;

        public void Draw(Graphics g, Rectangle r)
        {
            Side(g, TopColor, TopWidth, new Rectangle(r.Left, r.Top, r.Width, TopWidth));
            Side(g, BottomColor, BottomWidth, new Rectangle(r.Left, r.Bottom - BottomWidth, r.Width, BottomWidth));
            Side(g, LeftColor, LeftWidth, new Rectangle(r.Left, r.Top, LeftWidth, r.Height));
            Side(g, RightColor, RightWidth, new Rectangle(r.Right - RightWidth, r.Top, RightWidth, r.Height));
        }

        private static void Side(Graphics g, Color c, int width, Rectangle r)
        {
            if (c.IsEmpty || c.A == 0 || width <= 0) return;
            using (SolidBrush b = new SolidBrush(c)) g.FillRectangle(b, r);
        }
    }
}
