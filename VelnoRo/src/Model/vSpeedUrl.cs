namespace VelnoRo.Model
{
    public class vSpeedUrl
    {
        /// <summary>
        /// 网段编号
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 网段名称
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 连通性测速URL
        /// </summary>
        public string url { get; set; }
    }
}
