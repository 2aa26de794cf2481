using System.Collections.Generic;
using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    public interface ICourseChangeRecordService
    {
        /// <summary>
        /// 获取调课记录
        /// </summary>
        /// <returns></returns>
        List<CourseChangeRecord> GetCourseChangeRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn);

        /// <summary>
        /// 添加调课记录
        /// </summary>
        /// <param name="courseChangeRecord"></param>
        /// <returns></returns>
        string AddCourseChangeRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn, CourseChangeRecord courseChangeRecord);

        /// <summary>
        /// 清空调课记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        void ClearCourseChangeRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn);
    }
}
