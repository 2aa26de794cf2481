using System.Collections.Generic;
using System.Data.SQLite;
using VelnoRo.Model;
using VelnoRo.Model.Local;

namespace VelnoRo.LocalDB
{
    public interface ICustomMenuService
    {
        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        void Clear(SQLiteHelper sqliteHelper, SQLiteConnection conn);

        /// <summary>
        /// 得到菜单服务器ID列表
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<CustomMenu> GetCustomMenuList(SQLiteHelper sqliteHelper, SQLiteConnection conn);
    }
}
