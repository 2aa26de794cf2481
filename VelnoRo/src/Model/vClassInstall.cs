namespace VelnoRo.Model
{
    public class vClassInstall
    {
        /// <summary>
        /// 班级编号
        /// </summary>
        public string ClassID { get; set; }

        /// <summary>
        /// 教室编号
        /// </summary>
        public string RoomID { get; set; }

        /// <summary>
        /// 教室名称
        /// </summary>
        public string ClassRoomName { get; set; }

        /// <summary>
        /// 安装计数
        /// </summary>
        public int TCount { get; set; }
    }
}
