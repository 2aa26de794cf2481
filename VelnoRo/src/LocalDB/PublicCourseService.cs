/*
 * Reads and clears the local cc_public_course table of shared course names. GetAllList maps the id
 * and course_name of each row into a PublicCourse and returns an empty list when nothing is found.
 * Clear deletes every row.
 */
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 公共课程
    /// </summary>
    public class PublicCourseService : IPublicCourseService
    {
        /// <summary>
        /// Passed as the table argument of ExecDataSet in GetAllList. The queries name their actual
        /// table in the SQL text.
        /// </summary>
        private string tableName = "cc_class_time";

        /// <summary>
        /// 清除记录
        /// </summary>
        public void Clear(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            // Uses the ExecuteSql overload that takes no table name, and removes all rows.
            sqliteHelper.ExecuteSql(conn, "delete from cc_public_course;");
        }

        /// <summary>
        /// 获取公共课程记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public List<PublicCourse> GetAllList(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            List<PublicCourse> modelList = new List<PublicCourse>();
            DataSet ds = sqliteHelper.ExecDataSet(conn, tableName, "select * from cc_public_course; ");
            // With no result set, no table or no rows, the empty list is returned.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                PublicCourse model = null;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    model = new PublicCourse();
                    // Only id and course_name are read; any other columns in the row are ignored.
                    // A database NULL becomes an empty string.
                    model.ID = dr["id"].ToString();
                    model.CourseName = dr["course_name"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
