namespace VelnoRo.Model
{
    public enum ComputerTypeEnum
    {
        /// <summary>
        /// 教师机
        /// </summary>
        Fixed = 0,
        /// <summary>
        /// 移动式
        /// </summary>
        Move = 1,
        /// <summary>
        /// 高拍仪
        /// </summary>
        Camera = 2,
    }
}
