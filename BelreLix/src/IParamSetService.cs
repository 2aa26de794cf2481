/*
 * Contract for named parameter entries with string values: add one and get its id back as a
 * string, look up its id or value by name, and overwrite a value found either by id or by name.
 */
using System.Data.SQLite;

namespace BelreLix
{
    public interface IParamSetService
    {
        string AddParamSet(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramName, string paramValue);
        void SetParamSetByID(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramValue, string paramID);
        void SetParamSetByName(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramValue, string paramName);
        string GetParamIDByName(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramName);
        string GetParamValueByName(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramName);
    }
}
