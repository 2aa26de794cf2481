/*
 * Starts the application: it checks connectivity, queues an upgrade check with that result, and
 * only when connected pulls terminal and school data from the server. Several syncs run in order
 * on the calling thread, while the rest are handed to the thread pool and may still be running
 * after Run returns. CommonAttribute.IsSyncData is set only around the in-order part.
 * SyncServerTime swaps in a new SystemTimer when the server clock and DateConvert.CurrentTime
 * differ by more than five minutes.
 */
using SYSAFEN.Times;
using VelnoRo;
using VelnoRo.Model;
using VelnoRo.ServerDB;
using System;
using System.Threading;

namespace SYSAFEN.Business
{
    public class ApplicationInit
    {
        /// <summary>
        /// Holds the timer started by SyncServerTime; it is stopped before being replaced, so one
        /// instance runs at most one timer.
        /// </summary>
        SystemTimer systempTimer;
        public void Run()
        {
            bool isConn=new MainHttpClient().IsConn();
            //异步线程中检查软件更新
            ThreadPool.QueueUserWorkItem(new UpgradeManager().CheckUpgrade, isConn);

            if(!isConn)
                return; 

         
            SyncData syncData = new SyncData();
            //终端拓展信息
            string termId = CurrentTerminalInfo.TerminalInfoID;
            TerminalInfoExtend tei = syncData.GetTerminalInfoExtend(termId);
            if (tei != null)
                CurrentTerminalInfo.SetTerminalInfoExtend(tei);
            else
                CommonMethod.WriteExecLog("Server TerminalInfoExtend no update");
           
            // The flag covers only the calls that run in order; the work queued on the pool below
            // can outlast the reset.
            CommonAttribute.IsSyncData = true;
            CommonMethod.WriteExecLog("start sync");

            syncData.GetSystemParam();
            syncData.GetClassTime();
            syncData.GetClassCourse();
            syncData.GetProcessList();
            string schoolId = CurrentTerminalInfo.SchoolID;
            syncData.SyncCustomMenu(schoolId);
            ThreadPool.QueueUserWorkItem(syncData.GetSchoolAdmin, schoolId);
            ThreadPool.QueueUserWorkItem(syncData.GetSchoolCourse, schoolId);
            ThreadPool.QueueUserWorkItem(SyncServerTime);
            ThreadPool.QueueUserWorkItem(syncData.UpLoadData);
            ThreadPool.QueueUserWorkItem(syncData.GetSpeedTestUrl);
            CommonMethod.WriteExecLog("end sync");
            CommonAttribute.IsSyncData = false;
        }
         private void SyncServerTime(object param)
        {
            try
            {
                DateTime serverTime = new BasicService(null).GetServerDateTime();
                // DateTime.MinValue is treated as no usable server time, and the local clock is
                // left alone.
                if (serverTime > DateTime.MinValue)
                {
                    TimeSpan ts = serverTime - DateConvert.CurrentTime;
                    double l = Math.Abs(ts.TotalMinutes);
                    // Abs ignores direction: server 10:07 and local 10:00 give 7 > 5, so the
                    // server time is used; 10:03 gives 3, so nothing changes.
                    if (l > 5)
                    {
                        DateConvert.IsEnableSysTimer = true;
                        DateConvert.SysDate = serverTime;
                        if(systempTimer!=null)
                            systempTimer.Stop();
                        systempTimer = new SystemTimer();
                        systempTimer.Start();
                    }
                   
                }
            }
            catch (Exception ex)
            {
                // Runs on a pool thread, so failures are only logged and never reach Run.
                CommonMethod.WriteLogErr(ex.Message);
            }
        }
    }

}
