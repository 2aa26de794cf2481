using System.Data.SQLite;
using VelnoRo.Model;
namespace VelnoRo.LocalDB
{
    public interface ITerminalCompanyService
    {
        /// <summary>
        /// 判断是否存在
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool checkExists(SQLiteHelper sqliteHelper, SQLiteConnection conn, string code);

        /// <summary>
        /// 新增
        /// </summary>
        string add(SQLiteHelper sqliteHelper, SQLiteConnection conn, string code);
    }
}
