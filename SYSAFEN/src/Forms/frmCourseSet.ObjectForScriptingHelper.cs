/*
 * Lets script in the timetable page refresh the locally stored class timetable. DoSyncData fetches
 * the terminal's extended info from the server and chooses between the multimedia-room query and
 * the class course query by room type. It then passes the resulting table to SaveClassCourse,
 * which clears the local courses and inserts the new rows over the same open SQLite connection.
 * Failures are logged and not returned to the page.
 */
using System;
using System.Runtime.InteropServices;
using SYSAFEN.Forms;
using VelnoRo;
using System.Data;
using System.Data.SQLite;
using VelnoRo.LocalDB.Services;
using VelnoRo.LocalDB;
using VelnoRo.ServerDB;
using VelnoRo.ServerDB.IServices;
using VelnoRo.ServerDB.Services;
using VelnoRo.Model;

namespace SYSAFEN.Forms
{
    /// <summary>
    /// The WebBrowser accepts an object as ObjectForScripting only if it is COM-visible; once
    /// accepted, page script can call its public methods.
    /// </summary>
    [ComVisibleAttribute(true)]
    public class ObjectForScriptingHelper
    {
        private frmCourseSet mainWindow;

        public ObjectForScriptingHelper(frmCourseSet main)
        {
            mainWindow = main;
        }

        /// <summary>
        /// 执行一次同步操作
        /// </summary>
        public void DoSyncData()
        {
            string schoolId = CurrentTerminalInfo.SchoolID;
            DataTable dtClassCourse = new DataTable();
           
         
            SQLiteHelper sqliteHelper = new SQLiteHelper();
            SQLiteConnection conn = sqliteHelper.GetSQLiteConnection();
          
            MainHttpClient httpClient = new MainHttpClient();
            ICourseViewService courseViewService = new CourseViewService(httpClient);
            ITerminalService terminalService = new TerminalService(httpClient);
            IMultipurposeService multipurposeService = new MultipurposeService(httpClient);
            try
            {
                conn.Open();
                TerminalInfoExtend extend = terminalService.GetTerminalInfoExtend(CurrentTerminalInfo.TerminalInfoID);
                // When no extension is returned, nothing is fetched, the stored courses stay as
                // they are, and only a log entry records the event.
                if (extend != null)
                {
                    if (CurrentTerminalInfo.RoomType == RoomTypeEnum.MultiFunctionRoom)
                    {
                        //多媒体教室
                        dtClassCourse = multipurposeService.GetMutiRoomClassCourse(schoolId, extend.AnnualID, CurrentTerminalInfo.ClassRoomID);
                    }
                  else
                    {
                        // The year and class-adjust ID come from the freshly fetched extension,
                        // while the employee ID comes from the cached terminal info.
                        dtClassCourse = courseViewService.GetCourseList(schoolId, extend.AnnualID, extend.ClassAdjustID, CurrentTerminalInfo.EmployeeID);
                    }

                    SaveClassCourse(sqliteHelper, conn, dtClassCourse);
                }
                else 
                {
                    CommonMethod.WriteLogErr("没有找到设备扩展信息!");
                }
            }
            catch (Exception ex)
            {
                // Server and database errors alike are logged and swallowed.
                CommonMethod.WriteLogErr(ex.Message + " 1");
            }
            finally
            {
                // The connection is closed whether saving succeeded or failed.
                conn.Close();
                
            }
        }
        /// <summary>
        /// 保存课程数据
        /// </summary>
        /// <param name="dtClassCourse"></param>
        private void SaveClassCourse(SQLiteHelper sqliteHelper,SQLiteConnection conn,DataTable dtClassCourse)
        {
            // A table with no columns counts as no result and keeps the stored courses. A table
            // with columns but zero rows clears the stored courses and inserts nothing.
            if (dtClassCourse.Columns.Count > 0)//不为空，则保存
            {              
                IClassCourseService classCourseService = new ClassCourseService();
                classCourseService.ClearClassCourse(sqliteHelper, conn,0);
             
                if (dtClassCourse.Rows.Count > 0)//有数据才插入      
                {
                    sqliteHelper.SaveDataTable(conn, dtClassCourse, "cc_class_course");
                }
            }
        }
    }
}
