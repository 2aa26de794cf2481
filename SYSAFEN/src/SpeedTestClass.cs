/*
 * Measures download bandwidth for one instruction and reports the result through the Completed
 * event. Start loads test addresses from the local database, keeping the built-in one if none are
 * found, and runs the measurement on a new thread. Each download's size and duration give one
 * speed sample in kilobytes per second. Five samples are averaged and reported as success; running
 * out of addresses first is reported as a failure.
 */
using SYSAFEN;
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace SYSAFEN
{
    public class TestSpeedClass
    {
        #region 变量
        /// <summary>
        /// 指令ID;
        /// </summary>
        private string instructionId = string.Empty;

        /// <summary>
        /// 测速ID
        /// </summary>
        private string speedTestID = string.Empty;
        
        /// <summary>
        /// 下载速度 集合
        /// </summary>
        private List<double> DownLoadSpeed = new List<double>();

        /// <summary>
        /// Each entry holds a {0} placeholder that SpeedDownLoad fills with a random number, so
        /// every request has a different query string.
        /// </summary>
        private string[] Urls = new string[]
        {
            "http://speedtest.example/garbage.php?r={0}&ckSize=1"
        };

        /// <summary>
        /// Index of the address in use. It moves on only when a download throws or returns an
        /// empty body, so a working
        /// address supplies all five samples.
        /// </summary>
        private int Array_Index = 0;

        #endregion

        #region 方法
        //构造方法
        public TestSpeedClass(string id, string speedID)
        {
            instructionId = id;
            speedTestID = speedID;
        }


        /// <summary>
        /// 开始测速
        /// </summary>
        public void Start()
        {
            // An empty result, which includes a database error, keeps the built-in address.
            List<string> arr = GetSpeedUrl();
            if (arr.Count > 0)
            {
                Urls = arr.ToArray();
            }
            // Completed is raised on this worker thread, not on the caller's thread.
            Thread t = new Thread(_fn) { Name = "waiting" };
            t.Start();
        }

        public List<string> GetSpeedUrl()
        {
            VelnoRo.LocalDB.IServices.ISpeedTestUrlService _service = new VelnoRo.LocalDB.Services.SpeedTestUrlService();
            SQLiteHelper helper = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection DBConnection = helper.GetSQLiteConnection();
            try
            {
                DBConnection.Open();
                // The list is returned before finally runs, and finally still closes the
                // connection.
                return _service.GetUrl(helper, DBConnection);
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("获取软件名单：" + ex.Message);
            }
            finally
            {
                DBConnection.Close();
                DBConnection = null;
            }
            return new List<string>();
        }
        /// <summary>
        /// 线程可以执行的函数,必须这么来定义
        /// </summary>
        private void _fn()
        {
            // Keeps downloading by calling itself until five samples exist or every address has
            // failed. The index check before each recursive call keeps Array_Index inside Urls.
            SpeedDownLoad(Urls[Array_Index]);
            if (DownLoadSpeed.Count < 5 && Array_Index < Urls.Length)
            {
                _fn();
            }
            else
            if (DownLoadSpeed.Count == 5)
            {
                //计算平均速度
                double result = DownLoadSpeed.Sum(s => s) / DownLoadSpeed.Count;
                // The five samples are averaged, e.g. 100, 120, 110, 90 and 80 give 500 / 5 = 100,
                // and the result is logged and reported with at most two decimals.
                CommonMethod.WriteExecLog("测速成功,结果：" + result.ToString("0.##"));

                TestSpeedClassCompletedEventArgs args = new TestSpeedClassCompletedEventArgs();
                // Only download speed is measured, so upload is always reported as 0. Status 0
                // marks success.
                args.UploadSpeed = 0;
                args.DownloadSpeed = Convert.ToDecimal(result.ToString("0.##"));
                args.ID = instructionId;
                args.Status = 0;
                args.SpeedTestID = speedTestID;

                Completed?.Invoke(args);
            }
            else
            {
                // Reached when every address failed before five samples were taken. Status 1 marks
                // the failure, and the samples collected so far are logged.
                CommonMethod.WriteExecLog("测速异常,结果：" + string.Join(",", DownLoadSpeed));
                TestSpeedClassCompletedEventArgs args = new TestSpeedClassCompletedEventArgs();
                args.ID = instructionId;
                args.SpeedTestID = speedTestID;
                args.Status = 1;
                args.Message = "请求异常";
                args.SpeedTestID = speedTestID;
                Completed?.Invoke(args);
            }
        }
        /// <summary>
        /// 速度测试位置
        /// </summary>
        private void SpeedDownLoad(string url)
        {
            System.Threading.Thread.Sleep(1);
            long len = 0;
            //记时器,记录一次下载的时间
            System.Diagnostics.Stopwatch st = new System.Diagnostics.Stopwatch();
            try
            {
                // Fills {0} with a value in the range [0, 1).
                url = string.Format(url, new Random().NextDouble());
                
                using (var hClient = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler()))
                {
                    // A download that takes longer than 10 seconds throws, which moves the test to
                    // the next address.
                    hClient.Timeout = new TimeSpan(0, 0, 10);
                    hClient.DefaultRequestHeaders.Add("user-agent", "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/36.0.1985.143 Safari/537.36");

                    //指令 返回请求到的长度
                    st.Start();
                    // Only the request and the body read are timed, and the body length in bytes
                    // is the sample size. Blocking on Result makes the download synchronous on
                    // this thread.
                    var response = hClient.GetAsync(new Uri(url)).Result;
                    response.EnsureSuccessStatusCode();
                    len = response.Content.ReadAsByteArrayAsync().Result.Length;
                    st.Stop();
                    if (len == 0)
                    {
                        Array_Index++;
                    }
                }
            }
            catch (Exception ex)
            {
                //跳出下一个URL测试
                Array_Index++;
                CommonMethod.WriteLogErr(ex.Message);
            }

            // A zero-length or failed download adds no sample.
            if (len > 0)
            {
                double seconds = ((double)st.ElapsedMilliseconds / 1000);
                // Bytes divided by 1024 give kilobytes, which are divided by elapsed seconds. For
                // example, 2,048,000 bytes in 2000 ms give 2000 KB / 2 s = 1000.
                double v = Math.Round(((double)len / 1024) / seconds, 2, MidpointRounding.AwayFromZero);
                DownLoadSpeed.Add(v);
            }
        }

        #endregion

        #region 事件
        public delegate void CompletedHandler(TestSpeedClassCompletedEventArgs args);
        public event CompletedHandler Completed;
        #endregion

    }



    #region 订阅我发布的事件
    /// <summary>
    /// Result passed to Completed subscribers. Status is 0 on success and 1 on failure, and Message
    /// is set only on failure.
    /// </summary>
    public class TestSpeedClassCompletedEventArgs : EventArgs
    {
        private string _id;

        /// <summary>
        /// 对应于指令下发中队指令编号
        /// </summary>
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }


        private string _speedTestID;

        /// <summary>
        /// 带宽测速ID
        /// </summary>
        public string SpeedTestID
        {
            get { return _speedTestID; }
            set { _speedTestID = value; }
        }

        private int status;

        /// <summary>
        /// 当前终端的请求状态
        /// </summary>
        public int Status
        {
            get { return status; }
            set { status = value; }
        }

        private decimal _uploadSpeed;

        /// <summary>
        /// 上传速度：长度为三整四小数
        /// </summary>
        public decimal UploadSpeed
        {
            get { return _uploadSpeed; }
            set { _uploadSpeed = value; }
        }

        private decimal _downloadSpeed;

        /// <summary>
        /// 下载速度：长度为三整四小数
        /// </summary>
        public decimal DownloadSpeed
        {
            get { return _downloadSpeed; }
            set { _downloadSpeed = value; }
        }


        private string _message;

        /// <summary>
        /// 错误原因
        /// </summary>
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

    }
    #endregion
}
