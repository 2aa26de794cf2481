using VelnoRo.Model;
using System;
using System.Collections.Generic;
using System.Data;

namespace VelnoRo.ServerDB.IServices
{
    public interface IMultipurposeService
    {
        /// <summary>
        /// 获取多功能教室课程表
        /// </summary>
        /// <param name="schoolID"></param>
        /// <returns></returns>
        List<ClassCourse> GetCourseListByMutiClassRoom(string schoolID, string annualID, int annualWeek, int weekIndex, string classRoomID, DateTime appointmentDate, int courseIndex);

        /// <summary>
        /// 获取多功能教室排课计划
        /// </summary>
        /// <param name="schoolID"></param>
        /// <param name="annualID"></param>
        /// <param name="roomID"></param>
        DataTable GetMutiRoomClassCourse(string schoolID, string annualID, string roomID);

        /// <summary>
        /// 获取预约列表
        /// </summary>
        /// <param name="roomID"></param>
        DataTable GetApplyList(string roomID);
    }
}
