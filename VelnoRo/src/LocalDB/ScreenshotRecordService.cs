/*
 * Stores and reads per-course screenshot rows in the local SQLite table cc_screenshot_record,
 * turning each row into a ScreenshotRecord. Each public method takes the caller's SQLiteHelper and
 * open SQLiteConnection, and creates a new helper only when none is passed. Every method builds
 * its SQL as one literal string. Text values pass through SqlText before they are embedded, while
 * numeric fields and the id list for batch deletion go in as given. Course ids that
 * GetCourseRecordIDByInvalid reports as orphaned can be quoted, joined and passed to
 * BatchDelScreenshot to remove rows whose course record no longer exists.
 */
using VelnoRo.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 学生上课截图记录
    /// 
    /// </summary>
    public class ScreenshotRecordService : IScreenshotRecordService
    {
        /// <summary>
        /// Table that every query in this class targets. GetCourseRecordIDByInvalid and the
        /// unfiltered GetScreenshotRecord spell the name out in their SQL instead of using this
        /// field, so a rename must also change those strings.
        /// </summary>
        string tableName = "cc_screenshot_record";

        /// <summary>
        /// Escapes a value for use inside a single-quoted SQL literal by doubling each quote, so
        /// "it's" becomes "it''s". A null value becomes an empty string, so a null field is stored
        /// as '' and not as SQL NULL.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// 获取学生上课截图记录表所有记录
        /// </summary>
        /// <returns>学生上课截图记录的实体类List</returns>
        public List<ScreenshotRecord> GetScreenshotRecord(SQLiteHelper sqliteHelper,SQLiteConnection conn)
        {
            // A null helper is replaced by a new one. The connection still belongs to the caller
            // and is passed through unchanged.
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            List<ScreenshotRecord> l_list = new List<ScreenshotRecord>();
            // Returns every row with no filter or ordering, so the list follows whatever order
            // SQLite yields. An empty table gives an empty list, not null.
            DataSet dst = sqliteHelper.ExecDataSet(conn,tableName, "select * from cc_screenshot_record;", 1);

            if (dst != null && dst.Tables.Count > 0)
            {
                if (dst.Tables[0].Rows.Count > 0)
                {
                    ScreenshotRecord l_ScreenshotRecord = null;
                    foreach (DataRow dr in dst.Tables[0].Rows)
                    {
                        l_ScreenshotRecord = new ScreenshotRecord();
                        l_ScreenshotRecord.ID = dr["id"].ToString();
                        l_ScreenshotRecord.CourseRecordID = dr["course_record_id"].ToString();
                        l_ScreenshotRecord.FileName = dr["file_name"].ToString();
                        l_ScreenshotRecord.Imageurl = dr["file_path"].ToString();
                        l_ScreenshotRecord.ScreenTime = dr["create_date"].ToString();
                        // An empty category maps to 0, and so does a database NULL, because its
                        // ToString() is "". Any other non-numeric text makes Convert.ToInt32
                        // throw.
                        l_ScreenshotRecord.Category = dr["category"].ToString().Length == 0 ? 0 : Convert.ToInt32(dr["category"].ToString());
                        l_ScreenshotRecord.WhitelistID = dr["whitelist_id"].ToString();
                        l_list.Add(l_ScreenshotRecord);
                    }
                }
            }
            return l_list;
        }

        /// <summary>
        /// Counts the screenshots of one course record in one category. The count(*) column is
        /// aliased t so it can be read by name.
        /// </summary>
        public int GetScreenshotCount(SQLiteHelper sqliteHelper, SQLiteConnection conn, string courseRecordID,int category) {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            int result = 0;
            DataSet dst = sqliteHelper.ExecDataSet(conn, tableName, "select count(*) t from " + tableName + " where course_record_id ='" + SqlText(courseRecordID) + "' and  category=" + category.ToString() + ";", 1);
            // count(*) returns one row even when nothing matches, so a course with no screenshots
            // yields 0 from the query. The empty-string check keeps result at 0 if the value comes
            // back blank.
            if (dst.Tables[0].Rows.Count > 0)
            {
              if (dst.Tables[0].Rows[0]["t"].ToString().Length>0)
              {
                  result = Convert.ToInt32(dst.Tables[0].Rows[0]["t"].ToString());
              }
            }
            return result;

        }

        /// <summary>
        /// 新增学生上课截图记录
        /// </summary>
        /// <param name="paramScreenshotRecord">学生上课截图记录实体类对像</param>
        /// <returns>插入结果 成功返回ID,失败返回空字符串</returns>
        public string AddScreenshotRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn, ScreenshotRecord paramScreenshotRecord)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // The caller supplies the id. Category is written as a quoted string, so Category 2
            // becomes '2'. The seven values follow the order of the column list.
            return sqliteHelper.ExecID(conn, tableName, "insert into " + tableName + " (id,course_record_id,file_name,file_path,create_date,category,whitelist_id) values('" + SqlText(paramScreenshotRecord.ID) + "'," +
                "'" + SqlText(paramScreenshotRecord.CourseRecordID) + "','" + SqlText(paramScreenshotRecord.FileName) + "'," +
                "'" + SqlText(paramScreenshotRecord.Imageurl) + "','" + SqlText(paramScreenshotRecord.ScreenTime) + "','" + paramScreenshotRecord.Category.ToString() + "','" + SqlText(paramScreenshotRecord.WhitelistID) + "');", 1);
        }

        /// <summary>
        /// 清空学生上课截图记录表数据
        /// </summary>
        public void ClearScreenshotRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            sqliteHelper.ExecuteSql(conn, tableName, "delete from " + tableName + ";", 1);
        }

        /// <summary>
        /// Deletes the rows of several course records at once. courseRecordIDs is placed inside IN
        /// (...) exactly as given, so it must already be a comma-separated list of quoted ids such
        /// as 'a','b'. The caller must also double any quotes inside the ids.
        /// </summary>
        public void BatchDelScreenshot(SQLiteHelper sqliteHelper, SQLiteConnection conn,string courseRecordIDs)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            sqliteHelper.ExecuteSql(conn, "delete from "+tableName+" where course_record_id in ("+courseRecordIDs+");");
        }

        public List<string> GetCourseRecordIDByInvalid(SQLiteHelper sqliteHelper,SQLiteConnection conn) {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            List<string> result = new List<string>();
            // Left-joins to cc_course_record and keeps only the rows with no match. The result is
            // each distinct course_record_id whose course record is missing, with duplicates
            // removed by distinct.
            DataSet dst = sqliteHelper.ExecDataSet(conn,tableName ,"Select distinct cc_screenshot_record.course_record_id From cc_screenshot_record left join cc_course_record on cc_screenshot_record.course_record_id = cc_course_record.id where cc_course_record.id is null; ", 1);
            if (dst != null && dst.Tables.Count > 0)
            {
                if (dst.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in dst.Tables[0].Rows)
                    {
                        result.Add(dr["course_record_id"].ToString());
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Uses the same row mapping as the unfiltered overload, limited to one course record by an
        /// exact text match on course_record_id.
        /// </summary>
        public List<ScreenshotRecord> GetScreenshotRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn, string courseRecordID)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            List<ScreenshotRecord> l_list = new List<ScreenshotRecord>();
            DataSet dst = sqliteHelper.ExecDataSet(conn, tableName, "select * from " + tableName + " where course_record_id='" + SqlText(courseRecordID) + "';", 1);

            if (dst != null && dst.Tables.Count > 0)
            {
                if (dst.Tables[0].Rows.Count > 0)
                {
                    ScreenshotRecord l_ScreenshotRecord = null;
                    foreach (DataRow dr in dst.Tables[0].Rows)
                    {
                        l_ScreenshotRecord = new ScreenshotRecord();
                        l_ScreenshotRecord.ID = dr["id"].ToString();
                        l_ScreenshotRecord.CourseRecordID = dr["course_record_id"].ToString();
                        l_ScreenshotRecord.FileName = dr["file_name"].ToString();
                        l_ScreenshotRecord.Imageurl = dr["file_path"].ToString();
                        l_ScreenshotRecord.ScreenTime = dr["create_date"].ToString();
                        l_ScreenshotRecord.Category = dr["category"].ToString().Length == 0 ? 0 : Convert.ToInt32(dr["category"].ToString());
                        l_ScreenshotRecord.WhitelistID = dr["whitelist_id"].ToString();
                        l_list.Add(l_ScreenshotRecord);
                    }
                }
            }
            return l_list;
        }

        /// <summary>
        /// Removes all screenshots of a single course record. SqlText escapes the id here, unlike
        /// BatchDelScreenshot, which takes a ready-made list.
        /// </summary>
        public void Delete(SQLiteHelper sqliteHelper, SQLiteConnection conn, string courseRecordID) {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            sqliteHelper.ExecuteSql(conn, tableName, "delete from " + tableName + " where course_record_id = '" + SqlText(courseRecordID) + "';", 1);
        }
    }
}
