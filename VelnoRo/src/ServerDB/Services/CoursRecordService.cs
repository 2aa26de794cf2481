using System;
using System.Collections.Generic;
using System.Data;
using VelnoRo;
using VelnoRo.ServerDB.IServices;
using VelnoRo.Model;

namespace VelnoRo.ServerDB.Services
{
    /// <summary>
    /// 上课记录
    /// </summary>
    public class CoursRecordService : ICoursRecordService
    {
        private MainHttpClient _MainClient;
        public CoursRecordService(MainHttpClient mainClient)
        {
            if (mainClient == null)
                _MainClient = new MainHttpClient();
            else
                _MainClient = mainClient;
        }

        /// <summary>
        /// 上课记录新增（异步模式）
        /// </summary>
        /// <param name="lsCourseRecord">上课记录实体泛型</param>
        public DataTable AddCourseRecord(List<CourseRecord> lsCourseRecord)
        {
            DataTable dt = new DataTable();
            try
            {
                string vals = CommonMethod.Obj2Json(GetSubmitInfo(lsCourseRecord));
                string strRes = _MainClient.PostResponseJson("CourseRecord/BatchAddRecordsAsync_New", vals);
                if (strRes.Length > 0)
                {
                    DataSet ds = CommonMethod.Json2Ds(strRes);
                    if (ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        if (Convert.ToBoolean(ds.Tables[0].Rows[0]["IsSuccess"]))
                        {
                            dt = ds.Tables[1];
                        }
                        else
                        {
                            CommonMethod.WriteLogErr(strRes);
                        }
                    }
                    else
                    {
                        CommonMethod.WriteLogErr(strRes);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return dt;
        }
        /// <summary>
        /// 组装提交上课记录实体
        /// </summary>
        /// <param name="lsCourseRecord"></param>
        /// <returns></returns>
        private vCourseRecordSub GetSubmitInfo ( List<CourseRecord> lsCourseRecord )
        {
            vCourseRecordInfo crInfo = null;
            vCourseRecordSub crSub = new vCourseRecordSub();
            crSub.CourseRecordList = new List<vCourseRecordInfo>();
            foreach(CourseRecord courseRecord in lsCourseRecord)
            {
                crInfo =new vCourseRecordInfo
                {
                    ID= courseRecord.ID,
                    AnnualID= courseRecord.AnnualID,
                    ClassAdjustID= courseRecord.ClassAdjustID,
                    ComputerID= courseRecord.ComputerID,
                    ClassRoomID= courseRecord.ClassRoomID,
                    CourseIndex= courseRecord.CourseIndex,
                    CStatus= courseRecord.CStatus,
                    EffectiveHours= courseRecord.EffectiveHours,
                    EmployeeID= courseRecord.EmployeeID,
                    LoginTime= courseRecord.LoginTime,
                    LogoutTime= courseRecord.LogoutTime,
                    PublicCourseID= courseRecord.PublicCourseID,
                    SchoolID= courseRecord.SchoolID,
                    UseDate= courseRecord.UseDate,
                    WeekIndex= courseRecord.WeekIndex,
                    SubmitDate= courseRecord.SubmitDate,
                    Category= courseRecord.Category,
                    RecordList=new List<vCourseRecordImg>()
                    
                };
                courseRecord.RecordList.ForEach(t1 => {
                    crInfo.RecordList.Add(new vCourseRecordImg
                    {
                        ID=t1.ID,
                        CourseRecordID=t1.CourseRecordID,
                        FileName=t1.FileName,
                        DeflateImage=t1.Imageurl,
                        Remark=t1.Remark,
                        ScreenTime=t1.ScreenTime,
                        Category=t1.Category
                    });
                });
                crSub.CourseRecordList.Add(crInfo);
            }
            return crSub;
        }

        /// <summary>
        /// 上课记录新增（异步模式）,返回批量结果
        /// </summary>
        /// <param name="lsCourseRecord">上课记录实体泛型</param>
        public DataTable BatchAddRecordsAsync_Cur(List<CourseRecord> lsCourseRecord)
        {
            DataTable dt = new DataTable();
            try
            {
                vBatchCourseRecord courseRecord = new vBatchCourseRecord
                {
                    AddList = lsCourseRecord
                };
                string vals = CommonMethod.Obj2Json(courseRecord);
                string strRes = _MainClient.PostResponseJson("CourseRecord/BatchAddRecordsAsync_Cur2", vals);
                DataSet ds = CommonMethod.Json2Ds(strRes);
                if (ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    if (Convert.ToBoolean(ds.Tables[0].Rows[0]["IsSuccess"]))
                    {
                        dt = ds.Tables[1];
                    }
                    else
                    {
                        CommonMethod.WriteLogErr(strRes);
                    }
                }
                else
                {
                    CommonMethod.WriteLogErr(strRes);
                }
            }
            catch
            {

            }
            return dt;
        }

        /// <summary>
        /// 根据学校获取时间段
        /// </summary>
        public DataTable GetSchoolPeriod(string schoolID)
        {
            DataTable dt = new DataTable();
            try
            {
                IDictionary<string, string> param = new Dictionary<string, string>();
                param.Add("SchoolID", schoolID);
                string result = _MainClient.HttpPost("CourseRecord/GetPeriodIndex", param);
                DataSet ds = CommonMethod.Json2Ds(result);
                if (ds != null && ds.Tables.Count == 1)
                {
                    dt = ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// 终端上课记录上传数量
        /// </summary>
        /// <param name="termID"></param>
        /// <returns></returns>
        public bool AddTerminalRecordCnt(string termID,int count)
        {
            try
            {
                IDictionary<string, string> param = new Dictionary<string, string>();
                param.Add("terminalID", termID);
                param.Add("courseRecordCnt",count.ToString());
                string result = _MainClient.HttpPost("CourseRecord/AddTerminalRecordCnt", param);
                BaseResult baseResult = JsonExtension.FromJSON<BaseResult>(result);
                if (baseResult!=null&&baseResult.IsSuccess)
                {
                    return true;
                }
                else
                {
                    CommonMethod.WriteLogErr(result);
                }

            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return false;
        }
    }
}
