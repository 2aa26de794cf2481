using VelnoRo.Model;
using System.Collections.Generic;

namespace VelnoRo.ServerDB.IServices
{
    /// <summary>
    /// 终端服务
    /// </summary>
    public interface ITerminalService
    {
        /// <summary>
        /// 根据学校，部门，班级，老师获取终端
        /// </summary>
        /// <param name="schoolID"></param>
        /// <param name="category"></param>
        /// <param name="classRoomID"></param>
        /// <param name="employeeID"></param>
        /// <returns></returns>
        bool GetTerminalInfoByOnly(string schoolID, int category, string classRoomID, string employeeID);

        /// <summary>
        /// 根据终端管理号、学校ID、设备类型判断记录是否存在
        /// </summary>
        /// <param name="paramID"></param>
        /// <returns></returns>
        TerminalInfo GetTerminalByID(string paramID);

        /// <summary>
        /// 根据终端管理号、学校ID、设备类型判断记录是否存在
        /// </summary>
        /// <param name="paramID"></param>
        /// <returns></returns>
        BaseResult<TerminalInfo> GetBrTerminalByID(string paramID);

        /// <summary>
        /// 根据终端管理号、学校ID、设备类型判断记录是否存在
        /// </summary>
        /// <param name="mac"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        TerminalInfo GetTerminalByMac(string mac, string name);

        /// <summary>
        /// 添加终端信息
        /// </summary>
        /// <param name="myTerminalInfo"></param>
        /// <returns></returns>
        string AddTerminalInfo(TerminalInfo myTerminalInfo);

        /// <summary>
        /// 更新终端信息
        /// </summary>
        /// <param name="myTerminalInfo"></param>
        /// <returns></returns>
        string UpdateTerminalInfo(TerminalInfo myTerminalInfo);

        /// <summary>
        /// 删除终端信息
        /// </summary>
        /// <param name="paramID"></param>
        /// <returns></returns>
        int DeleteTerminalInfo(string paramID);

        /// <summary>
        /// 删除终端信息
        /// </summary>
        /// <param name="schoolID"></param>
        /// <param name="category"></param>
        /// <param name="classRoomID"></param>
        /// <param name="employeeID"></param>
        /// <returns></returns>
        int DeleteTerminalInfo(string schoolID, int category, string classRoomID, string employeeID);

        /// <summary>
        /// 根据终端主键获取终端对应的班级和年级
        /// </summary>
        /// <param name="paramTermID"></param>
        /// <returns></returns>
        List<vGradeClass> GetGradeAndClassByTermID(string paramTermID);

        /// <summary>
        /// 获取终端扩展信息
        /// </summary>
        /// <param name="paramTermID"></param>
        /// <returns></returns>
        TerminalInfoExtend GetTerminalInfoExtend(string paramTermID);

        /// <summary>
        /// 觉护员得到的班级是否正在调课
        /// </summary>
        /// <param name="paramTermID"></param>
        /// <returns></returns>
        bool IsExistClassAdjust(string paramTermID);

        /// <summary>
        /// 根据终端名，学校，所属部门，部门主键得到终端主键
        /// </summary>
        /// <param name="categroy"></param>
        /// <param name="schoolID"></param>
        /// <param name="gradeName"></param>
        /// <param name="className"></param>
        /// <param name="employeeID"></param>
        /// <param name="classRoomID"></param>
        /// <returns></returns>
        string GetTerIDByName(int categroy, string schoolID, string gradeName, string className, string employeeID, string classRoomID);

        /// <summary>
        /// 终端解锁
        /// </summary>
        /// <param name="paramID"></param>
        /// <returns></returns>
        int UnLock(string paramID);
    }
}
