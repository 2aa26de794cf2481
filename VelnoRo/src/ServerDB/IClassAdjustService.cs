using VelnoRo.Model;
using System.Collections.Generic;

namespace VelnoRo.ServerDB
{
    /// <summary>
    /// 组合调课
    /// </summary>
    public interface IClassAdjustService
    {
        /// <summary>
        /// 添加公共课
        /// </summary>
        /// <param name="paramSchoolID">学校ID</param>
        /// <returns></returns>
        List<vClassList> GetClassList(string paramSchoolID);

        /// <summary>
        /// 获取多功能教室
        /// </summary>
        /// <param name="paramSchoolID"></param>
        /// <returns></returns>
        List<vClassRoom> GetMutiClassRoomBySchoolID(string paramSchoolID);

        /// <summary>
        /// 教研室和班级
        /// </summary>
        /// <param name="paramSchoolID"></param>
        /// <returns></returns>
        List<vClassList> GetSchoolRoomList(string paramSchoolID);
    }
}
