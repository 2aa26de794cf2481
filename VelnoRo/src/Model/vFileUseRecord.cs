namespace VelnoRo.Model
{
    public class vFileUseRecord: FileUseRecord
    {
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
