/*
 * Shows a topmost notice pop-up built from the constructor's title, text, sender and relative
 * address. Load copies the stored strings into the labels. Clicking the message prefixes the
 * service base address to the relative part, opens the result with the shell, and then always
 * closes the form. GetUrl reads the base from the local SQLite parameter "UploadRecordService". If
 * that is empty, it falls back to the configured address and port.
 */
using SYSAFEN.Properties;
using VelnoRo;
using VelnoRo.LocalDB;
using LayeredSkin;
using LayeredSkin.Controls;
using LayeredSkin.Forms;
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace SYSAFEN.Forms
{
    public partial class frmNotice : LayeredForm
    {
        /// <summary>
        /// These hold the constructor arguments until Load copies them into the labels.
        /// </summary>
        string Creator, Tile, Content, Url;
        public frmNotice(string title,string content,string creator,string url)
        {
            this.Tile = title;
            this.Content = content;
            this.Creator = creator;
            this.Url = url;
            InitializeComponent();
            // This runs after InitializeComponent so that Width and Height hold the designer size
            // of 416x394. For example, a 1920x1040 working area at (0, 0) gives a location of (1504, 646).
            Rectangle frame = Screen.GetWorkingArea(this);
            this.Location = new Point(frame.Right - this.Width, frame.Bottom - this.Height);
        }

        private void frmNotice_Load(object sender, EventArgs e)
        {
            this.lbtnClose.Cursor = Cursors.Hand;
            this.lblTitle.Text = Tile;
            this.lblMessage.Text = Content;
            // An empty or null creator leaves the label blank. Otherwise the name gets a trailing
            // suffix and spaces.
            this.lblCreater.Text = string.IsNullOrEmpty(Creator)?"":Creator + " 宣   ";
        }

        private void lblMessage_Click(object sender, EventArgs e)
        {
            try
            {
                // The base and the relative address are joined as they are, with no separator
                // added between them.
                Process.Start(GetUrl() + Url);
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                // The pop-up closes whether or not opening the address succeeded.
                this.Close();
            }
        }

        /// <summary>
        /// 获取服务地址
        /// </summary>
        private string GetUrl()
        {
            string url = "";
            SQLiteHelper sqlHelper = new SQLiteHelper();
            SQLiteConnection conn = sqlHelper.GetSQLiteConnection();
            IParamSetService paramSetService = new ParamSetService();
            try
            {
                conn.Open();
                url = paramSetService.GetParamValueByName(sqlHelper, conn, "UploadRecordService");
                // Falls back to the configuration when the stored parameter is missing or empty.
                if (string.IsNullOrEmpty(url))
                {
                    StringBuilder builder = new StringBuilder();
                    builder.Append(AppConfigHelper.ServiceUrl);
                    // The port is appended only when it is set and is not "0". For example, "8080"
                    // gives base + ":8080".
                    if (!string.IsNullOrEmpty(AppConfigHelper.ServicePost) && AppConfigHelper.ServicePost != "0")
                    {
                        builder.Append(":");
                        builder.Append(AppConfigHelper.ServicePost);
                    }
                    url = builder.ToString();
                }
            }
            catch (Exception e)
            {
                // After a logged failure, the method returns whatever url held at that point,
                // possibly "".
                CommonMethod.WriteLogErr(e.Message);
            }
            finally
            {
                conn.Close();
                conn = null;
            }
            return url;
        }

        private void lblMessage_MouseEnter(object sender, EventArgs e)
        {
            this.lblMessage.Cursor = Cursors.Hand;
            // Hovering darkens the text from gray 110 to gray 70. MouseLeave restores it.
            this.lblMessage.ForeColor = Color.FromArgb(70, 70, 70);
        }

        private void lblMessage_MouseLeave(object sender, EventArgs e)
        {
            this.lblMessage.Cursor = Cursors.Default;
            this.lblMessage.ForeColor = Color.FromArgb(110, 110, 110);
        }

        private void lbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
