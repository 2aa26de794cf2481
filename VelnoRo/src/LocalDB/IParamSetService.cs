using System.Collections.Generic;
using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 终端参数设置服务接口
    /// </summary>
    public interface IParamSetService
    {
        /// <summary>
        /// 保存参数设置
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="paramName"></param>
        /// <param name="paramValue"></param>
        /// <returns></returns>
        string AddParamSet(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramName, string paramValue);


        /// <summary>
        /// 保存参数设置
        /// </summary>
        void SetParamSetByID(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramValue, string paramID);

        /// <summary>
        /// 保存参数设置
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="paramName"></param>
        void SetParamSetByName(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramValue, string paramName);

        /// <summary>
        /// 根据name获取ID
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="paramName"></param>
        /// <returns></returns>
        string GetParamIDByName(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramName);

        /// <summary>
        /// 根据name获取值
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="paramName"></param>
        /// <returns></returns>
        string GetParamValueByName(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramName);

        /// <summary>
        /// 保存参数设置
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="paramName"></param>
        /// <param name="paramValue"></param>
        void Save(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramName, string paramValue);

        /// <summary>
        ///获取缓存列表
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<cc_param_set> GetList(SQLiteHelper sqliteHelper, SQLiteConnection conn);

        #region 清空缓存
        /// <summary>
        /// 清空缓存
        /// </summary>
        /// <returns></returns>
        int CleanCacheAll(SQLiteHelper sqliteHelper, SQLiteConnection conn);
        #endregion
    }
}
