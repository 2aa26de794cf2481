/*
 * Shows a fixed 55×55 floating button that the user can drag around the screen, and uses a click
 * to hand control back to the main window. The constructor stacks a background image and an icon
 * inside one list item and wires both to the same mouse handlers. MouseDown records the grab
 * point, and MouseMove moves the form and marks it as dragged. MouseUp treats a release without
 * movement as a click, which reopens FrmMain at this form's right edge. Show2 and FrmMain.Show2
 * hand each other an x coordinate at that shared edge.
 */
using VelnoRo;
using LayeredSkin.DirectUI;
using LayeredSkin.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SYSAFEN.Forms
{
    public class frmRetract : LayeredForm
    {
        private frmHome FrmMain;
        private bool isDown;
        /// <summary>
        /// Set only when a move actually changes Location, so releasing the mouse can tell a drag
        /// from a plain click.
        /// </summary>
        private bool isTuoDong;
        private Point oldPoint;
        /// <summary>
        /// Starts at the form's location on press and is shifted by every move, so it always holds
        /// the form's target position.
        /// </summary>
        private Point oldForm;
        private IContainer components;
        private LayeredSkin.Controls.LayeredListBox llImg;

        public frmRetract(frmHome _frmMain)
        {
            InitializeComponent();
            Size size = new Size(55, 55);
            // Setting the minimum and maximum to the same size keeps the button from being
            // resized.
            MaximumSize = MinimumSize = size;
            Size = size;
            FrmMain = _frmMain;

            DuiBaseControl MainControl = new DuiBaseControl();
            MainControl.Size = new Size(52, 52);

            DuiPictureBox DuiBg = new DuiPictureBox();
            DuiBg.Size = new Size(52, 52);
            DuiBg.MouseDown += new EventHandler<DuiMouseEventArgs>(frmRetract_MouseDown);
            DuiBg.MouseMove += new EventHandler<DuiMouseEventArgs>(frmRetract_MouseMove);
            // Both picture boxes share these handlers, so pressing either the background or the
            // icon starts the same drag or click.
            DuiBg.MouseUp += new EventHandler<DuiMouseEventArgs>(frmRetract_MouseUp);
            DuiBg.Image = SYSAFEN.Properties.Resources.n_home_bg;
            DuiBg.SizeMode = PictureBoxSizeMode.Normal;
            MainControl.Controls.Add(DuiBg);

            DuiPictureBox Duipbox = new DuiPictureBox();
            Duipbox.Size = new Size(50, 50);
            // The one-pixel offset centres the 50-pixel icon inside the 52-pixel background.
            Duipbox.Location = new Point(1, 1);
            Duipbox.MouseDown += new EventHandler<DuiMouseEventArgs>(frmRetract_MouseDown);
            Duipbox.MouseMove += new EventHandler<DuiMouseEventArgs>(frmRetract_MouseMove);
            Duipbox.MouseUp += new EventHandler<DuiMouseEventArgs>(frmRetract_MouseUp);
            Duipbox.Image = SYSAFEN.Properties.Resources.n_home;
            Duipbox.SizeMode = PictureBoxSizeMode.Normal;
            Duipbox.Cursor = Cursors.Hand;
            MainControl.Controls.Add(Duipbox);

            llImg.Items.Add(MainControl);
        }
        #region    公开方法
        //显示
        public void Show2(int locationX, int locationY)
        {
            FrmMain.Hide2();
            //获得当前窗体所在屏幕的工作区
            Rectangle currentWorkingArea = Screen.GetWorkingArea(this);
            // locationX is treated as a right edge, so the button sits just left of it; for
            // locationX 800 and Width 55, X becomes 745.
            Location = new Point(locationX - Width, locationY);
            // When the ShowWindow setting is "0", the form is still positioned but stays hidden.
            if (AppConfigHelper.ShowWindow != "0")
            {
                Show();
            }
            else
            {
                Hide();
            }
        }
        //隐藏
        public void Hide2()
        {
            FrmMain.NotifyStatus();
            Hide();
        }
        #endregion
        #region  事件
        //鼠标响应对话框
        private void frmRetract_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isDown = true;
                oldPoint = e.Location;
                oldForm = Location;
            }
        }

        private void frmRetract_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDown)
            {
                // e is relative to the control, which moves with the form, so the offset from the
                // fixed grab point is the cursor's movement. For example, a press at (10,10) and a
                // move to (14,12) shifts the form by (4,2).
                oldForm.Offset(e.X - oldPoint.X, e.Y - oldPoint.Y);
                // A move event with zero offset leaves the release counted as a click.
                if (Location != oldForm)
                {
                    isTuoDong = true;
                }
                Location = oldForm;	// Move the form to the new location
            }
        }

        private void frmRetract_MouseUp(object sender, MouseEventArgs e)
        {
            if (isDown)
            {
                isDown = false;
                if (!isTuoDong)
                {
                    // Passes the right edge so the main window opens beside the button, mirroring
                    // how Show2 here subtracts Width.
                    FrmMain.Show2(Location.X + Width, Location.Y);
                    CommonAttribute.FlushMemory();
                }
                // Cleared on every release so the next press starts out as a click.
                isTuoDong = false;
            }
        }
        #endregion
        //当主对话框关闭时，结束进程
        private void frmRetract_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Ends the whole process, including the main window, not just this form.
            Environment.Exit(0);
        }
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRetract));
            this.llImg = new LayeredSkin.Controls.LayeredListBox();
            this.SuspendLayout();
            // 
            // llImg
            // 
            this.llImg.AutoFocus = false;
            this.llImg.BackColor = System.Drawing.Color.Transparent;
            this.llImg.Borders.BottomColor = System.Drawing.Color.Empty;
            this.llImg.Borders.BottomWidth = 0;
            this.llImg.Borders.LeftColor = System.Drawing.Color.Empty;
            this.llImg.Borders.LeftWidth = 0;
            this.llImg.Borders.RightColor = System.Drawing.Color.Empty;
            this.llImg.Borders.RightWidth = 0;
            this.llImg.Borders.TopColor = System.Drawing.Color.Empty;
            this.llImg.Borders.TopWidth = 0;
            this.llImg.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("llImg.Canvas")));
            this.llImg.EnabledMouseWheel = true;
            this.llImg.ItemSize = new System.Drawing.Size(100, 100);
            this.llImg.ListTop = 0;
            this.llImg.Location = new System.Drawing.Point(1, 1);
            this.llImg.Name = "llImg";
            this.llImg.Orientation = LayeredSkin.Controls.ListOrientation.Vertical;
            this.llImg.RollSize = 20;
            this.llImg.ScrollBarBackColor = System.Drawing.Color.Empty;
            this.llImg.ScrollBarColor = System.Drawing.Color.Empty;
            this.llImg.ScrollBarHoverColor = System.Drawing.Color.Empty;
            this.llImg.ScrollBarWidth = 10;
            this.llImg.ShowScrollBar = false;
            this.llImg.Size = new System.Drawing.Size(52, 52);
            this.llImg.SmoothScroll = true;
            this.llImg.TabIndex = 1;
            this.llImg.Text = "layeredListBox1";
            this.llImg.Ulmul = false;
            this.llImg.Value = 0D;
            // 
            // frmRetract
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.CaptionShowMode = LayeredSkin.TextShowModes.Normal;
            this.ClientSize = new System.Drawing.Size(55, 55);
            this.Controls.Add(this.llImg);
            this.DrawIcon = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRetract";
            this.ShowInTaskbar = false;
            this.Text = "小助教";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRetract_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
