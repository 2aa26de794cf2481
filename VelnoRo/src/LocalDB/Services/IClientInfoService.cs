using VelnoRo.Model;
using System.Collections.Generic;

namespace VelnoRo.LocalDB.Services
{
    public interface IClientInfoService
    { 
        #region 新增记录
        string Add(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, ClientInfo clientInfo);
        #endregion
        
        #region 获取最后一条终端信息
        /// <summary>
        /// 获取最后一条终端信息
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        ClientInfo GetLastInfo(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn);
        #endregion

        #region 删除一小时前的记录
        /// <summary>
        /// 删除一小时前的记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        int DeleteOneHour(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn);
        #endregion

        #region 获取最后2条终端信息
        /// <summary>
        /// 获取最后2条终端信息
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<ClientInfo> GetLastTwoInfo(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn);
        #endregion
    }
}
