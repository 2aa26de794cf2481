/*
 * Stand-in for LayeredSkin.Controls.LayeredButton: fills BaseColor, draws the image of its mouse
 * state (NormalImage, HoverImage while the pointer is over it, PressedImage while pressed),
 * stretched to the button when AdaptImage is on, then its text centred and moved by
 * TextLocationOffset (TextShowMode Image draws no text).
 */
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace LayeredSkin.Controls
{
    public class LayeredButton : LayeredBaseControl
    {
        private ControlStates state;

        public bool AdaptImage { get; set; }
        public Color BaseColor { get; set; } = Color.Transparent;
        public Color HaloColor { get; set; } = Color.White;
        public int HaloSize { get; set; }
        public Image NormalImage { get; set; }
        public Image HoverImage { get; set; }
        public Image PressedImage { get; set; }
        public bool IsPureColor { get; set; }
        public int Radius { get; set; }
        public bool ShowBorder { get; set; }
        public Point TextLocationOffset { get; set; }
        public TextRenderingHint TextRenderingHint { get; set; } = TextRenderingHint.AntiAlias;
        public TextShowModes TextShowMode { get; set; }
        public ControlStates ControlState { get => state; set { state = value; Invalidate(); } }

        protected override void OnMouseEnter(System.EventArgs e) { ControlState = ControlStates.Hover; base.OnMouseEnter(e); }
        protected override void OnMouseLeave(System.EventArgs e) { ControlState = ControlStates.Normal; base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { ControlState = ControlStates.Pressed; base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { ControlState = ControlStates.Hover; base.OnMouseUp(e); }
        protected override void OnTextChanged(System.EventArgs e) { Invalidate(); base.OnTextChanged(e); }

        protected override void PaintContent(Graphics g)
        {
            Rectangle r = ClientRectangle;
            LayeredSkin.Paint.Face(g, r, BaseColor, state, NormalImage, HoverImage, PressedImage, AdaptImage);
            if (TextShowMode != TextShowModes.Image)
            {
                r.Offset(TextLocationOffset);
                using (StringFormat f = LayeredSkin.Paint.Format(ContentAlignment.MiddleCenter))
                    LayeredSkin.Paint.Text(g, Text, Font, Enabled ? ForeColor : Color.Gray, r, f, TextRenderingHint);
            }
        }

        protected override bool DrawBorders => ShowBorder;
    }
}
