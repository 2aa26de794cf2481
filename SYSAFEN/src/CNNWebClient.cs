/*
 * A WebClient that gives up: each request times out after Timeout, and DownloadFileWithTimeout
 * throws a TimeoutException (and stops the transfer) when the whole download takes longer than
 * that. UpgradeManager downloads the upgrade package with it.
 */
using System;
using System.Net;
using System.Threading.Tasks;

namespace SYSAFEN
{
    public class CNNWebClient : WebClient
    {
        /// <summary>Timeout of a request and of a whole download, in milliseconds (default 10 minutes).</summary>
        public int Timeout { get; set; } = 10 * 60 * 1000;

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            request.Timeout = Timeout;
            HttpWebRequest http = request as HttpWebRequest;
            if (http != null)
                http.ReadWriteTimeout = Timeout;
            return request;
        }

        /// <summary>Downloads address into fileName; progress (may be null) hears how far it is.</summary>
        public void DownloadFileWithTimeout(Uri address, string fileName, DownloadProgressChangedEventHandler progress)
        {
            if (progress != null)
                DownloadProgressChanged += progress;
            try
            {
                Task task = DownloadFileTaskAsync(address, fileName);
                if (!task.Wait(Timeout))
                {
                    CancelAsync();
                    throw new TimeoutException("下载超时：" + address);
                }
            }
            catch (AggregateException ex)
            {
                throw ex.InnerException;
            }
            finally
            {
                if (progress != null)
                    DownloadProgressChanged -= progress;
            }
        }
    }
}
