using VelnoRo.Model;
using System.Collections.Generic;

namespace VelnoRo.ServerDB.IServices
{
    /// <summary>
    /// 升级服务
    /// </summary>
    public interface IUpgradesService
    {
        /// <summary>
        /// 根据终端类型得到升级版本
        /// </summary>
        /// <param name="schoolid"></param>
        /// <param name="currentversion"></param>
        /// <returns></returns>
        vUpgrade GetUpgradeVersions(string schoolid, string currentversion);

        /// <summary>
        /// 批量保存升级记录
        /// </summary>
        /// <param name="lsUpgradeRecord"></param>
        /// <param name="defaultSchoolID"></param>
        /// <param name="defaultTermID"></param>
        /// <returns></returns>
        string AddUpgradeRecord(List<UpgradeRecord> lsUpgradeRecord, string defaultSchoolID, string defaultTermID);
    }
}
