using System.Data;

namespace VelnoRo.ServerDB.IServices
{
    /// <summary>
    /// 网校基本参数
    /// </summary>
    public interface IParameSetService
    {
        /// <summary>
        /// 根据学校Id获取参数
        /// </summary>
        /// <param name="paramSchoolID"></param>
        /// <returns></returns>
        DataTable GetParameterSetBySchool(string paramSchoolID);
    }
}
