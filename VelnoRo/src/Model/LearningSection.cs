namespace VelnoRo.Model
{
    public class LearningSection
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 开始节次
        /// </summary>
        public int startIndex { get; set; }

        /// <summary>
        /// 结束节次
        /// </summary>
        public int endIndex { get; set; }
    }
}
