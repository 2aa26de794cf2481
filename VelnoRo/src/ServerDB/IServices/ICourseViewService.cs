using VelnoRo.Model;
using System.Collections.Generic;
using System.Data;

namespace VelnoRo.ServerDB.IServices
{
    /// <summary>
    /// 课程表服务
    /// </summary>
    public interface ICourseViewService
    {
        /// <summary>
        /// 根据学校、年度获取时间表
        /// </summary>
        /// <param name="paramSchoolID"></param>
        /// <param name="paramAnnualID"></param>
        /// <returns></returns>
        DataTable GetClassTime(string paramSchoolID, string paramAnnualID);

        /// <summary>
        /// 根据学校，年度，班级获取课表计划
        /// </summary>
        /// <param name="paramSchoolID"></param>
        /// <param name="paramAnnualID"></param>
        /// <param name="paramClassID"></param>
        /// <param name="paramEmployeeID"></param>
        /// <returns></returns>
        DataTable GetCourseList(string paramSchoolID, string paramAnnualID, string paramClassID, string paramEmployeeID);
    
        /// <summary>
        /// 根据学校id获取所有教师
        /// </summary>
        /// <param name="paramSchoolID"></param>
        /// <param name="paramAnnualID"></param>
        /// <returns></returns>
        List<vEmpInstall> GetTeacherListBySchoolID(string paramSchoolID, string paramAnnualID);
        
        /// <summary>
        /// 获取学校排课计划列表
        /// </summary>
        /// <param name="paramSchoolId"></param>
        /// <param name="paramStartDate"></param>
        /// <param name="paramEndDate"></param>
        /// <returns></returns>
        DataTable GetSchoolScheduleList(string paramSchoolId, string paramStartDate, string paramEndDate);

        /// <summary>
        /// 根据学校主键获取员工的课程日历
        /// </summary>
        /// <param name="schoolID">学校主键</param>
        /// <returns></returns>
        DataTable GetSchoolEmployeeList(string schoolID);

        /// <summary>
        /// 根据学校取得该学校的全校性公共活动课程
        /// </summary>
        /// <param name="schoolID"></param>
        /// <returns></returns>
        DataTable GetPublicCourseBySchool(string schoolID);

        /// <summary>
        /// 根据学校、当前年度获取相应星期的课程条数
        /// </summary>
        /// <param name="paramSchoolID"></param>
        /// <param name="paramAnnualID"></param>
        /// <param name="paramClassID"></param>
        /// <param name="paramEmployeeID"></param>
        /// <returns></returns>
        int GetSchoolCourseCnt(string paramSchoolID, string paramAnnualID, string paramClassID, string paramEmployeeID);
    }
}
