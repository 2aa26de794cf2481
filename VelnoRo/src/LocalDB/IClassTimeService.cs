using System.Collections.Generic;
using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 表ClassTimeArrange获取方法
    /// </summary>
    public interface IClassTimeService
    {
        /// <summary>
        /// 根据布局标记获取
        /// </summary>
        /// <param name="shelp"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<ClassTime> GetClassTimeList(SQLiteHelper shelp, SQLiteConnection conn);

        /// <summary>
        /// 清空布局标记表
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        void ClearClassTime(SQLiteHelper sqliteHelper, SQLiteConnection conn);

        /// <summary>
        /// 得到周布局数
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        int GetWeekTimeNum(SQLiteHelper sqliteHelper, SQLiteConnection conn);
    }
}
