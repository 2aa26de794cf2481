/*
 * Stand-in for LayeredSkin.Controls.LayeredTextBox: a LayeredBaseControl holding a TextBox that
 * fills it and takes its text, font, colours and the text box settings. While the text is empty
 * and the box is not being typed in, the box is hidden and WaterText (the hint) is drawn in
 * WaterColor and WaterFont at WaterTextOffset; a click or focus shows the box again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LayeredSkin.Controls
{
    public class LayeredTextBox : LayeredBaseControl
    {
        private readonly TextBox box = new TextBox();
        private string waterText = "";

        public LayeredTextBox()
        {
            SetStyle(ControlStyles.Selectable, true);
            box.BorderStyle = BorderStyle.None;
            box.Dock = DockStyle.Fill;
            box.TextChanged += (s, e) => OnTextChanged(e);
            box.Leave += (s, e) => ShowHint();
            Controls.Add(box);
        }

        public Color TransparencyKey { get; set; }
        public Color WaterColor { get; set; } = Color.DarkGray;
        public Font WaterFont { get; set; }
        public Point WaterTextOffset { get; set; }
        public string WaterText { get => waterText; set { waterText = value ?? ""; ShowHint(); } }

        public override string Text { get => box.Text; set { box.Text = value; ShowHint(); } }
        public BorderStyle BorderStyle { get => box.BorderStyle; set => box.BorderStyle = value; }
        public int MaxLength { get => box.MaxLength; set => box.MaxLength = value; }
        public bool Multiline { get => box.Multiline; set => box.Multiline = value; }
        public char PasswordChar { get => box.PasswordChar; set => box.PasswordChar = value; }
        public bool UseSystemPasswordChar { get => box.UseSystemPasswordChar; set => box.UseSystemPasswordChar = value; }
        public int SelectionStart { get => box.SelectionStart; set => box.SelectionStart = value; }

        public void Clear() { box.Clear(); ShowHint(); }
        public new bool Focus() { box.Visible = true; return box.Focus(); }
        public new void Select() { box.Visible = true; box.Select(); }

        private void ShowHint()
        {
            box.Visible = box.Text.Length > 0 || waterText.Length == 0 || box.Focused;
            Invalidate();
        }

        protected override void OnGotFocus(EventArgs e) { Focus(); base.OnGotFocus(e); }
        protected override void OnMouseDown(MouseEventArgs e) { Focus(); base.OnMouseDown(e); }
        protected override void OnFontChanged(EventArgs e) { box.Font = Font; base.OnFontChanged(e); }
        protected override void OnForeColorChanged(EventArgs e) { box.ForeColor = ForeColor; base.OnForeColorChanged(e); }
        protected override void OnEnabledChanged(EventArgs e) { box.Enabled = Enabled; base.OnEnabledChanged(e); }

        protected override void OnBackColorChanged(EventArgs e)
        {
            if (BackColor.A == 255) box.BackColor = BackColor;
            base.OnBackColorChanged(e);
        }

        protected override void PaintContent(Graphics g)
        {
            if (box.Visible || waterText.Length == 0) return;
            Rectangle r = ClientRectangle;
            r.Offset(WaterTextOffset);
            using (StringFormat f = new StringFormat())
                LayeredSkin.Paint.Text(g, waterText, WaterFont ?? Font, WaterColor, r, f, g.TextRenderingHint);
        }
    }
}
