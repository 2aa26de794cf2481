/*
 * Contract for stored terminal records: read the current one or one by id, clear them all, and add
 * one, getting its id back as a string.
 */
using System.Data.SQLite;
using System.Data.Common;

namespace BelreLix
{
    public interface ITerminalInfoService
    {
        TerminalInfo GetTerminalInfo(SQLiteHelper sqliteHelper, SQLiteConnection conn);
        TerminalInfo GetTerminalInfoByID(SQLiteHelper sqliteHelper, SQLiteConnection conn, string id);
        void ClearTerminalInfo(SQLiteHelper sqliteHelper, SQLiteConnection conn);
        string AddTerminalInfo(SQLiteHelper sqliteHelper, SQLiteConnection conn, TerminalInfo paramTerminalInfo);
    }
}
