/*
 * Contract for stored client info records: add one and get a string id back, read the latest one
 * or the last two as a list, and DeleteOneHour, which returns an int.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data.Common;

namespace BelreLix
{
    public interface IClientInfoService
    {
        string Add(SQLiteHelper sqliteHelper, SQLiteConnection conn, ClientInfo clientInfo);
        ClientInfo GetLastInfo(SQLiteHelper sqliteHelper, SQLiteConnection conn);
        int DeleteOneHour(SQLiteHelper sqliteHelper, SQLiteConnection conn);
        List<ClientInfo> GetLastTwoInfo(SQLiteHelper sqliteHelper, SQLiteConnection conn);
    }
}
