/*
 * Shows a full-window guide image that dismisses itself on any mouse press. Before it closes, it
 * stores the current time in the local SQLite settings under the ExchangeGuide name. It updates
 * the existing row when the lookup returns an id and adds a new row otherwise. A single connection
 * serves both the lookup and the write, and it is closed in finally.
 */
using VelnoRo.LocalDB;
using LayeredSkin.Forms;
using System;
using System.Data.SQLite;
using System.Data.Common;

using System.Windows.Forms;
using VelnoRo;

namespace SYSAFEN.Forms
{
    public partial class frmGuide1 : LayeredForm
    {
        public frmGuide1()
        {
            InitializeComponent();
            this.Cursor = Cursors.Hand;
        }

        private void frmGuide1_MouseDown(object sender, MouseEventArgs e)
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
                string id = service.GetParamIDByName(sqlHelper, scon, "ExchangeGuide");
                if (!string.IsNullOrEmpty(id))
                {
                    service.SetParamSetByID(sqlHelper, scon, DateConvert.DateTimeNow, id);
                }
                else
                {
                    // An empty or null id from the lookup means no row exists yet for this name,
                    // so a new one is inserted.
                    service.AddParamSet(sqlHelper, scon, "ExchangeGuide", DateConvert.DateTimeNow);
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged and not rethrown, so the mouse handler still closes the
                // form when the time was not saved.
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                scon.Close();
            }
        }
    }
}
