/*
 * Lesson phases 0 to 3: before class, in class, break, after class.
 */
namespace VelnoRo.Model
{
    /// <summary>
    /// 节点状态
    /// </summary>
    public enum ClassNodeStatus
    {
        课前=0,
        上课=1,
        课间休息=2,
        下课=3,

    }
}
