using VelnoRo.Model;
using System;
using System.Collections.Generic;
using System.Data;
using VelnoRo.ServerDB.IServices;

namespace VelnoRo.ServerDB.Services
{
    public class MultipurposeService : VelnoRo.ServerDB.IServices.IMultipurposeService
    {
        private MainHttpClient _MainClient;
        public MultipurposeService(MainHttpClient mainClient)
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
        public List<ClassCourse> GetCourseListByMutiClassRoom(string schoolID, string annualID, int annualWeek, int weekIndex, string classRoomID, DateTime appointmentDate, int courseIndex)
        {
            List<ClassCourse> lsResult = new List<ClassCourse>();
            try
            {
                IDictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("school_id", schoolID);
                parameters.Add("annual_id", annualID);
                parameters.Add("annual_week", annualWeek.ToString());
                parameters.Add("week_index", weekIndex.ToString());
                parameters.Add("class_room_id", classRoomID);
                parameters.Add("appointment_date", appointmentDate.ToString("yyyy-MM-dd"));
                parameters.Add("course_index", courseIndex.ToString());
                string strResult = _MainClient.HttpPost("cc_multipurpose_apply/GetCourseListByMutiClassRoom_new", parameters);
                BaseResultList<vMutiClassRoom> result = strResult.FromJSON<BaseResultList<vMutiClassRoom>>();
                if (!result.IsSuccess)
                {
                    CommonMethod.WriteLogErr(result.Message);
                }
                if (result.Data != null)
                {
                    ClassCourse classCourse = null;
                    foreach (var item in result.Data)
                    {
                        classCourse = new ClassCourse();
                        classCourse.ID = Guid.NewGuid().ToString();
                        classCourse.EmployeeID = string.IsNullOrEmpty(item.EmployeeID) ? "" : item.EmployeeID;
                        classCourse.EmployeeName = string.IsNullOrEmpty(item.EmployeeName) ? "" : item.EmployeeName;
                        classCourse.StartWeek = item.StartWeek;
                        classCourse.EndWeek = item.EndWeek;
                        classCourse.WeekIndex = item.WeekIndex;
                        classCourse.CourseIndex = item.CourseIndex;
                        classCourse.PublicCourseID = string.IsNullOrEmpty(item.PublicCourseID) ? "" : item.PublicCourseID;
                        classCourse.CourseName = string.IsNullOrEmpty(item.CourseName) ? "" : item.CourseName;
                        classCourse.ClassAdjustID = string.IsNullOrEmpty(item.ClassAdjustID) ? "" : item.ClassAdjustID;
                        classCourse.ClassName = string.IsNullOrEmpty(item.ClassName) ? "" : item.ClassName;
                        classCourse.ClassRoomID = string.IsNullOrEmpty(item.ClassRoomID) ? "" : item.ClassRoomID;
                        classCourse.ClassRoomName = string.IsNullOrEmpty(item.ClassRoomName) ? "" : item.ClassRoomName;
                        classCourse.Category = 1;
                        classCourse.GradeID = string.IsNullOrEmpty(item.GradeID) ? "" : item.GradeID;
                        classCourse.period_index = !item.period_index.HasValue ? 1 : item.period_index.Value;
                        lsResult.Add(classCourse);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return lsResult;
        }

        /// <summary>
        /// 获取指定多功能教室的全部可预约时间
        /// </summary>
        /// <param name="roomID">多功能教室ID</param>
        /// <returns></returns>
        public DataTable GetMutiRoomClassCourse(string schoolID, string annualID, string roomID)
        {
            DataTable dtResult = new DataTable();
            try
            {
                IDictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("SchoolID", schoolID);
                parameters.Add("AnnualID", annualID);
                parameters.Add("MulitRoomID", roomID);
                string strResult = _MainClient.HttpPost("cc_multipurpose_apply/GetRoomClassCourse_new", parameters);
                BaseResultList<vRoomCourse> result = strResult.FromJSON<BaseResultList<vRoomCourse>>();
                if (!result.IsSuccess)
                {
                    CommonMethod.WriteLogErr(result.Message);
                    return dtResult;
                }
                else
                {
                    dtResult.Columns.Add("id", typeof(string));
                    dtResult.Columns.Add("employee_id", typeof(string));
                    dtResult.Columns.Add("employee_name", typeof(string));
                    dtResult.Columns.Add("start_week", typeof(int));
                    dtResult.Columns.Add("end_week", typeof(int));
                    dtResult.Columns.Add("week_index", typeof(int));
                    dtResult.Columns.Add("course_index", typeof(int));
                    dtResult.Columns.Add("public_course_id", typeof(string));
                    dtResult.Columns.Add("course_name", typeof(string));
                    dtResult.Columns.Add("class_adjust_id", typeof(string));
                    dtResult.Columns.Add("class_name", typeof(string));
                    dtResult.Columns.Add("class_room_id", typeof(string));
                    dtResult.Columns.Add("class_room_name", typeof(string));
                    dtResult.Columns.Add("remark", typeof(string));
                    dtResult.Columns.Add("category", typeof(int));
                    dtResult.Columns.Add("grade_id", typeof(string));
                    dtResult.Columns.Add("period_index", typeof(int));
                    dtResult.Columns.Add("IsChange", typeof(int));
                    if (result.Data != null)
                    {
                        DataRow dr = null;
                        foreach (var item in result.Data)
                        {
                            dr = dtResult.NewRow();
                            dr["id"] = Guid.NewGuid().ToString();
                            dr["employee_id"] = string.IsNullOrEmpty(item.employee_id) ? "" : item.employee_id.ToLower();
                            dr["employee_name"] = string.IsNullOrEmpty(item.employee_name) ? "" : item.employee_name;
                            dr["start_week"] = item.start_week;
                            dr["end_week"] = item.end_week;
                            dr["week_index"] = item.week_index;
                            dr["course_index"] = item.course_index;
                            dr["public_course_id"] = string.IsNullOrEmpty(item.public_course_id) ? "" : item.public_course_id.ToLower();
                            dr["course_name"] = item.course_name;
                            dr["class_adjust_id"] = string.IsNullOrEmpty(item.class_adjust_id) ? "" : item.class_adjust_id.ToLower();
                            dr["class_name"] = item.class_name;
                            dr["class_room_id"] = item.class_room_id;
                            dr["class_room_name"] = string.IsNullOrEmpty(item.class_room_name) ? "" : item.class_room_name;
                            dr["category"] = 0;
                            dr["grade_id"] = string.IsNullOrEmpty(item.gradeid) ? "" : item.gradeid.ToLower();
                            dr["period_index"] = !item.period_index.HasValue ? 1 : item.period_index.Value;
                            dr["IsChange"] = 0;
                            dtResult.Rows.Add(dr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return dtResult;
        }


        /// <summary>
        /// 获取指定多功能教室已经申请通过的预约列表
        /// </summary>
        /// <param name="roomID">教室ID</param>
        /// <returns></returns>
        public DataTable GetApplyList(string roomID)
        {
            DataTable dtResult = new DataTable();
            try
            {
                IDictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("class_room_id", roomID);
                string strResult = _MainClient.HttpPost("cc_multipurpose_apply/GetPurposeApplyList_new", parameters);
                BaseResultList<vPurposeApply> result = strResult.FromJSON<BaseResultList<vPurposeApply>>();
                if (!result.IsSuccess)
                {
                    CommonMethod.WriteLogErr(result.Message);
                    return dtResult;
                }
                else
                {

                    dtResult.Columns.Add("id", typeof(string));
                    dtResult.Columns.Add("employee_id", typeof(string));
                    dtResult.Columns.Add("employee_name", typeof(string));
                    dtResult.Columns.Add("week_index", typeof(int));
                    dtResult.Columns.Add("course_index", typeof(int));
                    dtResult.Columns.Add("public_course_id", typeof(string));
                    dtResult.Columns.Add("course_name", typeof(string));
                    dtResult.Columns.Add("class_adjust_id", typeof(string));
                    dtResult.Columns.Add("class_name", typeof(string));
                    dtResult.Columns.Add("class_room_id", typeof(string));
                    dtResult.Columns.Add("class_room_name", typeof(string));
                    dtResult.Columns.Add("appointment_date", typeof(string));

                    if (result.Data != null)
                    {
                        DataRow dr = null;
                        foreach (var item in result.Data)
                        {
                            dr = dtResult.NewRow();
                            dr["id"] = Guid.NewGuid().ToString();
                            dr["employee_id"] = string.IsNullOrEmpty(item.employee_id) ? "" : item.employee_id;
                            dr["employee_name"] = string.IsNullOrEmpty(item.EmployeeName) ? "" : item.EmployeeName;
                            dr["appointment_date"] = item.appointment_date;
                            dr["week_index"] = (int)Convert.ToDateTime(item.appointment_date).DayOfWeek;
                            dr["course_index"] = item.course_index;
                            dr["public_course_id"] = item.course_id;
                            dr["course_name"] = item.CourseName;
                            dr["class_adjust_id"] = item.class_adjust_id;
                            dr["class_name"] = item.ClassName;
                            dr["class_room_id"] = string.IsNullOrEmpty(item.class_room_id) ? "" : item.class_room_id;
                            dr["class_room_name"] = string.IsNullOrEmpty(item.ClassRoomName) ? "" : item.ClassRoomName;
                            dtResult.Rows.Add(dr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return dtResult;
        }
    }
}
