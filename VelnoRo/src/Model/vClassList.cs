/*
 * Lists a classroom with the class placed in it, the grade and class names, an integer count
 * TCount and an integer Type.
 */
using System;

namespace VelnoRo.Model
{
    /// <summary>
    /// vClassList
    /// </summary>
    public class vClassList
    {

        public string RoomID { get; set; }

        public string ClassRoomName { get; set; }

        public string ClassID { get; set; }

        public string GradeName { get; set; }

        public string ClassName { get; set; }

        public int TCount { get; set; }

        /// <summary>
        /// 类别
        /// </summary>
        public int Type { get; set; }
    }
}
