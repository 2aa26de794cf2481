using System;
using System.ServiceProcess;

namespace VelnoRo
{
    public class WindowsHelper
    {
        #region win service

        /// <summary>
        /// 启动服务
        /// </summary>
        /// <param name="serviceName"></param>
        public static void StartService(string serviceName)
        {
            try
            {
                ServiceController[] services = ServiceController.GetServices();
                foreach (ServiceController sv in services)
                {
                    if (sv.ServiceName == serviceName)
                    {
                        sv.Start();
                        sv.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 30));
                    }
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
        }

        /// <summary>
        /// 关闭服务
        /// </summary>
        /// <param name="serviceName"></param>
        public static void StopService(string serviceName)
        {
            try
            {
                ServiceController[] services = ServiceController.GetServices();
                foreach (ServiceController sv in services)
                {
                    if (sv.ServiceName == serviceName)
                    {
                        sv.Stop();
                        sv.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, 30));
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                CommonMethod.WriteLogErr(ex.Message);
            }
        }

        /// <summary>
        /// 判断windows服务是否存在
        /// </summary>
        public static bool ISWindowsServiceInstalled(string serviceName)
        {
            try
            {
                ServiceController[] services = ServiceController.GetServices();
                foreach (ServiceController sc in services)
                {
                    //判断服务名称 是否等于 制定服务名称   
                    if (sc.ServiceName == serviceName)
                        return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 判断服务是否启动
        /// </summary>
        /// <returns></returns>
        public static bool ISStart(string serviceName)
        {
            bool result = false;
            try
            {
                ServiceController[] serviceControllers = ServiceController.GetServices();
                foreach (ServiceController sc in serviceControllers)
                {
                    if (sc.ServiceName == serviceName)
                    {
                        if (sc.Status == ServiceControllerStatus.Running || sc.Status == ServiceControllerStatus.StartPending)
                        {
                            result = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return result;
        }
        #endregion win service
    }
}
