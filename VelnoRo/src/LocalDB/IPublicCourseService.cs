using System.Collections.Generic;
using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    public interface IPublicCourseService
    {
        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        void Clear(SQLiteHelper sqliteHelper, SQLiteConnection conn);

        /// <summary>
        /// 获得公共课表列表
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<PublicCourse> GetAllList(SQLiteHelper sqliteHelper, SQLiteConnection conn);
    }
}
