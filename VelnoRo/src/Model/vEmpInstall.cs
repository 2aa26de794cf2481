namespace VelnoRo.Model
{
    /// <summary>
    /// 教师安装情况视图类
    /// </summary>
    public class vEmpInstall
    {
        /// <summary>
        /// 教师唯一编号
        /// </summary>
        public string EmployeeID { get; set; }
        /// <summary>
        /// 教师姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 安装设备统计
        /// </summary>
        public int TCount { get; set; }
    }
}
