/*
 * Shows a full-window guide image that closes on any mouse press. Before closing, it records the
 * current time under the ReplaceGuide setting. The same connection first looks up the setting's
 * id, then either updates that row or inserts a new one when no id comes back. The connection is
 * closed in finally on every path.
 */
using VelnoRo.LocalDB;
using LayeredSkin.Forms;
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data.Common;
using VelnoRo;

namespace SYSAFEN.Forms
{
    public partial class frmGuide2 : LayeredForm
    {

        public frmGuide2()
        {
            InitializeComponent();
            this.Cursor = Cursors.Hand;
        }

        private void frmGuide2_MouseDown(object sender, MouseEventArgs e)
        {
            //保存引导状态
            SaveGuideStatus();
            this.Close();
        }

        /// <summary>
        /// 保存引导状态
        /// </summary>
        private void SaveGuideStatus()
        {
            SQLiteHelper sqlHelper = new SQLiteHelper();
            SQLiteConnection scon = sqlHelper.GetSQLiteConnection();
            IParamSetService service = new ParamSetService();
            try
            {
                scon.Open();
                string id = service.GetParamIDByName(sqlHelper, scon, "ReplaceGuide");
                if (!string.IsNullOrEmpty(id))
                {
                    service.SetParamSetByID(sqlHelper, scon, DateConvert.DateTimeNow, id);
                }
                else
                {
                    // This branch runs when the lookup returns null or empty, so the first
                    // dismissal creates the setting and later ones overwrite its time.
                    service.AddParamSet(sqlHelper, scon, "ReplaceGuide", DateConvert.DateTimeNow);
                }
            }
            catch (Exception ex)
            {
                // Because the exception stops here, a failed save still lets the caller go on to
                // close the form.
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                scon.Close();
            }
        }
    }
}
