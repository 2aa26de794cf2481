/*
 * Follows today's lesson schedule once a minute and raises an event whenever the terminal moves
 * between waiting for the first lesson, being in class, a break and the end of lessons. Start
 * creates the timer and runs one tick at once; each tick calls TimeElapsed, which updates
 * _classTime and _classStatus, and then raises Elapsed. TimeElapsed returns early while the stored
 * state still holds. Otherwise it raises Load once per day, reports the slot being left as over
 * and asks GetCourseIndexInfo for the next slot in LsClassTime. System.Timers.Timer ticks run on
 * thread-pool threads, so the handlers do too.
 */
using System;
using System.Collections.Generic;
using VelnoRo;

namespace SYSAFEN
{
    /// <summary>
    /// 课程倒计时器
    /// </summary>
    public class LessonChangeTimer
    {

        /// <summary>
        /// 课程倒计时器
        /// </summary>
        private System.Timers.Timer _LessonTimer;
        /// <summary>
        /// 课程信息
        /// </summary>
        private CourseIndexInfo _classTime;

        /// <summary>
        /// 课时状态
        /// </summary>
        private VelnoRo.Model.ClassNodeStatus _classStatus;

        /// <summary>
        /// Today's schedule, read on every tick; Refresh and the setter swap the whole list, and a
        /// Load handler can do so in time for that same tick's lookup.
        /// </summary>
        private List<VelnoRo.Model.ClassTime> _lsClassTime = null;
        public List<VelnoRo.Model.ClassTime> LsClassTime
        {
            get { return _lsClassTime; }
            set { _lsClassTime = value; }
        }

        /// <summary>
        /// Number of the current or upcoming lesson, or 0 before the first tick and after the last
        /// lesson has ended.
        /// </summary>
        public int CourseIndex
        {
            get
            {
                if (_classTime != null)
                {
                    return _classTime.CourseIndex;
                }
                return 0;
            }
        }

        /// <summary>
        /// The public setter lets callers force a state. This class never assigns 下课 itself, so
        /// the 下课 check in TimeElapsed matters only after such a set.
        /// </summary>
        public VelnoRo.Model.ClassNodeStatus ClassStatus
        {
            get { return _classStatus; }
            set { _classStatus = value; }
        }


        /// <summary>
        /// 第一节课上课前触发的事件
        /// </summary>
        public event BeforeClassHandler BeforeClassChanged;

        /// <summary>
        /// 上课时触发的事件
        /// </summary>
        public event InClassHandler InClassChanged;

        /// <summary>
        /// 中间的课间时触发的事件
        /// </summary>
        public event BreakHandler BreakChanged;

        /// <summary>
        /// 下课时后触发的事件
        /// </summary>
        public event ClassOverHandler ClassOverChanged;

        /// <summary>
        /// 倒计时器的载入
        /// </summary>
        public event LoadHandler Load;

        /// <summary>
        /// Date of the last Load; MinValue makes the first tick count as a new day, so Load always
        /// fires on it.
        /// </summary>
        public DateTime _loadDateTime = DateTime.MinValue;

        public event ElapsedHandler Elapsed;


        /// <summary>
        /// 课程倒计时器的初始化
        /// </summary>
        public LessonChangeTimer()
        {
            LsClassTime = new List<VelnoRo.Model.ClassTime>();
        }

        /// <summary>
        /// 加载数据源
        /// </summary>
        /// <param name="lsClassTime"></param>
        public void Refresh(List<VelnoRo.Model.ClassTime> lsClassTime)
        {
            LsClassTime = lsClassTime;
        }

        /// <summary>
        /// 课程倒计时器触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClassTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Elapsed is raised only when a handler is attached.
            TimeElapsed();
            //上下课触发事件
            if (Elapsed != null)
            {
                Elapsed(sender, e);
            }
        }


        /// <summary>
        /// 启动事件
        /// </summary>
        public void Start()
        {
            _LessonTimer = new System.Timers.Timer();
            // 60000 ms, so a state change is noticed up to one minute late.
            _LessonTimer.Interval = 60000;
            _LessonTimer.Elapsed += ClassTimer_Elapsed;
            _LessonTimer.Enabled = true;
            // Runs synchronously on the caller's thread, so the first events and Load fire before
            // Start returns, and Elapsed receives a null sender and null args on this call.
            ClassTimer_Elapsed(null, null);
        }

        /// <summary>
        /// 关闭事件
        /// </summary>
        public void Stop()
        {
            // Does nothing when the timer was never started or is already stopped; the handler is
            // detached before Close.
            if (_LessonTimer != null)
            {
                _LessonTimer.Enabled = false;
                _LessonTimer.Elapsed -= ClassTimer_Elapsed;
                _LessonTimer.Close();
                _LessonTimer = null;
            }
        }


        /// <summary>
        /// 课程倒计时器触发之后，进行课时信息计算
        /// </summary>
        private void TimeElapsed()
        {
            DateTime dtCurrent = DateConvert.CurrentTime;
            CourseChangeEventArgs e = null;

            CourseIndexInfo beforeClassTime = _classTime;

            // The early returns apply only while a lesson slot is held; without one, every tick
            // falls through to a full recalculation.
            if (beforeClassTime != null && beforeClassTime.CourseIndex > 0)
            {
                // Waiting for the first lesson or in a break, with that lesson not yet started:
                // nothing to report.
                if (_classStatus == VelnoRo.Model.ClassNodeStatus.课前 && beforeClassTime.StartDate > dtCurrent)
                {
                    return;
                }

                if (_classStatus == VelnoRo.Model.ClassNodeStatus.课间休息 && beforeClassTime.StartDate > dtCurrent)
                {
                    return;
                }

                // 下课 lasts until the date changes.
                if (_classStatus == VelnoRo.Model.ClassNodeStatus.下课 && DateConvert.ShortDate(beforeClassTime.StartDate) == DateConvert.ShortDate(dtCurrent))
                {
                    return;
                }

                if (_classStatus == VelnoRo.Model.ClassNodeStatus.上课 && beforeClassTime.StartDate <= dtCurrent && beforeClassTime.EndDate >= dtCurrent)
                {
                    //正常上课中

                    return;
                }

                // A lesson that was waited for has begun, so the state switches to 上课 and
                // InClassChanged fires with no ClassOverChanged before it. For example, at 07:30
                // lesson 1 (08:00–08:45) was stored as 课前, and the 08:00 tick lands here.
                if (_classStatus == VelnoRo.Model.ClassNodeStatus.课前 || _classStatus == VelnoRo.Model.ClassNodeStatus.课间休息)
                {
                    if (beforeClassTime.StartDate <= dtCurrent && beforeClassTime.EndDate >= dtCurrent)
                    {
                        _classStatus = VelnoRo.Model.ClassNodeStatus.上课;

                        e = new CourseChangeEventArgs();
                        e.CourseIndex = beforeClassTime.CourseIndex;
                        e.ClassStatus = _classStatus;
                        if (InClassChanged != null)
                        {
                            InClassChanged.Invoke(e);
                        }
                        return;
                    }
                }
            }

            //判断是否要刷新数据
            bool isLoad = (DateConvert.ShortDate(_loadDateTime) != DateConvert.ShortDate(dtCurrent));
            // Reaching here means the held lesson has ended, its whole window passed between
            // ticks, or no slot is held. Load fires synchronously first so its handler can reload
            // the schedule before the lookup below. It is raised only when a handler is attached.
            if (isLoad)
            {

                //记录当前时间
                _loadDateTime = DateConvert.CurrentTime;
                if (Load != null)
                {
                    Load.Invoke();
                }

            }

            // The slot being left is always reported as over, even a break or wait whose lesson
            // never raised InClassChanged.
            if (beforeClassTime != null && beforeClassTime.CourseIndex > 0)
            {
                //此时下课
                e = new CourseChangeEventArgs();
                e.CourseIndex = beforeClassTime.CourseIndex;
                e.ClassStatus = VelnoRo.Model.ClassNodeStatus.下课;
                if (ClassOverChanged != null)
                {
                    ClassOverChanged.Invoke(e);
                }
            }
            // Trace with lesson 1 at 08:00–08:45 and lesson 2 at 08:55–09:40: at 08:46 lesson 1 is
            // reported over above. Lesson 2 is then found not yet started, and since its number is
            // not 1 it becomes 课间休息 with BreakChanged.
            _classTime = GetCourseIndexInfo(dtCurrent);
            if (_classTime != null)
            {
                // Category 0 means the current time lies inside the found lesson. Category 1 means
                // the lesson lies ahead; only lesson number 1 then counts as waiting for the day,
                // and any other as a break before it.
                if (_classTime.Category == 0)
                {
                    //进行上课中
                    _classStatus = VelnoRo.Model.ClassNodeStatus.上课;
                    e = new CourseChangeEventArgs();
                    e.CourseIndex = _classTime.CourseIndex;
                    e.ClassStatus = _classStatus;
                    if (InClassChanged != null)
                    {
                        InClassChanged.Invoke(e);
                    }
                }
                else if (_classTime.CourseIndex == 1)
                {
                    //等待第一节课上课
                    _classStatus = VelnoRo.Model.ClassNodeStatus.课前;
                    e = new CourseChangeEventArgs();
                    e.CourseIndex = _classTime.CourseIndex;
                    e.ClassStatus = _classStatus;
                    if (BeforeClassChanged != null)
                    {
                        BeforeClassChanged.Invoke(e);
                    }
                }
                else
                {
                    //进行课间休息
                    _classStatus = VelnoRo.Model.ClassNodeStatus.课间休息;
                    e = new CourseChangeEventArgs();
                    e.CourseIndex = _classTime.CourseIndex;
                    e.ClassStatus = _classStatus;
                    if (BreakChanged != null)
                    {
                        BreakChanged.Invoke(e);
                    }
                }
            }
            else
            {
                //起到下课时后的切换
                if (isLoad)
                {
                    // With no lesson left, the index-0 over notice goes out only on the day's Load
                    // tick, so starting after the last lesson still reports the end while later
                    // ticks stay silent.
                    e = new CourseChangeEventArgs();
                    e.CourseIndex = 0;
                    e.ClassStatus = VelnoRo.Model.ClassNodeStatus.下课;
                    if (ClassOverChanged != null)
                    {
                        ClassOverChanged.Invoke(e);
                    }
                }
            }
        }

        /// <summary>
        /// 获取课程信息
        /// </summary>
        /// <param name="dtCurrent"></param>
        /// <returns></returns>
        private CourseIndexInfo GetCourseIndexInfo(DateTime dtCurrent)
        {
            // Returns the first entry, in list order, whose window holds dtCurrent (Category 0) or
            // which starts later (Category 1). It returns null when the list is empty or every
            // valid lesson has ended, so the list order decides the result.
            CourseIndexInfo info = null;

            string sDate = DateConvert.ShortDate(dtCurrent);

            DateTime dtStart = new DateTime();
            DateTime dtEnd = new DateTime();

            foreach (var item in LsClassTime)
            {
                if (string.IsNullOrEmpty(item.StartTime))
                {
                    CommonMethod.WriteLogErr("学校第[" + item.CourseIndex + "]节,上课时间有误[值不能为空]");
                    continue;
                }
                if (string.IsNullOrEmpty(item.OverTime))
                {
                    CommonMethod.WriteLogErr("学校第[" + item.CourseIndex + "]节,下课时间有误[值不能为空]");
                    continue;
                }

                // Each time text is joined to today's short date, so a lesson cannot cross
                // midnight; entries with missing or unparsable times are logged and skipped.
                if (!DateTime.TryParse(sDate + " " + item.StartTime, out dtStart))
                {
                    CommonMethod.WriteLogErr("学校第[" + item.CourseIndex + "]节,上课时间有误[" + item.StartTime + "]");
                    continue;
                }

                if (!DateTime.TryParse(sDate + " " + item.OverTime, out dtEnd))
                {
                    CommonMethod.WriteLogErr("学校第[" + item.CourseIndex + "]节,下课时间有误[" + item.OverTime + "]");
                    continue;
                }

                // Both bounds are inclusive. At 08:50, with the lessons above, lesson 1 fails both
                // tests and lesson 2 (08:55) is returned as Category 1.
                if (dtStart <= dtCurrent && dtEnd >= dtCurrent)
                {
                    info = new CourseIndexInfo();
                    info.CourseIndex = Convert.ToInt32(item.CourseIndex);
                    info.Category = 0;
                    info.StartDate = Convert.ToDateTime(sDate + " " + item.StartTime);
                    info.EndDate = Convert.ToDateTime(sDate + " " + item.OverTime);
                    break;
                }
                if (dtStart > dtCurrent)
                {
                    info = new CourseIndexInfo();
                    info.CourseIndex = Convert.ToInt32(item.CourseIndex);
                    info.Category = 1;
                    info.StartDate = Convert.ToDateTime(sDate + " " + item.StartTime);
                    info.EndDate = Convert.ToDateTime(sDate + " " + item.OverTime);
                    break;
                }
            }
            return info;
        }

        /// <summary>
        /// 第一节课上课前触发的课程信息
        /// </summary>
        /// <param name="e"></param>
        public delegate void BeforeClassHandler(CourseChangeEventArgs e);
        /// <summary>
        /// 上课时触发课中中的课程信息
        /// </summary>
        /// <param name="e"></param>
        public delegate void InClassHandler(CourseChangeEventArgs e);
        /// <summary>
        /// 中间的课间时触发的事件
        /// </summary>
        /// <param name="e"></param>
        public delegate void BreakHandler(CourseChangeEventArgs e);
        /// <summary>
        /// 下课时后触发的事件
        /// </summary>
        /// <param name="e"></param>
        public delegate void ClassOverHandler(CourseChangeEventArgs e);
        /// <summary>
        /// 倒计时器的载入
        /// </summary>
        public delegate void LoadHandler();

        /// <summary>
        /// 倒计时器每次触发时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void ElapsedHandler(object sender, System.Timers.ElapsedEventArgs e);
    }


}
