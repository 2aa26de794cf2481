/*
 * Lookup outcomes: 0 no data, 1 no course found, 2 no class.
 */
namespace VelnoRo.Model
{
   public enum ClassStateEnum
    {
        未找到数据 = 0,
        未找到课程 = 1,
        没课 = 2,
    }
}
