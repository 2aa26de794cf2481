/*
 * Sends and receives single UDP datagrams with short timeouts. Every public method creates its own
 * UdpClient, connects it to the target, and closes it in finally. Exceptions are logged and turned
 * into a null array or a zero count. sendMsg and receiveMsg log their own errors, so a failure
 * or timeout shows up to the caller only as 0 or null.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace SYSAFEN
{
    public class UdpMsg
    {
        /// <summary>
        /// Timeouts are in milliseconds. A reply that takes longer than ReceiveTimeout makes
        /// receiveMsg return null.
        /// </summary>
        private int SendTimeout = 1000;
        private int ReceiveTimeout = 2000;
        public byte[] SendAndReceiveBytes(IPAddress ip, int port, byte[] bytes)
        {
            byte[] result = null;
            IPEndPoint endpoint = new IPEndPoint(ip, port);
            UdpClient c = new UdpClient();
            try
            {
                c.Client.SendTimeout = SendTimeout;
                c.Client.ReceiveTimeout = ReceiveTimeout;

                c.Connect(endpoint);
                // Waits for a reply only if some bytes were actually sent.
                if (sendMsg(c, bytes) > 0)
                {
                    result = receiveMsg(c, endpoint);
                }
            }
            catch (Exception e)
            {
                VelnoRo.CommonMethod.WriteLogErr(e.Message);
            }
            finally
            {
                c.Close();
            }
            return result;
        }

        public int Send(IPEndPoint endpoint, byte[] bytes)
        {
            int result = 0;

            UdpClient c = new UdpClient();
            try
            {
                c.Client.SendTimeout = SendTimeout;
                c.Client.ReceiveTimeout = ReceiveTimeout;
                c.EnableBroadcast = true;
                c.Connect(endpoint);
                result = sendMsg(c, bytes);
            }
            catch (Exception e)
            {
                VelnoRo.CommonMethod.WriteLogErr(e.Message);
            }
            finally
            {
                c.Close();
            }
            return result;
        }

        /// <summary>
        /// Nothing is sent first. The connected socket accepts datagrams only from ip:port, on a
        /// local port chosen by the system, and the datagram must arrive within the receive
        /// timeout.
        /// </summary>
        public byte[] Receive(IPAddress ip, int port)
        {
            byte[] result = null;
            UdpClient c = new UdpClient();
            try
            {
                c.Client.SendTimeout = SendTimeout;
                c.Client.ReceiveTimeout = ReceiveTimeout;
                c.Connect(new IPEndPoint(ip, port));
                result = receiveMsg(c,new IPEndPoint(IPAddress.Any,0));
            }
            catch (Exception e)
            {
                VelnoRo.CommonMethod.WriteLogErr(e.Message);
            }
            finally
            {
                c.Close();
            }
            return result;
        }

        private int sendMsg(UdpClient c, byte[] bytes)
        {
            int result = 0;
            try
            {
                // Returns the number of bytes sent, or 0 when sending throws.
                result = c.Send(bytes, bytes.Length);
            }
            catch (Exception e)
            {
                VelnoRo.CommonMethod.WriteLogErr(e.Message);
            }
            return result;
        }

        private byte[] receiveMsg(UdpClient c, IPEndPoint endpoint)
        {
            //等待接收消息
            byte[] result = null;
            try
            {
                // Receive overwrites endpoint with the sender's address, but that value is not
                // passed back to the caller.
                result = c.Receive(ref endpoint);
            }
            catch (Exception e)
            {
                VelnoRo.CommonMethod.WriteLogErr(e.Message);
            }
            return result;
        }
    }
}
