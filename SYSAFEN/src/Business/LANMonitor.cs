/*
 * Provides a UDP question-and-answer exchange on the local network for the school ID and school
 * code. Start runs a background listener on ListenPort. It replies to the exact texts "schoolid"
 * and "schoolcode" with CurrentTerminalInfo values, sent to the asker's IP on RequestPort. The two
 * getSchool…ByLAN methods bind RequestPort, broadcast the request to the local subnet's .255
 * address on ListenPort, and return the first reply. They return an empty string on send failure,
 * timeout or any exception. Both sides encode with Encoding.Default, so peers must share a code
 * page.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using VelnoRo;

namespace SYSAFEN.Business
{
    public class LANMonitor
    {
        /// <summary>
        ///发送超时时间为1秒
        /// </summary>
        static readonly int SendTimeout = 1000;
        /// <summary>
        ///接收超时时间为1秒
        /// </summary>
        static readonly int ReceiveTimeout = 1000;

        /// <summary>
        /// Requesters listen on this port for answers, and the listener in RecvThread answers only
        /// to it.
        /// </summary>
        static readonly int RequestPort = 8092;
        static readonly int ListenPort = 8093;
        public static void Start()
        {
            Thread reciveThread = new Thread(new ThreadStart(RecvThread));
            // As a background thread, the loop does not keep the process alive at shutdown.
            reciveThread.IsBackground = true;
            reciveThread.Start();
        }

        private static void RecvThread()
        {
            UdpClient listener = null;
            try
            {
                // If the port cannot be bound, for example because it is already in use, the
                // method returns and no listener runs.
                listener = new UdpClient(new IPEndPoint(IPAddress.Any, ListenPort));
            }
            catch { return; }
            // With a one-second timeout, an idle Receive throws every second; the empty catch
            // swallows it and the loop waits again.
            listener.Client.ReceiveTimeout = ReceiveTimeout;
            listener.Client.SendTimeout = SendTimeout;
            IPEndPoint remoteEP = null;
            while (true)
            {
                try
                {
                    byte[] bytes = listener.Receive(ref remoteEP);
                    if (bytes != null)
                    {
                        string msg = Encoding.Default.GetString(bytes);
                        CommonMethod.WriteExecLog("收到消息：" + msg);
                        // Only exact text matches are answered; any other datagram is logged and
                        // ignored.
                        if (msg == "schoolid")
                        {
                            string msgToSend = CurrentTerminalInfo.SchoolID;
                            byte[] sendMsg = Encoding.Default.GetBytes(msgToSend);
                            // The reply goes to the sender's address but on RequestPort rather
                            // than its source port, because requesters bind that port to receive.
                            remoteEP.Port = RequestPort;
                            new UdpMsg().Send(remoteEP, sendMsg);
                        }
                        else if (msg == "schoolcode")
                        {
                            string msgToSend = CurrentTerminalInfo.SchoolCode;
                            byte[] sendMsg = Encoding.Default.GetBytes(msgToSend);
                            remoteEP.Port = RequestPort;
                            new UdpMsg().Send(remoteEP, sendMsg);
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }
       
        /// <summary>
        /// 通过局域网发送，接收学校ID
        /// </summary>
        /// <returns>学校ID</returns>
        public static string getSchoolIdByLAN()
        {
            string id = "";
            UdpClient client = null;
            try
            {
                // The socket binds RequestPort before sending so the reply directed there is
                // caught; if the port is busy, the exception yields "".
                client = new UdpClient(RequestPort);
                client.Client.SendTimeout = SendTimeout;
                client.Client.ReceiveTimeout = ReceiveTimeout;
                byte[] msg = Encoding.Default.GetBytes("schoolid");
                string ipaddrMask = CommonMethod.GetAddressIP();
                ipaddrMask = ipaddrMask.Substring(0, ipaddrMask.LastIndexOf(".")+1) + "255";
                
                IPEndPoint serverEP = new IPEndPoint(IPAddress.Parse(ipaddrMask), ListenPort);
                if (new UdpMsg().Send(serverEP, msg) > 0)
                {
                    // Receive then blocks up to ReceiveTimeout; if nothing arrives, it throws, the
                    // exception is caught, and "" is returned.
                    Thread.Sleep(100);
                    IPEndPoint rp = new IPEndPoint(IPAddress.Any, 0);
                    // The first datagram from any sender is taken as the answer.
                    msg = client.Receive(ref rp);
                    if (msg != null)
                    {
                        id = Encoding.Default.GetString(msg);
                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (client != null)
                {
                    // Closing frees RequestPort so a later call can bind it again.
                    client.Close();
                }
            }
            return id;
        }


        /// <summary>
        /// 通过局域网发送，接收学校code
        /// </summary>
        /// <returns>学校code</returns>
        public static string getSchoolCodeByLAN()
        {
            // Follows the same steps as getSchoolIdByLAN but sends "schoolcode"; an empty string
            // means no reply arrived.
            string id = "";
            UdpClient client = null;
            try
            {
                client = new UdpClient(RequestPort);
                client.Client.SendTimeout = SendTimeout;
                client.Client.ReceiveTimeout = ReceiveTimeout;
                byte[] msg = Encoding.Default.GetBytes("schoolcode");
                string ipaddrMask = CommonMethod.GetAddressIP();          
                ipaddrMask = ipaddrMask.Substring(0, ipaddrMask.LastIndexOf(".")+1) + "255";

                IPEndPoint serverEP = new IPEndPoint(IPAddress.Parse(ipaddrMask), ListenPort);
                if (new UdpMsg().Send(serverEP, msg) > 0)
                {
                    Thread.Sleep(100);
                    IPEndPoint rp = new IPEndPoint(IPAddress.Any, 0);
                    msg = client.Receive(ref rp);
                    if (msg != null)
                    {
                        id = Encoding.Default.GetString(msg);
                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
            return id;
        }
    }
}
