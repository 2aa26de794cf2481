/*
 * Declares the local error-log store. Add writes one entry built from a class name, a method name,
 * a message and a time, and returns a string. The other members read or delete entries from before
 * today.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    public interface IErrLogService
    {

        /// <summary>
        /// 新增日志记录
        /// </summary>
        string Add(SQLiteHelper sqliteHelper, SQLiteConnection conn, string className, string methodName, string message, DateTime createDate);

        List<ErrLog> GetListByBeforeToday(SQLiteHelper shelp, SQLiteConnection conn);

        /// <summary>
        /// 删除今天以前的记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        void DeleteByBeforeToday(SQLiteHelper sqliteHelper, SQLiteConnection conn); 

    }
}
