using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 作息时间（cc_class_time），按节次排序
    /// </summary>
    public class ClassTimeService : IClassTimeService
    {
        public List<ClassTime> GetClassTimeList(SQLiteHelper shelp, SQLiteConnection conn)
        {
            if (shelp == null) shelp = new SQLiteHelper();
            List<ClassTime> list = new List<ClassTime>();
            DataSet ds = shelp.ExecDataSet(conn, "cc_class_time", "select * from cc_class_time order by course_index;");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                list.Add(new ClassTime
                {
                    ID = System.Convert.ToInt32(dr["id"]),
                    CourseIndex = dr["course_index"] == System.DBNull.Value ? 0 : System.Convert.ToInt32(dr["course_index"]),
                    StartTime = dr["class_time"].ToString(),
                    OverTime = dr["over_time"].ToString()
                });
            }
            return list;
        }

        public void ClearClassTime(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            sqliteHelper.ExecuteSql(conn, "cc_class_time", "delete from cc_class_time;");
        }

        /// <summary>
        /// 每天的节数
        /// </summary>
        public int GetWeekTimeNum(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            return sqliteHelper.ExecValue(conn, "select COUNT(*) from cc_class_time;");
        }
    }
}
