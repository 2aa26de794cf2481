using VelnoRo.Model;
using System;
using System.Collections.Generic;
using VelnoRo.ServerDB.IServices;

namespace VelnoRo.ServerDB.Services
{
    public class CourseChangeService : VelnoRo.ServerDB.IServices.ICourseChangeService
    {
        private MainHttpClient _MainClient;
        public CourseChangeService(MainHttpClient mainClient)
        {
            if (mainClient == null)
            {
                _MainClient = new MainHttpClient();
            }
            else
            {
                _MainClient = mainClient;
            }

        }
        public string AddCourseChangeRecord(List<CourseChangeRecord> lsCourseChange)
        {
            string result = string.Empty;
            try
            {
                vCourseChange model = null;
                vCourseChangeSub sub = new vCourseChangeSub();
                sub.CourseChangeList = new List<vCourseChange>();
                foreach (var item in lsCourseChange)
                {
                    model = new vCourseChange();
                    model.terminalinfo_id = item.TerminalInfoID;
                    model.before_course_id = item.BeforeCourseID;
                    model.before_employee_id = item.BeforeEmployeeID;
                    model.change_type = item.ChangeType;
                    model.course_id = item.CourseID;
                    model.employee_id = item.EmployeeID;
                    model.create_date = DateConvert.ToDataTimeString(item.CreateDate);
                    sub.CourseChangeList.Add(model);
                }
                string str = CommonMethod.Obj2Json(sub);
                string strResult = _MainClient.PostResponseJson("cc_course_change_record/BatchInsertRecord", str);
                if (strResult.Length > 0)
                {
                    CommonMethod.WriteExecLog("返回结果：" + strResult);
                    BaseResult bResult = strResult.FromJSON<BaseResult>();
                    if (bResult != null && bResult.IsSuccess)
                    {
                        result = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
                result = "";
            }
            return result;
        }
    }
}
