using System.Data;

namespace VelnoRo.ServerDB.IServices
{
    public interface ISysUserService
    {
        /// <summary>
        /// 获取管理员名称
        /// </summary>
        DataTable GetAdminBySchoolID(string schoolID);
    }
}
