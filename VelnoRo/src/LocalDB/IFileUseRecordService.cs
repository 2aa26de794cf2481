/*
 * Declares storage for file-use records grouped under a course-record string. Callers add or
 * change single records. They read records by course record, optionally narrowed by file name, and
 * bulk-delete them by course record.
 */
using VelnoRo.Model;
using System.Collections.Generic;
using System.Data.SQLite;

namespace VelnoRo.LocalDB
{
    public interface IFileUseRecordService
    {
        string Insert(SQLiteHelper sqliteHelper, SQLiteConnection conn, FileUseRecord useRecord);
        void Update(SQLiteHelper sqliteHelper, SQLiteConnection conn, FileUseRecord useRecord); 
        List<FileUseRecord> GetListByFileInfo(SQLiteHelper sqliteHelper, SQLiteConnection conn, string courseRecord, string fileName);
        List<FileUseRecord> GetListByCourseRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn, string courseRecord);
        void BatchDeleteByCourseRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn, string courseRecord);
    }
}
