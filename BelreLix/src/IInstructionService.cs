/*
 * Contract for stored cc_instruction commands: read one by id or by type number, add one and get a
 * string id back, update, batch by an id string, record upload and download speeds, and
 * GetInsNoExec; the caller passes the helper and connection on every call.
 */
using System.Data.SQLite;

namespace BelreLix
{
    public interface IInstructionService
    {
        cc_instruction GetInstruction(SQLiteHelper sqliteHelper, SQLiteConnection conn, string id);
        string AddInstruction(SQLiteHelper sqliteHelper, SQLiteConnection conn, cc_instruction instruction);
        void UpdateInstruction(SQLiteHelper sqliteHelper, SQLiteConnection conn, cc_instruction instruction);
        cc_instruction GetInstructionByTypeID(SQLiteHelper sqliteHelper, SQLiteConnection conn, int typeID);
        void BatchInstructionByIDs(SQLiteHelper sqliteHelper, SQLiteConnection conn, string ids);
        int UpdateSpeedTestResult(SQLiteHelper sqliteHelper, SQLiteConnection conn, decimal uploadSpeed, decimal downLoadSpeed);
        cc_instruction GetInsNoExec(SQLiteHelper sqliteHelper,SQLiteConnection conn);
    }
}
