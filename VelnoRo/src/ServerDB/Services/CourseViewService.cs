using System;
using System.Collections.Generic;
using System.Data;
using VelnoRo;
using VelnoRo.ServerDB.IServices;
using VelnoRo.Model;

namespace VelnoRo.ServerDB.Services
{
    /// <summary>
    /// 课表Service
    /// </summary>
    public class CourseViewService : ICourseViewService
    {
        private MainHttpClient _MainClient;
        public CourseViewService ( MainHttpClient mainClient )
       {
           if (mainClient == null)
               _MainClient = new MainHttpClient();
           else
               _MainClient = mainClient;
       }

        /// <summary>
        /// 获取上课时间段
        /// </summary>
        /// <param name="paramAnnualID">学年度ID</param>
        /// <returns></returns>
        public System.Data.DataTable GetClassTime(string paramSchoolID,string paramAnnualID)
        {
            System.Data.DataTable classData = new DataTable();
            try
            {
                IDictionary<string, string> param = new Dictionary<string, string>();
                param.Add("SchoolID", paramSchoolID);
                param.Add("AnnualID", paramAnnualID);
                string obj = _MainClient.HttpPost("CourseView/GetCourseIndex", param);
                BaseResultList<vClassTime> baseResult = JsonExtension.FromJSON<BaseResultList<vClassTime>>(obj);
                if (baseResult.IsSuccess)
                {
                    classData.Columns.Add("id", typeof(int));
                    classData.Columns.Add("course_index", typeof(int));
                    classData.Columns.Add("class_time", typeof(string));
                    classData.Columns.Add("over_time", typeof(string));

                    if (baseResult.Data != null && baseResult.Data.Count != 0)
                    {
                        System.Data.DataRow dataRow = null;
                        for (Int32 i = 0; i < baseResult.Data.Count; i++)
                        {
                            dataRow = classData.NewRow();
                            dataRow["id"] = i + 1;
                            dataRow["course_index"] = baseResult.Data[i].CourseIndex;
                            dataRow["class_time"] = baseResult.Data[i].StartTime;
                            dataRow["over_time"] = baseResult.Data[i].EndTime;
                            classData.Rows.Add(dataRow);
                        }
                    }
                }
                else
                {
                    CommonMethod.WriteLogErr(obj.ToString());
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return classData;
        }

        /// <summary>
        /// 获取班级课程表
        /// </summary>
        /// <param name="paramClassID">班级ID</param>
        /// <returns></returns>
        public System.Data.DataTable GetCourseList(string paramSchoolID, string paramAnnualID, string paramClassID, string paramEmployeeID)
        {
            System.Data.DataTable dtbCourse = new System.Data.DataTable();
            try
            {
                IDictionary<string, string> param = new System.Collections.Generic.Dictionary<string, string>();
                param.Add("SchoolID", paramSchoolID);
                param.Add("AnnualID", paramAnnualID);
                param.Add("ClassAdjustID", paramClassID);
                param.Add("EmployeeID", paramEmployeeID);

                string obj = _MainClient.HttpPost("CourseView/GetSYSAFENCourseList", param);
                BaseResultList<vSYSAFENCourse> baseResult = JsonExtension.FromJSON<BaseResultList<vSYSAFENCourse>>(obj);
                if (baseResult.IsSuccess)
                {
                    dtbCourse.Columns.Add("id", typeof(string));
                    dtbCourse.Columns.Add("employee_id", typeof(string));
                    dtbCourse.Columns.Add("employee_name", typeof(string));
                    dtbCourse.Columns.Add("start_week", typeof(int));
                    dtbCourse.Columns.Add("end_week", typeof(int));
                    dtbCourse.Columns.Add("week_index", typeof(int));
                    dtbCourse.Columns.Add("course_index", typeof(int));
                    dtbCourse.Columns.Add("public_course_id", typeof(string));
                    dtbCourse.Columns.Add("course_name", typeof(string));
                    dtbCourse.Columns.Add("class_adjust_id", typeof(string));
                    dtbCourse.Columns.Add("class_name", typeof(string));
                    dtbCourse.Columns.Add("class_room_id", typeof(string));
                    dtbCourse.Columns.Add("class_room_name", typeof(string));
                    dtbCourse.Columns.Add("remark", typeof(string));
                    dtbCourse.Columns.Add("category", typeof(Int32));
                    dtbCourse.Columns.Add("grade_id", typeof(string));
                    dtbCourse.Columns.Add("period_index", typeof(Int32));
                    dtbCourse.Columns.Add("IsChange", typeof(Int32));//是否调课 调课增加状态

                    if (baseResult.Data != null && baseResult.Data.Count != 0)
                    {
                        System.Data.DataRow dataRow = null;
                        foreach (vSYSAFENCourse vcourse in baseResult.Data)
                        {
                            dataRow = dtbCourse.NewRow();
                            dataRow["id"] = System.Guid.NewGuid().ToString();
                            dataRow["employee_id"] = string.IsNullOrEmpty(vcourse.ID)? "": vcourse.ID;
                            dataRow["employee_name"] = string.IsNullOrEmpty(vcourse.Name) ? "" : vcourse.Name;
                            dataRow["start_week"] = vcourse.StartWeek;
                            dataRow["end_week"] = vcourse.EndWeek;
                            dataRow["week_index"] = vcourse.WeekIndex;
                            dataRow["course_index"] = vcourse.CourseIndex;
                            dataRow["public_course_id"] = vcourse.CourseID;
                            dataRow["course_name"] = vcourse.CourseName;
                            dataRow["class_adjust_id"] = vcourse.ClassAdjustID;
                            dataRow["class_name"] = vcourse.ClassName;
                            dataRow["class_room_id"] = string.IsNullOrEmpty(vcourse.ClassRoomID) ? "" : vcourse.ClassRoomID;
                            dataRow["class_room_name"] = string.IsNullOrEmpty(vcourse.ClassRoomName) ? "" : vcourse.ClassRoomName;
                            dataRow["category"] = 0;
                            dataRow["grade_id"] = string.IsNullOrEmpty(vcourse.GradeID) ? "" : vcourse.GradeID;
                            dataRow["period_index"] = !vcourse.period_index.HasValue?1: vcourse.period_index.Value;
                            dataRow["IsChange"] = 0;
                            dtbCourse.Rows.Add(dataRow);
                        }
                    }
                }
                else
                {
                    CommonMethod.WriteLogErr(obj.ToString());
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return dtbCourse;
        }

        /// <summary>
        /// 获取教师列表
        /// </summary>
        /// <param name="paramSchoolID"></param>
        /// <param name="paramAnnualID"></param>
        /// <returns></returns>
        public List<vEmpInstall> GetTeacherListBySchoolID(string paramSchoolID, string paramAnnualID)
        {
            List<vEmpInstall> res = new List<vEmpInstall>();
            try
            {
                IDictionary<string, string> param = new System.Collections.Generic.Dictionary<string, string>();
                param.Add("SchoolID", paramSchoolID);
                param.Add("AnnualID", paramAnnualID);

                string obj = _MainClient.HttpPost("CourseView/GetTeacherListBySchoolID", param);
                if (!string.IsNullOrEmpty(obj))
                {
                    BaseResultList<vEmpInstall> baseResult = JsonExtension.FromJSON<BaseResultList<vEmpInstall>>(obj);

                    if (!baseResult.IsSuccess)
                    {
                        CommonMethod.WriteLogErr(obj.ToString());
                    }
                    res = baseResult.Data != null ? baseResult.Data : new List<vEmpInstall>();
                }
                else
                {
                    res = null;
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("paramSchoolID:" + paramSchoolID + ",paramAnnualID:" + paramAnnualID + ex.Message);
            }
            return res;
        }

        /// <summary>
        /// 获取放假日期
        /// </summary>
        /// <param name="paramSchoolId">学校ID</param>
        /// <param name="paramStartDate">开始时间</param>
        /// <param name="paramEndDate">结束时间</param>
        /// <returns>返回假期</returns>
        public System.Data.DataTable GetSchoolScheduleList(string paramSchoolId, string paramStartDate, string paramEndDate)
        {
            System.Data.DataTable semesterData = new DataTable();
            try
            {
                IDictionary<string, string> param = new Dictionary<string, string>();
                param.Add("SchoolID", paramSchoolId);
                param.Add("StartDate", paramStartDate);
                param.Add("EndDate", paramEndDate);

                string obj = _MainClient.HttpPost("SchoolSchedule/GetSemesterList", param);
                BaseResultList<vSemester> baseResult = JsonExtension.FromJSON<BaseResultList<vSemester>>(obj);

                if (baseResult.IsSuccess)
                {
                    semesterData.Columns.Add("ID", typeof(string));
                    semesterData.Columns.Add("schoolId", typeof(string));
                    semesterData.Columns.Add("gradeId", typeof(string));
                    semesterData.Columns.Add("start", typeof(string));
                    semesterData.Columns.Add("start_half", typeof(Int32));  
                    semesterData.Columns.Add("end", typeof(string));
                    semesterData.Columns.Add("end_half", typeof(Int32));  
                    semesterData.Columns.Add("change_course", typeof(string));
                    semesterData.Columns.Add("change_date", typeof(string));
                    semesterData.Columns.Add("change_half", typeof(Int32));
                    semesterData.Columns.Add("remark", typeof(string));

                    if (baseResult.Data != null && baseResult.Data.Count != 0)
                    {
                        System.Data.DataRow dataRow = null;

                        foreach (vSemester semester in baseResult.Data)
                        {
                            dataRow = semesterData.NewRow();
                            dataRow["ID"] = System.Guid.NewGuid().ToString();
                            dataRow["schoolId"] = string.IsNullOrEmpty(semester.schoolId) ? "" : semester.schoolId;
                            dataRow["gradeId"] = string.IsNullOrEmpty(semester.gradeId) ? "" : semester.gradeId;
                            dataRow["start"] = string.IsNullOrEmpty(semester.start) ? "" : semester.start.Substring(0, 10);
                            dataRow["start_half"] = semester.start_half;
                            dataRow["end"] = string.IsNullOrEmpty(semester.end) ? "" : semester.end.Substring(0, 10);
                            dataRow["end_half"] = semester.end_half;
                            
                            dataRow["change_course"] = semester.change_course;
                            dataRow["change_date"] = string.IsNullOrEmpty(semester.change_date) ? "" : semester.change_date.Substring(0, 10);
                            dataRow["change_half"] = semester.change_half == null ? 0 : semester.change_half;

                            dataRow["remark"] = semester.remark;
                            semesterData.Rows.Add(dataRow);
                        }
                    }
                }
                else
                {
                    CommonMethod.WriteLogErr(obj.ToString());
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("paramSchoolID:" + paramSchoolId + ",paramStartDate:" + paramStartDate + ",paramEndDate:" + paramEndDate + ex.Message);
            }
            return semesterData;
        }

        /// <summary>
        /// 获取学校师生信息
        /// </summary>
        /// <param name="schoolID"></param>
        /// <returns></returns>
        public System.Data.DataTable GetSchoolEmployeeList(string schoolID)
        {
            System.Data.DataTable teacherData = new DataTable();
            try
            {
                IDictionary<string, string> param = new Dictionary<string, string>();
                param.Add("SchoolID", schoolID);

                string obj = _MainClient.HttpPost("CourseView/GetSchoolEmployeeList", param);
                BaseResultList<vEmp> baseResult = JsonExtension.FromJSON<BaseResultList<vEmp>>(obj);
                if (baseResult.IsSuccess)
                {
                    teacherData.Columns.Add("id", typeof(string));
                    teacherData.Columns.Add("name", typeof(string));
                    teacherData.Columns.Add("mobile", typeof(string));

                    if (baseResult.Data != null && baseResult.Data.Count != 0)
                    {
                        System.Data.DataRow dataRow = null;

                        foreach (vEmp teacher in baseResult.Data)
                        {
                            dataRow = teacherData.NewRow();
                            dataRow["id"] = teacher.EmployeeID;
                            dataRow["name"] = string.IsNullOrEmpty(teacher.Name)? "":teacher.Name;
                            dataRow["mobile"] = string.IsNullOrEmpty(teacher.Mobile) ? "" : teacher.Mobile;
                            teacherData.Rows.Add(dataRow);
                        }
                    }
                }
                else
                {
                    CommonMethod.WriteLogErr(obj.ToString());
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }

            return teacherData;
        }

        /// <summary>
        /// 获取班级科目
        /// </summary>
        /// <param name="schoolID"></param>
        /// <returns></returns>
        public System.Data.DataTable GetPublicCourseBySchool(string schoolID)
        {
            System.Data.DataTable dtbCourse = new DataTable();
            try
            {
                IDictionary<string, string> param = new Dictionary<string, string>();
                param.Add("SchoolID", schoolID);

                string obj = _MainClient.HttpPost("PublicCourse/GetPublicCourseBySchool", param);
                BaseResultList<vCourse> baseResult = JsonExtension.FromJSON<BaseResultList<vCourse>>(obj);
                if (baseResult.IsSuccess)
                {
                    dtbCourse.Columns.Add("id", typeof(string));
                    dtbCourse.Columns.Add("course_name", typeof(string));

                    if (baseResult.Data != null && baseResult.Data.Count != 0)
                    {
                        System.Data.DataRow dataRow = null;

                        foreach (vCourse course in baseResult.Data)
                        {
                            dataRow = dtbCourse.NewRow();
                            dataRow["id"] = course.ID;
                            dataRow["course_name"] = string.IsNullOrEmpty(course.CourseName) ? "" : course.CourseName;
                            dtbCourse.Rows.Add(dataRow);
                        }
                    }
                }
                else
                {
                    CommonMethod.WriteLogErr(obj.ToString());
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return dtbCourse;
        }
        /// <summary>
        /// 根据班级学年度获取相应数量的课程数
        /// </summary>
        /// <param name="paramSchoolID"></param>
        /// <param name="paramAnnualID"></param>
        /// <param name="paramClassID"></param>
        /// <param name="paramEmployeeID"></param>
        /// <returns></returns>
        public int GetSchoolCourseCnt(string paramSchoolID, string paramAnnualID, string paramClassID, string paramEmployeeID)
        {
            try
            {
                IDictionary<string, string> param = new System.Collections.Generic.Dictionary<string, string>();
                param.Add("SchoolID", paramSchoolID);
                param.Add("AnnualID", paramAnnualID);
                param.Add("ClassAdjustID", paramClassID);
                param.Add("EmployeeID",paramEmployeeID);

                string obj = _MainClient.HttpPost("CourseView/GetSchoolCourseCnt", param);
                BaseResult baseResult = JsonExtension.FromJSON<BaseResult>(obj);
                if (baseResult != null&& baseResult.IsSuccess&& baseResult.Data!=null)
                {
                    return Convert.ToInt32(baseResult.Data);
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
                CommonMethod.WriteExecLog("SchoolID："+ paramSchoolID+"，AnnualID："+paramAnnualID+"，ClassAdjustID："+paramClassID+"，EmployeeID："+paramEmployeeID);
            }
            return 0;
        }
    }
}
