namespace VelnoRo.Model
{
    public class vCCUpgrade
    {
        /// <summary>
        /// upgrade表id
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 版本号
        /// </summary>
        public string version_name { get; set; }
        /// <summary>
        /// 压缩包路径
        /// </summary>
        public string file_package_path { get; set; }
        /// <summary>
        /// 管理员权限执行（1.true 0.false）
        /// </summary>
        public string admin_run { get; set; }
        /// <summary>
        /// 是否重启服务（1.true 0.false）
        /// </summary>
        public string rerun_service { get; set; }    
    }
}
