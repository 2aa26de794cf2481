/*
 * Shows a full-window guide image that closes when any mouse button is pressed on it. Before
 * closing, it saves the current time under the RepairGuide setting. It opens a connection, looks
 * up the setting's id, and updates that row if found or adds one if not. The connection is closed
 * in finally whether or not the work succeeds.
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
    public partial class frmGuide3 : LayeredForm
    {
        public frmGuide3()
        {
            InitializeComponent();
            this.Cursor = Cursors.Hand;
        }

        private void frmGuide3_MouseDown(object sender, MouseEventArgs e)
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
                string id = service.GetParamIDByName(sqlHelper, scon, "RepairGuide");
                if (!string.IsNullOrEmpty(id))
                {
                    service.SetParamSetByID(sqlHelper, scon, DateConvert.DateTimeNow, id);
                }
                else
                {
                    // A null or empty id means the setting has never been stored, so it is created
                    // here with the current time.
                    service.AddParamSet(sqlHelper, scon, "RepairGuide", DateConvert.DateTimeNow);
                }
            }
            catch (Exception ex)
            {
                // The error message is logged and swallowed, so closing the guide never depends on
                // the database write succeeding.
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                scon.Close();
            }
        }
    }
}
