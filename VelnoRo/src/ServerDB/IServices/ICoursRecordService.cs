using VelnoRo.Model;
using System.Collections.Generic;
using System.Data;

namespace VelnoRo.ServerDB.IServices
{
    /// <summary>
    /// 上课记录
    /// </summary>
    public interface ICoursRecordService
    {
        /// <summary>
        /// 添加上课记录
        /// </summary>
        /// <param name="lsCourseRecord">实体数据</param>
        /// <returns></returns>
        DataTable AddCourseRecord(List<CourseRecord> lsCourseRecord);

        /// <summary>
        /// 批量添加上课记录
        /// </summary>
        /// <param name="lsCourseRecord"></param>
        /// <returns></returns>
        DataTable BatchAddRecordsAsync_Cur(List<CourseRecord> lsCourseRecord);

        bool AddTerminalRecordCnt(string termID, int count);
    }
}
