/*
 * Stand-in for LayeredSkin.DirectUI.DuiPictureBox: a DUI control that draws Image by SizeMode, or,
 * with MultiImageAnimation and AutoPlay, shows Images one after another every Interval ms.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LayeredSkin.DirectUI
{
    public class DuiPictureBox : DuiBaseControl
    {
        private Image image;
        private Image[] images;
        private bool autoPlay, multi;
        private int frame;
        private Timer timer;

        public PictureBoxSizeMode SizeMode { get; set; }
        public Image Image { get => image; set { image = value; Invalidate(); } }
        public Image[] Images { get => images; set { images = value; frame = 0; Animate(); } }
        public bool AutoPlay { get => autoPlay; set { autoPlay = value; Animate(); } }
        public bool MultiImageAnimation { get => multi; set { multi = value; Animate(); } }
        public int Interval { get; set; } = 100;

        private void Animate()
        {
            bool run = autoPlay && multi && images != null && images.Length > 1;
            if (run && timer == null)
            {
                timer = new Timer { Interval = Math.Max(1, Interval) };
                timer.Tick += (s, e) => { frame = (frame + 1) % images.Length; Invalidate(); };
                timer.Start();
            }
            else if (!run && timer != null)
            {
                timer.Dispose();
                timer = null;
            }
        }

        protected override void OnPaint(Graphics g)
        {
            Image img = multi && images != null && images.Length > 0 ? images[frame % images.Length] : image;
            if (img == null) return;
            ImageLayout layout = SizeMode == PictureBoxSizeMode.StretchImage ? ImageLayout.Stretch
                : SizeMode == PictureBoxSizeMode.Zoom ? ImageLayout.Zoom
                : SizeMode == PictureBoxSizeMode.CenterImage ? ImageLayout.Center : ImageLayout.None;
            LayeredSkin.Paint.Image(g, img, layout, ClientRectangle);
        }
    }
}
