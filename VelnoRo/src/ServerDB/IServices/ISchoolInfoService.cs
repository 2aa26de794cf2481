using VelnoRo.Model;
using System.Collections.Generic;

namespace VelnoRo.ServerDB.IServices
{
    /// <summary>
    /// 学校相关服务
    /// </summary>
    public interface ISchoolInfoService
    {
        /// <summary>
        /// 查询学校表
        /// </summary>
        /// <param name="name"></param>
        /// <param name="code"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        List<vSchoolInfo> GetSchoolList(string name, string code, string id);

        /// <summary>
        /// 根据学校代码获取学校列表
        /// </summary>
        /// <returns></returns>
        List<vSchoolInfo> GetSchoolListByCode(string code);

        /// <summary>
        /// 取得演示学校列表
        /// </summary>
        /// <returns></returns>
        List<vSchoolInfo> GetSchoolDemoList();
    }
}
