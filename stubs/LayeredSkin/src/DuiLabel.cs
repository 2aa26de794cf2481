/*
 * Stand-in for LayeredSkin.DirectUI.DuiLabel: a DUI control that draws its text inside its
 * rectangle less TextPadding, placed by StringFormat when set, else by TextAlign.
 */
using System.Drawing;
using System.Drawing.Text;

namespace LayeredSkin.DirectUI
{
    public class DuiLabel : DuiBaseControl
    {
        public int TextPadding { get; set; }
        public StringFormat StringFormat { get; set; }
        public TextRenderingHint TextRenderMode { get; set; } = TextRenderingHint.AntiAlias;

        protected override void OnPaint(Graphics g)
        {
            Rectangle r = Rectangle.Inflate(ClientRectangle, -TextPadding, -TextPadding);
            using (StringFormat f = StringFormat == null ? LayeredSkin.Paint.Format(TextAlign) : (StringFormat)StringFormat.Clone())
                LayeredSkin.Paint.Text(g, Text, Font, Enabled ? ForeColor : Color.Gray, r, f, TextRenderMode);
        }
    }
}
