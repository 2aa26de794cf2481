namespace VelnoRo.Model
{
    public class vProcess
    {
        /// <summary>
        /// 编号
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 进程名称
        /// </summary>
        public string process_name { get; set; }
    }
}
