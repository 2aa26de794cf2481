using VelnoRo.Model;
using System.Collections.Generic;

namespace VelnoRo.ServerDB.IServices
{
    /// <summary>
    /// 课程变动
    /// </summary>
    public interface ICourseChangeService
    {
        /// <summary>
        /// 添加课程变动
        /// </summary>
        /// <param name="lsCourseChange">实体数据</param>
        /// <returns></returns>
        string AddCourseChangeRecord(List<CourseChangeRecord> lsCourseChange);
    }
}
