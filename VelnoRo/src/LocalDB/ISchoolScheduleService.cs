using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    public interface ISchoolScheduleService
    {
        #region 调休获取课表
        /// <summary>
        /// 得到调休课表
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="gradeId"></param>
        /// <param name="dateNow"></param>
        /// <returns></returns>
        SchoolSchedule GetSchoolChangeClass(SQLiteHelper sqliteHelper, SQLiteConnection conn, string gradeId, string dateNow, int dateHalf);
        #endregion

        #region 清空校园日程
        /// <summary>
        /// 清空校园日程
        /// </summary>
        /// <returns></returns>
        void ClearSchoolSchedule(SQLiteHelper sqliteHelper, SQLiteConnection conn);
        #endregion

        #region 是否放假
        /// <summary>
        /// 得到假期课表
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="gradeId"></param>
        /// <param name="dateNow"></param>
        /// <returns></returns>
        SchoolSchedule GetSchoolVacationy(SQLiteHelper sqliteHelper, SQLiteConnection conn, string gradeId, string dateNow, int dateHalf);
        #endregion
    }
}
