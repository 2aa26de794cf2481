namespace VelnoRo.Model
{
    /// <summary>
    /// 实体类 TerminalInfo 
    /// </summary>
    public class TerminalInfo
    {
        /// <summary>
        /// 自身ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 学校ID
        /// </summary>
        public string SchoolID { get; set; }
        /// <summary>
        /// 计算机名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// MAC
        /// </summary>
        public string Mac { get; set; }
        /// <summary>
        /// IP
        /// </summary>
        public string IP { get; set; }
        /// <summary>
        /// 版本号
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// 教师ID
        /// </summary>
        public string EmployeeID { get; set; }
        /// <summary>
        /// 终端类型(0:老师机,1:学生机,2:未判定)
        /// </summary>
        public int Categroy { get; set; }
        public string ClassRoomID { get; set; }
        public string CreateDate { get; set; }
        public string ModifyDate { get; set; }
        /// <summary>
        /// 终端机房类型(0录播教室、1多媒体机房)
        /// </summary>
        public int RoomType { get; set; }
        /// <summary>
        /// 学校编码
        /// </summary>
        public string SchoolCode { get; set; }
    }
}
