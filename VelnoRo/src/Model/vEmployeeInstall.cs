namespace VelnoRo.Model
{
    public class vEmployeeInstall
    {
        /// <summary>
        /// 教师编号
        /// </summary>
        public string EmployeeID { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        public string Mobile { get; set; }

        /// <summary>
        /// 教师姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 安装计数
        /// </summary>
        public int TCount { get; set; }
    }
}
