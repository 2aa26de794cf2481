using System.Data;

namespace VelnoRo.ServerDB.IServices
{
    /// <summary>
    /// 自定义菜单
    /// </summary>
    public interface ICustomMenService
    {
        /// <summary>
        /// 获取自定义菜单
        /// </summary>
        /// <param name="schoolID"></param>
        /// <returns></returns>
        DataTable GetCustomMenuBySchoolID(string schoolID);
    }
}
