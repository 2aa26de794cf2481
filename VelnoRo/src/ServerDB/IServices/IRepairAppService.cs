using VelnoRo.Model;
using System;
using System.Collections.Generic;

namespace VelnoRo.ServerDB.IServices
{
    /// <summary>
    /// 报修应用服务
    /// </summary>
    public interface IRepairAppService
    {
        /// <summary>
        /// 获取故障类型
        /// </summary>
        /// <param name="storageCageoty">所属类别</param>
        /// <param name="storageID">所属主键</param>
        List<vRepairItem> GetRepairTypeList(string storageCageoty, string storageID);

        /// <summary>
        /// 根据故障类型主键获取选项明细
        /// </summary>
        /// <param name="repairTypeID">故障类型主键</param>
        List<CommonItem> GetDescListByTypeID(string repairTypeID);
        
        /// <summary>
        /// 判断本机是否非闲置设备
        /// </summary>
        /// <param name="schoolID">学校主键</param>
        /// <param name="repartTypeID">故障类型主键</param>
        /// <param name="storageID">所属部门主键</param>
        /// <param name="category">部门类型</param>
        /// <param name="code">终端设备号</param>
        BaseResult CheckIsRepair(Guid? schoolID, Guid? repartTypeID, Guid? storageID, int? category, string code);

        /// <summary>
        /// 添加报修申请
        /// </summary>
        /// <param name="vRepairApp">报修申请主体信息</param>
        BaseResult AddRepairApp(vRepairApp vRepairApp);
    }
}
