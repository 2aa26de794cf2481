/*
 * Holds a classroom's id and name with an integer count tCount.
 */
namespace VelnoRo.Model
{
    /// <summary>
    /// vClassRoom是班级教室视图类
    /// </summary>
    public class vClassRoom
    {
        public string id { get; set; }

        public string classRoomName { get; set; }

        public int tCount { get; set; }
    }
}
