namespace VelnoRo.Model
{
    public class InstallRstDto
    {
        /// <summary>
        /// 当前终端ID
        /// </summary>
        public string terminalID { get; set; }		//当前终端ID

        /// <summary>
        /// 教室ID
        /// </summary>
        public string classRoomID { get; set; }		//教室ID

        /// <summary>
        /// 班级ID
        /// </summary>
        public string classAdjustID { get; set; }      //班级ID
    }
}
