namespace VelnoRo.Model
{
    /// <summary>
    /// 硬盘信息（vClientInfo.harddisk_info 的元素）：一个已就绪的本地磁盘，大小以 MB 计
    /// </summary>
    public class DiskInfo
    {
        public string name { get; set; }
        public long total_size { get; set; }
        public long free_size { get; set; }
    }
}
