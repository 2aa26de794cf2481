/*
 * Stand-in for MiniBlinkPinvoke.BlinkBrowser, a control that renders web pages with an embedded
 * browser engine. The engine is not rebuilt: the control shows plainly what it was given, the
 * HTML as text without its tags when HTML is set, else the address in Url. ZoomFactor scales the
 * font (0 means 1). GlobalObjectJs, the object a page's scripts may call, is only kept.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MiniBlinkPinvoke
{
    public class BlinkBrowser : Control
    {
        private string url = "", html = "";
        private float zoom;

        public BlinkBrowser()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
        }

        public string Url { get => url; set { url = value ?? ""; Invalidate(); } }
        public string HTML { get => html; set { html = value ?? ""; Invalidate(); } }
        public float ZoomFactor { get => zoom; set { zoom = value; Invalidate(); } }
        public float _ZoomFactor { get => zoom; set => ZoomFactor = value; }
        public object GlobalObjectJs { get; set; }

        /// <summary>What the control shows: the HTML without tags, or else the address.</summary>
        public string ShownText => html.Length > 0 ? Regex.Replace(html, "<[^>]*>", " ").Trim() : url;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            float k = zoom > 0 ? zoom : 1f;
            using (Font f = new Font(Font.FontFamily, Font.Size * k))
                TextRenderer.DrawText(e.Graphics, ShownText, f, Rectangle.Inflate(ClientRectangle, -8, -8), ForeColor,
                    TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
        }
    }
}
