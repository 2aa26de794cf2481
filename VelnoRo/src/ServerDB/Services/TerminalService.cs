using VelnoRo.Model;
using VelnoRo.ServerDB.IServices;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace VelnoRo.ServerDB.Services
{
    public class TerminalService : ITerminalService
    {
        private MainHttpClient _MainClient;

        /// <summary>
        /// 构造函数
        /// </summary>
        public TerminalService(MainHttpClient mainClient)
        {
            if (mainClient == null)
            {
                this._MainClient = new MainHttpClient();
            }
            else
            {
                this._MainClient = mainClient;
            }
        }

        /// <summary>
        /// 根据条件查询终端
        /// </summary>
        public bool GetTerminalInfoByOnly(string schoolID, int category, string classRoomID, string employeeID)
        {
            bool bHaveTermInfo = false;

            try
            {
                IDictionary<string, string> _parms = new Dictionary<string, string>();
                _parms.Add("SchoolID", schoolID);
                _parms.Add("Category", category.ToString());
                _parms.Add("ClassRoomID", classRoomID);
                _parms.Add("EmployeeID", employeeID);
                BaseResult result = this._MainClient.HttpPost("TerminalInfo/GetTerminalInfoByOnly", _parms).FromJSON<BaseResult>();
                if (!string.IsNullOrEmpty(result.Message))
                {
                    CommonMethod.WriteLogErr(result.Message);
                }
                if (result.DataCount > 0)
                {
                    bHaveTermInfo = true;
                }
            }
            catch (Exception e)
            {
                CommonMethod.WriteLogErr("SchoolID:" + schoolID + ",Category:" + category.ToString() + ",ClassRoomID:" + classRoomID + ",EmployeeID:" + employeeID + " 错误信息:" + e.Message);
            }

            return bHaveTermInfo;
        }

        /// <summary>
        /// 根据id查询终端
        /// </summary>
        public TerminalInfo GetTerminalByID(string paramID)
        {
            TerminalInfo myTerminalInfo = null;

            try
            {
                IDictionary<string, string> _parms = new Dictionary<string, string>();
                _parms.Add("ID", paramID);
                var strRet = this._MainClient.HttpPost("TerminalInfo/GetTerminalInfoByID", _parms);
                if (!string.IsNullOrEmpty(strRet))
                {
                    var result = strRet.FromJSON<BaseResultList<vTeamin>>();
                    if (!result.IsSuccess)
                    {
                        CommonMethod.WriteLogErr(result.Message);
                    }
                    if (result.Data != null && result.Data.Count > 0)
                    {
                        myTerminalInfo = new TerminalInfo();
                        myTerminalInfo.ID = result.Data[0].id;
                        myTerminalInfo.SchoolID = string.IsNullOrEmpty(result.Data[0].school_id) ? "" : result.Data[0].school_id;
                        myTerminalInfo.Name = string.IsNullOrEmpty(result.Data[0].name) ? "" : result.Data[0].name;
                        myTerminalInfo.Mac = string.IsNullOrEmpty(result.Data[0].mac) ? "" : result.Data[0].mac;
                        myTerminalInfo.IP = string.IsNullOrEmpty(result.Data[0].ip) ? "" : result.Data[0].ip;
                        myTerminalInfo.Version = string.IsNullOrEmpty(result.Data[0].version) ? "" : result.Data[0].version;
                        myTerminalInfo.EmployeeID = string.IsNullOrEmpty(result.Data[0].employee_id) ? "" : result.Data[0].employee_id;
                        myTerminalInfo.ClassRoomID = string.IsNullOrEmpty(result.Data[0].class_room_id) ? "" : result.Data[0].class_room_id;
                        myTerminalInfo.CreateDate = string.IsNullOrEmpty(result.Data[0].createdate) ? "" : result.Data[0].createdate;
                        myTerminalInfo.ModifyDate = string.IsNullOrEmpty(result.Data[0].modifydate) ? "" : result.Data[0].modifydate;
                        myTerminalInfo.Categroy = result.Data[0].category;
                    }
                }
            }
            catch (Exception e)
            {
                CommonMethod.WriteLogErr("ID:" + paramID + " 错误信息:" + e.Message);
            }

            return myTerminalInfo;
        }

        /// <summary>
        /// 根据id查询终端(不与旧接口返回兼容)
        /// </summary>
        public BaseResult<TerminalInfo> GetBrTerminalByID(string paramID)
        {
            BaseResult<TerminalInfo> br = null;
            try
            {
                IDictionary<string, string> _parms = new Dictionary<string, string>();
                _parms.Add("ID", paramID);
                var strRet = this._MainClient.HttpPost("TerminalInfo/GetTerminalInfoByID", _parms);
                if (!string.IsNullOrEmpty(strRet))
                {
                    var result = strRet.FromJSON<BaseResultList<vTeamin>>();
                    if (!result.IsSuccess)
                    {
                        br = new BaseResult<TerminalInfo> { IsSuccess = false };
                        CommonMethod.WriteLogErr(result.Message);
                    }
                    else
                    {

                        br = new BaseResult<TerminalInfo> { IsSuccess = true };
                        if (result.Data != null && result.Data.Count > 0)
                        {
                            TerminalInfo myTerminalInfo = new TerminalInfo();
                            myTerminalInfo.ID = result.Data[0].id;
                            myTerminalInfo.SchoolID = string.IsNullOrEmpty(result.Data[0].school_id) ? "" : result.Data[0].school_id;
                            myTerminalInfo.Name = string.IsNullOrEmpty(result.Data[0].name) ? "" : result.Data[0].name;
                            myTerminalInfo.Mac = string.IsNullOrEmpty(result.Data[0].mac) ? "" : result.Data[0].mac;
                            myTerminalInfo.IP = string.IsNullOrEmpty(result.Data[0].ip) ? "" : result.Data[0].ip;
                            myTerminalInfo.Version = string.IsNullOrEmpty(result.Data[0].version) ? "" : result.Data[0].version;
                            myTerminalInfo.EmployeeID = string.IsNullOrEmpty(result.Data[0].employee_id) ? "" : result.Data[0].employee_id;
                            myTerminalInfo.ClassRoomID = string.IsNullOrEmpty(result.Data[0].class_room_id) ? "" : result.Data[0].class_room_id;
                            myTerminalInfo.CreateDate = string.IsNullOrEmpty(result.Data[0].createdate) ? "" : result.Data[0].createdate;
                            myTerminalInfo.ModifyDate = string.IsNullOrEmpty(result.Data[0].modifydate) ? "" : result.Data[0].modifydate;
                            myTerminalInfo.Categroy = result.Data[0].category;
                            br.Data = myTerminalInfo;
                        }
                    }

                }
            }
            catch (Exception e)
            {
                CommonMethod.WriteLogErr("ID:" + paramID + " 错误信息:" + e.Message);
            }
            return br;
        }

        /// <summary>
        /// 根据mac地址查询终端
        /// </summary>
        public TerminalInfo GetTerminalByMac(string mac, string name)
        {
            TerminalInfo myTerminalInfo = new TerminalInfo();

            try
            {
                IDictionary<string, string> _parms = new Dictionary<string, string>();
                _parms.Add("Mac", mac);
                _parms.Add("Name", name);
                var ret = this._MainClient.HttpPost("TerminalInfo/GetTerminalInfo", _parms);
                var result = ret.FromJSON<BaseResultList<TerminalInfo>>();
                if (!result.IsSuccess)
                {
                    CommonMethod.WriteLogErr(result.Message);
                }
                if (result.Data != null && result.Data.Count > 0)
                {
                    myTerminalInfo = result.Data[0];
                }
            }
            catch (Exception e)
            {
                CommonMethod.WriteLogErr("Mac:" + mac + ",Name:" + name + " 错误信息:" + e.Message);
            }

            return myTerminalInfo;
        }

        /// <summary>
        /// 新增一个终端
        /// </summary>
        public string AddTerminalInfo(TerminalInfo myTerminalInfo)
        {
            string strGuid = String.Empty;

            try
            {
                IDictionary<string, string> _parms = new Dictionary<string, string>();
                _parms.Add("ID", myTerminalInfo.ID);
                _parms.Add("SchoolID", myTerminalInfo.SchoolID);
                _parms.Add("Name", myTerminalInfo.Name);
                _parms.Add("Mac", myTerminalInfo.Mac);
                _parms.Add("IP", myTerminalInfo.IP);
                _parms.Add("Version", myTerminalInfo.Version);
                _parms.Add("EmployeeID", myTerminalInfo.EmployeeID);
                _parms.Add("Categroy", myTerminalInfo.Categroy.ToString());
                _parms.Add("ClassRoomID", myTerminalInfo.ClassRoomID);
                _parms.Add("CreateDate", myTerminalInfo.CreateDate);
                var strRet = this._MainClient.HttpPost("TerminalInfo/Insert", _parms);
                if (strRet.Length > 0)
                {
                    var result = strRet.FromJSON<BaseResult>();
                    if (result.IsSuccess)
                    {
                        strGuid = result.DataCount.ToString();
                    }
                    else
                    {
                        strGuid = result.Message.ToString();
                        CommonMethod.WriteLogErr("ID:" + myTerminalInfo.ID + ",SchoolID:" + myTerminalInfo.SchoolID + ",Name:" + myTerminalInfo.Name + ",Mac:" + myTerminalInfo.Mac + ",IP:" + myTerminalInfo.IP + ",Version:" + myTerminalInfo.Version + ",EmployeeID:" + myTerminalInfo.EmployeeID + ",Categroy:" + myTerminalInfo.Categroy.ToString() + ",ClassRoomID:" + myTerminalInfo.ClassRoomID + ",CreateDate:" + myTerminalInfo.CreateDate);
                    }
                }
            }
            catch (Exception e)
            {
                CommonMethod.WriteLogErr("ID:" + myTerminalInfo.ID + ",SchoolID:" + myTerminalInfo.SchoolID + ",Name:" + myTerminalInfo.Name + ",Mac:" + myTerminalInfo.Mac + ",IP:" + myTerminalInfo.IP + ",Version:" + myTerminalInfo.Version + ",EmployeeID:" + myTerminalInfo.EmployeeID + ",Categroy:" + myTerminalInfo.Categroy.ToString() + ",ClassRoomID:" + myTerminalInfo.ClassRoomID + ",CreateDate:" + myTerminalInfo.CreateDate + " 错误信息:" + e.Message);
                strGuid = "";
            }

            return strGuid;
        }

        /// <summary>
        /// 更新一个终端信息
        /// </summary>
        public string UpdateTerminalInfo(TerminalInfo myTerminalInfo)
        {
            string strRet = String.Empty;

            try
            {
                IDictionary<string, string> _parms = new Dictionary<string, string>();
                _parms.Add("ID", myTerminalInfo.ID);
                _parms.Add("SchoolID", myTerminalInfo.SchoolID);
                _parms.Add("Name", myTerminalInfo.Name);
                _parms.Add("Mac", myTerminalInfo.Mac);
                _parms.Add("IP", myTerminalInfo.IP);
                _parms.Add("Version", myTerminalInfo.Version);
                _parms.Add("EmployeeID", myTerminalInfo.EmployeeID);
                _parms.Add("Categroy", myTerminalInfo.Categroy.ToString());
                _parms.Add("ClassRoomID", myTerminalInfo.ClassRoomID);
                _parms.Add("ModifyDate", myTerminalInfo.ModifyDate);
                var ret = this._MainClient.HttpPost("TerminalInfo/Update", _parms);
                if (ret.Length > 0)
                {
                    strRet = ret.FromJSON<BaseResult>().DataCount.ToString();
                }
            }
            catch (Exception e)
            {
                CommonMethod.WriteLogErr("ID:" + myTerminalInfo.ID + ",SchoolID:" + myTerminalInfo.SchoolID + ",Name:" + myTerminalInfo.Name + ",Mac:" + myTerminalInfo.Mac + ",IP:" + myTerminalInfo.IP + ",Version:" + myTerminalInfo.Version + ",EmployeeID:" + myTerminalInfo.EmployeeID + ",Categroy:" + myTerminalInfo.Categroy.ToString() + ",ClassRoomID:" + myTerminalInfo.ClassRoomID + ",ModifyDate:" + myTerminalInfo.ModifyDate + " 错误信息:" + e.Message);
                strRet = "";
            }

            return strRet;
        }

        /// <summary>
        /// 根据ID，删除
        /// </summary>
        public int DeleteTerminalInfo(string paramID)
        {
            int intRow = 0;

            try
            {
                IDictionary<string, string> _parms = new Dictionary<string, string>();
                _parms.Add("ID", paramID);
                var ret = this._MainClient.HttpPost("TerminalInfo/Delete", _parms);
                BaseResult myResult = ret.FromJSON<BaseResult>();
                if (myResult != null)
                {
                    if (myResult.DataCount > 0)
                    {
                        intRow = 1;
                    }
                }
            }
            catch (Exception e)
            {
                CommonMethod.WriteLogErr(e.Message);
            }

            return intRow;
        }

        /// <summary>
        /// 根据学校编号，类别，教室编号，教师编号，删除
        /// </summary>
        public int DeleteTerminalInfo(string schoolID, int category, string classRoomID, string employeeID)
        {
            int intRow = 0;

            try
            {
                IDictionary<string, string> _parms = new Dictionary<string, string>();
                _parms.Add("SchoolID", schoolID);
                _parms.Add("Category", category.ToString());
                _parms.Add("ClassRoomID", classRoomID);
                _parms.Add("EmployeeID", employeeID);
                var ret = this._MainClient.HttpPost("TerminalInfo/DeleteByCagetory", _parms);
                var result = ret.FromJSON<BaseResult>();
                if (result != null)
                {
                    if (result.DataCount > 0)
                    {
                        intRow = 1;
                    }
                }
            }
            catch (Exception e)
            {
                CommonMethod.WriteLogErr(e.Message);
            }

            return intRow;
        }

        /// <summary>
        /// 根据学期ID查询年级和班级
        /// </summary>
        public List<vGradeClass> GetGradeAndClassByTermID(string paramTermID)
        {
            List<vGradeClass> list = new List<vGradeClass>();

            try
            {
                IDictionary<string, string> _parms = new Dictionary<string, string>();
                _parms.Add("ID", paramTermID);
                var strRet = this._MainClient.HttpPost("TerminalInfo/GetGradeAndClassByTermID", _parms);
                if (!string.IsNullOrEmpty(strRet))
                {
                    var result = strRet.FromJSON<BaseResultList<vGradeClass>>();
                    if (!result.IsSuccess)
                    {
                        CommonMethod.WriteLogErr(strRet);
                    }
                    if (result.Data != null && result.Data.Count > 0)
                    {
                        list = result.Data;
                    }
                }
            }
            catch (Exception e)
            {
                CommonMethod.WriteLogErr(e.Message);
            }

            return list;
        }

        /// <summary>
        /// 根据终端id查询 TerminalInfoExtend model
        /// </summary>
        public Model.TerminalInfoExtend GetTerminalInfoExtend(string paramTermID)
        {
            TerminalInfoExtend _TerminalInfoExtend = null;

            try
            {
                IDictionary<string, string> _parms = new Dictionary<string, string>();
                _parms.Add("ID", paramTermID);
                var strRet = this._MainClient.HttpPost("TerminalInfo/GetTerminalInfoByID_New", _parms);
                var result = strRet.FromJSON<BaseResultList<vTerminextend>>();
                if (!result.IsSuccess)
                {
                    CommonMethod.WriteExecLog(strRet);
                }
                if (result.Data != null && result.Data.Count > 0)
                {
                    _TerminalInfoExtend = new TerminalInfoExtend();
                    _TerminalInfoExtend.TerminalInfoID = paramTermID;
                    _TerminalInfoExtend.ClassRoomName = string.IsNullOrEmpty(result.Data[0].ClassRoomName) ? "" : result.Data[0].ClassRoomName;
                    _TerminalInfoExtend.EmployeeName = string.IsNullOrEmpty(result.Data[0].Name) ? "" : result.Data[0].Name;
                    _TerminalInfoExtend.SchoolName = result.Data[0].FullName;
                    _TerminalInfoExtend.AnnualID = result.Data[0].AnnualID;
                    _TerminalInfoExtend.StartDate = Convert.ToDateTime(result.Data[0].StartDate);
                    _TerminalInfoExtend.EndDate = Convert.ToDateTime(result.Data[0].EndDate);
                    _TerminalInfoExtend.ClassAdjustID = string.IsNullOrEmpty(result.Data[0].ClassAdjustID) ? "" : result.Data[0].ClassAdjustID;
                    _TerminalInfoExtend.ClassName = string.IsNullOrEmpty(result.Data[0].ClassName) ? "" : result.Data[0].ClassName;
                    _TerminalInfoExtend.period = result.Data[0].period == null ? 1 : result.Data[0].period.Value;
                    _TerminalInfoExtend.GradeID = string.IsNullOrEmpty(result.Data[0].GradeID) ? "" : result.Data[0].GradeID;
                    _TerminalInfoExtend.StartWeek = result.Data[0].StartWeek;
                    _TerminalInfoExtend.CreateDate = DateConvert.CurrentTime;

                    _TerminalInfoExtend.Province = string.IsNullOrEmpty(result.Data[0].Province) ? "" : result.Data[0].Province;
                    _TerminalInfoExtend.City = string.IsNullOrEmpty(result.Data[0].City) ? "" : result.Data[0].City;
                    _TerminalInfoExtend.County = string.IsNullOrEmpty(result.Data[0].County) ? "" : result.Data[0].County;
                }
            }
            catch (Exception e)
            {
                CommonMethod.WriteLogErr(e.Message);
            }

            return _TerminalInfoExtend;
        }

        /// <summary>
        /// 查看是否存在班级调整信息
        /// </summary>
        public bool IsExistClassAdjust(string paramTermID)
        {
            bool bIsExist = true;

            try
            {
                IDictionary<string, string> _parms = new Dictionary<string, string>();
                _parms.Add("ID", paramTermID);
                var strRet = this._MainClient.HttpPost("TerminalInfo/GetClassAdjustByTerminalId", _parms);
                if (strRet.Length > 0)
                {
                    var result = strRet.FromJSON<BaseResult>();
                    if (result != null)
                    {
                        if (result.IsSuccess)
                        {
                            if (result.Data == null)
                            {
                                bIsExist = false;
                            }
                        }
                        else
                        {
                            CommonMethod.WriteExecLog(strRet);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CommonMethod.WriteExecLog(e.Message);
            }
            return bIsExist;
        }

        /// <summary>
        /// 模拟终端绑定时设备ID不能保持不变，根据名称获取指定ID
        /// </summary>
        public string GetTerIDByName(int categroy, string schoolID, string gradeName, string className, string employeeID, string classRoomID)
        {
            string strGuid = "";

            try
            {
                IDictionary<string, string> _parms = new Dictionary<string, string>();
                _parms.Add("Categroy", categroy.ToString());
                _parms.Add("SchoolID", schoolID);
                _parms.Add("GradeName", gradeName);
                _parms.Add("ClassName", className);
                _parms.Add("EmployeeID", employeeID);
                _parms.Add("ClassRoomID", classRoomID);
                var strRet = this._MainClient.HttpPost("TerminalInfo/GetTerIDByName", _parms);
                if (strRet.Length > 0)
                {
                    var result = strRet.FromJSON<BaseResult>();
                    if (result != null)
                    {
                        if (result.IsSuccess)
                        {
                            strGuid = result.Data.ToString();
                        }
                        else
                        {
                            CommonMethod.WriteLogErr(strRet);
                        }
                    }
                }
                else
                {
                    CommonMethod.WriteLogErr(strRet);
                }

            }
            catch (Exception e)
            {
                CommonMethod.WriteLogErr(e.Message);
            }

            return strGuid;
        }

        /// <summary>
        /// 解锁终端
        /// </summary>
        public int UnLock(string paramID)
        {
            int intRow = 0;

            try
            {
                IDictionary<string, string> _parms = new Dictionary<string, string>();
                _parms.Add("terminal_id", paramID);
                var ret = this._MainClient.HttpPost("TerminalInfo/SetUnLock", _parms);
                BaseResult myResult = ret.FromJSON<BaseResult>();
                if (myResult != null)
                {
                    if (myResult.DataCount > 0)
                    {
                        intRow = 1;
                    }
                }
            }
            catch (Exception e)
            {
                CommonMethod.WriteLogErr(e.Message);
            }

            return intRow;
        }

    }
}
