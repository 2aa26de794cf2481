namespace VelnoRo.Model
{
    public class Employee
    {
        /// <summary>
        /// 教师编号
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 教师名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 教师移动电话
        /// </summary>
        public string Mobile { get; set; }
    }
}
