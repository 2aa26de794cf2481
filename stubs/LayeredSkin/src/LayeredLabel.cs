/*
 * Stand-in for LayeredSkin.Controls.LayeredLabel: draws its text with its font and fore colour,
 * placed by TextAlign; with AutoSize it takes the size of its text. TextShowMode Image draws no
 * text; the other modes draw it plainly (halo effects are not rebuilt).
 */
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace LayeredSkin.Controls
{
    public class LayeredLabel : LayeredBaseControl
    {
        private ContentAlignment textAlign = ContentAlignment.TopLeft;

        public Color HaloColor { get; set; } = Color.White;
        public int HaloSize { get; set; }
        public TextRenderingHint TextRenderMode { get; set; } = TextRenderingHint.AntiAlias;
        public TextShowModes TextShowMode { get; set; }
        public ContentAlignment TextAlign { get => textAlign; set { textAlign = value; Invalidate(); } }

        public override bool AutoSize { get => base.AutoSize; set { base.AutoSize = value; FitText(); } }

        public override Size GetPreferredSize(Size proposedSize) => TextRenderer.MeasureText(Text ?? "", Font);

        private void FitText()
        {
            if (AutoSize) Size = GetPreferredSize(Size.Empty);
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            FitText();
            Invalidate();
            base.OnTextChanged(e);
        }

        protected override void OnFontChanged(System.EventArgs e)
        {
            FitText();
            base.OnFontChanged(e);
        }

        protected override void PaintContent(Graphics g)
        {
            if (TextShowMode == TextShowModes.Image) return;
            using (StringFormat f = LayeredSkin.Paint.Format(textAlign))
                LayeredSkin.Paint.Text(g, Text, Font, Enabled ? ForeColor : Color.Gray, ClientRectangle, f, TextRenderMode);
        }
    }
}
