/*
 * Two outcome codes: 0 for system restore success and 1 for user cancel.
 */
namespace VelnoRo.Model
{
    public enum BootRunTypeEnum
    {
        系统还原成功 = 0,
        用户取消操作 = 1
    }
}
