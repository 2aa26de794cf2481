namespace VelnoRo.Model
{
    public class FileParam
    {
        /// <summary>
        /// 文件本地路径
        /// </summary>
        public string file_path { get; set; }

        /// <summary>
        /// 文件新名称
        /// </summary>
        public string file_new_name { get; set; }

        /// <summary>
        /// 保存路径
        /// </summary>
        public string file_save_path { get; set; }
    }
}
