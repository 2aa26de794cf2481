using System.Collections.Generic;
using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    public interface IScreenshotRecordService
    {
        /// <summary>
        /// 获取截屏记录
        /// </summary>
        /// <returns></returns>
        List<ScreenshotRecord> GetScreenshotRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn);

        /// <summary>
        /// 获取截屏手写屏记录
        /// </summary>
        /// <returns></returns>
        int GetScreenshotCount(SQLiteHelper sqliteHelper, SQLiteConnection conn, string courseRecordID, int category);

        /// <summary>
        /// 添加截屏记录
        /// </summary>
        /// <param name="paramScreenshotRecord"></param>
        /// <returns></returns>
        string AddScreenshotRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn, ScreenshotRecord paramScreenshotRecord);

        /// <summary>
        /// 清空截屏记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        void ClearScreenshotRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn);

        /// <summary>
        /// 批量删除截图
        /// </summary>
        void BatchDelScreenshot(SQLiteHelper sqliteHelper, SQLiteConnection conn, string courseRecordIDs);

        /// <summary>
        /// 根据课程执行记录状态 获取ID
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<string> GetCourseRecordIDByInvalid(SQLiteHelper sqliteHelper, SQLiteConnection conn);

        /// <summary>
        /// 根据记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<ScreenshotRecord> GetScreenshotRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn, string courseRecordID);

        /// <summary>
        /// 删除截屏记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        void Delete(SQLiteHelper sqliteHelper, SQLiteConnection conn, string courseRecordID);
    }
}
