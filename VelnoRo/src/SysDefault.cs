/*
 * Holds fixed product defaults as static readonly strings that are read without an instance: a
 * default version, a contact number, the application name, the service executable and service
 * names, and the updater executable name.
 */
namespace VelnoRo
{
    public class SysDefault
    {
        public static readonly string DefaultVersion = "1.7.1.8";

        /// <summary>
        /// 联系我们；
        /// </summary>
        public static readonly string ContactUS = "0000-5550100";


        /// <summary>
        /// Application 程序名
        /// </summary>
        public static readonly string Application = "Avatar";


        /// <summary>
        /// Service程序名
        /// </summary>
        public static readonly string ServiceApp = "BelreLix.exe";

        /// <summary>
        /// Service服务名
        /// </summary>
        public static readonly string ServiceName = "SYSAFENService";

        /// <summary>
        /// 检测更新App名
        /// </summary>
        public static readonly string UpdateApp = "Updater.exe";

        
    }
}
