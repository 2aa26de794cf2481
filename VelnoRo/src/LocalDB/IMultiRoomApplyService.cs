using VelnoRo.Model;
using System.Collections.Generic;
using System.Data.SQLite;

namespace VelnoRo.LocalDB
{
    public interface IMultiRoomApplyService
    {
        /// <summary>
        /// 清空申请记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="appointDate"></param>
        /// <param name="courseIndex"></param>
        void ClearApply(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, string appointDate, string courseIndex);

        /// <summary>
        /// 获取一节课的申请
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="appointDate"></param>
        /// <param name="courseIndex"></param>
        /// <returns></returns>
        List<ClassCourse> GetCurrentApply(SQLiteHelper sqliteHelper, SQLiteConnection conn, string appointDate, string courseIndex, string weekIndex);
    }
}
