using System.Collections.Generic;
using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 表CourseRecord接口方法
    /// </summary>
    public interface ICourseRecordService
    {
        #region 课程执行记录
        /// <summary>
        /// 根据id获取课程执行记录
        /// </summary>
        CourseRecord GetCourseRecordByID(SQLiteHelper sqliteHelper, SQLiteConnection conn, string id);

        /// <summary>
        /// 根据使用日期和节次获取课程执行记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        CourseRecord GetCourseRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramUseDate, int paramCourseIndex);
        /// <summary>
        /// 获取所有处于归档状态的课程执行记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<CourseRecord> GetCourseRecordByArchive(SQLiteHelper sqliteHelper, SQLiteConnection conn);

        /// <summary>
        /// 新增课程使用记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="courseRecord"></param>
        /// <returns>新增记录的ID</returns>
        string AddCourseRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn, CourseRecord courseRecord);
        /// <summary>
        /// 分档所有课程执行记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        void ArchiveCourseRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn);

        /// <summary>
        /// 分档所有非当前日期的课程记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        void ArchiveByNotToDay(SQLiteHelper sqliteHelper, SQLiteConnection conn);

        /// <summary>
        /// 批量设置课程记录为无效状态
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        void CourseRecordInvalid(SQLiteHelper sqliteHelper, SQLiteConnection conn);


        /// <summary>
        /// 修改课程执行记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="courseRecord"></param>
        void UpdateCourseRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn, CourseRecord courseRecord);

        /// <summary>
        /// 批量删除课程执行记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="ids"></param>
        void BatchDelCourseRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn, string ids);

        /// <summary>
        /// 课程状态改为正常
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        void CourseRecordNormal(SQLiteHelper sqliteHelper, SQLiteConnection conn, string id);

        /// <summary>
        /// 删除课程执行记录
        /// </summary>
        void Delete(SQLiteHelper sqliteHelper, SQLiteConnection conn, string id);
        #endregion

      
    }
}
