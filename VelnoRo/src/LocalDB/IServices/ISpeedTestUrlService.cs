using System.Collections.Generic;
using System.Data.SQLite;

namespace VelnoRo.LocalDB.IServices
{
    public interface ISpeedTestUrlService
    {
        #region 网速测试URL

        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        void Clear(SQLiteHelper sqliteHelper, SQLiteConnection conn);

        /// <summary>
        /// 获取URL列表
        /// </summary>
        /// <returns></returns>
        List<string> GetUrl(SQLiteHelper sqliteHelper, SQLiteConnection conn);
        #endregion
    }
}
