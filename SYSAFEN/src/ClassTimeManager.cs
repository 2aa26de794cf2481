/*
 * Reads the school's class-time table from SQLite and relates a moment to it. GetCourseIndexInfo
 * walks the periods to find the one in progress or the next to start. GetClassNodeStatus turns
 * that CourseIndexInfo into a ClassNodeStatus by comparing its start and end with the same moment.
 * Each query method opens its own connection and closes it in finally.
 */
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.Model;
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace SYSAFEN
{
    public class ClassTimeManager
    {
        /// <summary>
        /// 获取下课时间段列表
        /// 1、目前只区分上午和下午段
        /// </summary>
        /// <returns></returns>
        public List<ClassTime> GetClassTimeList()
        {
            List<ClassTime> classTimeList = new List<ClassTime>();
            SQLiteHelper sqliteHelper = new SQLiteHelper();
            SQLiteConnection conn = sqliteHelper.GetSQLiteConnection();
            IClassTimeService classTimeService = new ClassTimeService();
            ParamSetService paramSetService = new ParamSetService();

            try
            {
                conn.Open();
                classTimeList = classTimeService.GetClassTimeList(sqliteHelper, conn);
            }
            catch (Exception err)
            {
                // Errors are logged and the empty list created above is returned.
                CommonMethod.WriteLogErr(err.Message);
            }
            finally
            {
                conn.Close();
            }
            return classTimeList;
        }

        /// <summary>
        /// 获取当前课程信息
        /// </summary>
        /// <param name="useDateTime"></param>
        /// <returns></returns>
        public CourseIndexInfo GetCourseIndexInfo(DateTime useDateTime)
        {
            DateTime dtBegin = new DateTime();
            DateTime dtEnd = new DateTime();
            // Short date of useDateTime. It is joined with each period's start or end text, such
            // as 08:00, to make full timestamps on that day.
            string useTime = DateConvert.ShortDate(useDateTime);
            CourseIndexInfo CourseIndexInfo = new CourseIndexInfo();
            List<ClassTime> classTimeList = new List<ClassTime>();
            SQLiteHelper sqliteHelper = new SQLiteHelper();
            SQLiteConnection conn = sqliteHelper.GetSQLiteConnection();
            IClassTimeService classTimeService = new ClassTimeService();
            try
            {
                conn.Open();
                classTimeList = classTimeService.GetClassTimeList(sqliteHelper, conn);

                // The first row that matches decides, so the result depends on the order in which
                // GetClassTimeList returns rows. Rows with empty or unparsable times are logged
                // and skipped.
                foreach(var time in classTimeList)
                {
                    if (string.IsNullOrEmpty(time.StartTime))
                    {
                        CommonMethod.WriteLogErr($"学校第[{time.CourseIndex.ToString()}]节,上课时间有误[值不能为空]");
                        continue;
                    }
                    if (string.IsNullOrEmpty(time.OverTime))
                    {
                        CommonMethod.WriteLogErr($"学校第[{time.CourseIndex.ToString()}]节,下课时间有误[值不能为空]");
                        continue;
                    }

                    if (!DateTime.TryParse(useTime + " " + time.StartTime, out dtBegin))
                    {
                        CommonMethod.WriteLogErr($"学校第[{time.CourseIndex.ToString()}]节,上课时间有误[{time.StartTime}]");
                        continue;
                    }

                    if (!DateTime.TryParse(useTime + " " + time.OverTime, out dtEnd))
                    {
                        CommonMethod.WriteLogErr($"学校第[{time.CourseIndex.ToString()}]节,下课时间有误[{time.OverTime}]");
                        continue;
                    }

                    // Inclusive on both ends. With periods 08:00–08:45 and 08:55–09:40, at 08:30
                    // period 1 is returned with Category 0. At 08:50 period 1 is passed over, and
                    // period 2 is returned with Category 1 because its start is still ahead.
                    if (dtBegin <= useDateTime && dtEnd >= useDateTime)
                    {
                        CourseIndexInfo = new CourseIndexInfo();
                        CourseIndexInfo.CourseIndex = Convert.ToInt32(time.CourseIndex);
                        CourseIndexInfo.Category = 0;
                        CourseIndexInfo.StartDate = Convert.ToDateTime(useTime + " " + time.StartTime);
                        CourseIndexInfo.EndDate = Convert.ToDateTime(useTime + " " + time.OverTime);
                        break;
                    }
                    else if (dtBegin > useDateTime)
                    {
                        CourseIndexInfo = new CourseIndexInfo();
                        CourseIndexInfo.CourseIndex = Convert.ToInt32(time.CourseIndex);
                        CourseIndexInfo.Category = 1;
                        CourseIndexInfo.StartDate = Convert.ToDateTime(useTime + " " + time.StartTime);
                        CourseIndexInfo.EndDate = Convert.ToDateTime(useTime + " " + time.OverTime);
                        break;
                    }
                }
            }
            catch (Exception err)
            {
                CommonMethod.WriteLogErr(err.Message);
            }
            finally
            {
                conn.Close();
            }
            // When every period has ended or none is valid, the default object is returned:
            // CourseIndex 0 and both dates DateTime.MinValue.
            return CourseIndexInfo;
        }

        /// <summary>
        /// 获取节点状态
        /// </summary>
        /// <param name="indexInfo"></param>
        /// <param name="useDateTime"></param>
        /// <returns></returns>
        public ClassNodeStatus GetClassNodeStatus(CourseIndexInfo indexInfo, DateTime useDateTime)
        {
            if (indexInfo != null)
            {
                // A default object falls through to 下课, because its MinValue start is not
                // in the future and its MinValue end is already past. A future start yields
                // 课前 when CourseIndex is 0 and 课间休息 when it is positive.
                if (indexInfo.StartDate <= useDateTime && indexInfo.EndDate >= useDateTime)
                    return ClassNodeStatus.上课;
                else if (indexInfo.StartDate > useDateTime && indexInfo.CourseIndex == 0)
                    return ClassNodeStatus.课前;
                else if (indexInfo.StartDate > useDateTime && indexInfo.CourseIndex > 0)
                    return ClassNodeStatus.课间休息;
                return ClassNodeStatus.下课;
            }
            // A null argument gets the same result as no lesson: 下课.
            return ClassNodeStatus.下课;
        }
    }
}
