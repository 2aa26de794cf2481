/*
 * Declares the callback signature: one untyped state object, no result.
 * TimerService calls such a callback every interval on one thread of its own, so calls never
 * overlap; the thread is a foreground thread, so it keeps the process alive until Stop.
 */
using System;
using System.Threading;
using VelnoRo;

namespace BelreLix
{
    public delegate void TimeoutCaller(object userdata);

    public class TimerService
    {
        private readonly TimeoutCaller caller;
        private readonly object userdata;
        private readonly int interval;
        private readonly ManualResetEvent stopped = new ManualResetEvent(false);
        private Thread thread;

        /// <param name="interval">milliseconds between the end of one call and the next</param>
        public TimerService(TimeoutCaller caller, object userdata, int interval)
        {
            this.caller = caller;
            this.userdata = userdata;
            this.interval = interval;
        }

        public void Start()
        {
            stopped.Reset();
            thread = new Thread(Run);
            thread.Name = "TimerService";
            thread.Start();
        }

        /// <summary>
        /// The thread ends after the call in progress, if any.
        /// </summary>
        public void Stop()
        {
            stopped.Set();
        }

        private void Run()
        {
            while (!stopped.WaitOne(interval))
            {
                try
                {
                    caller(userdata);
                }
                catch (Exception ex)
                {
                    CommonMethod.WriteLogErr(ex.Message);
                }
            }
        }
    }
}
