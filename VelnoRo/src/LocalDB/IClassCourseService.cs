using System.Collections.Generic;
using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 表StudentClassCourse接口方法
    /// </summary>
    public interface IClassCourseService
    {
        /// <summary>
        /// 根据班级，星期几，课程 获取数据
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<ClassCourse> GetClassCourseByIndex(SQLiteHelper sqliteHelper, SQLiteConnection conn, int currentWeek, int weekIndex, int courseIndex, int courseIndexChange, string employeeID, string classRoomID, int? period_index);


        /// <summary>
        /// 得到课表对应类型列表 0空 1年级班级对应课表 2教室对应课表 3教师对应课表
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<ComboBoxItem> GetClassRoomList(SQLiteHelper sqliteHelper, SQLiteConnection conn);

        /// <summary>
        /// 得到教师信息
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<ComboBoxItem> GetEmployeeList(SQLiteHelper sqliteHelper, SQLiteConnection conn);

        /// <summary>
        /// 得到周课程总数
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        int GetWeekCourseNum(SQLiteHelper sqliteHelper, SQLiteConnection conn);

        /// <summary>
        /// 获取班级列表
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="employeeID"></param>
        /// <returns></returns>
        List<ClassCourse> GetEmployeeListByID(SQLiteHelper sqliteHelper, SQLiteConnection conn, string classAdjustID, string employeeID);

        /// <summary>
        /// 根据courseId获班级列表
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="courseid"></param>
        /// <returns></returns>
        List<ClassCourse> GetEmployeeListByCourseID(SQLiteHelper sqliteHelper, SQLiteConnection conn, string courseid);

        /// <summary>
        /// 根据班级调整ID，获取年级ID
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="classAdjustID"></param>
        /// <returns></returns>
        string GetGradeIDByClassAdjustID(SQLiteHelper sqliteHelper, SQLiteConnection conn, string classAdjustID);

        /// <summary>
        /// 获得班级课表列表
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<ClassCourse> GetAllList(SQLiteHelper sqliteHelper, SQLiteConnection conn);

        /// <summary>
        /// 批量新增班级课表
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="lsClassCourse"></param>
        /// <returns></returns>
        int BatchInsert(SQLiteHelper sqliteHelper, SQLiteConnection conn, List<ClassCourse> lsClassCourse);

        /// <summary>
        /// 清空课表
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        void ClearClassCourse(SQLiteHelper sqliteHelper, SQLiteConnection conn, int category);
    }
}
