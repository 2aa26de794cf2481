namespace VelnoRo.Model
{
	public class ProcessBlacklist
	{
        public string id { get; set; }

        /// <summary>
        /// 进程名
        /// </summary>
        public string process_name { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string create_date { get; set; }

	}
}
