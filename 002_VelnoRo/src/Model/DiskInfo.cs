namespace VelnoRo.Model
{
    /// <summary>
    /// 硬盘信息（vClientInfo.harddisk_info 的元素）；尚无代码填写它的字段
    /// </summary>
    public class DiskInfo
    {
    }
}
