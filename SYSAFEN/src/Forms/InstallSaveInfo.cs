using VelnoRo.Model;

namespace SYSAFEN.Forms
{
    /// <summary>
    /// 设备信息保存
    /// </summary>
    public class InstallSaveInfo
    {
        /// <summary>
        /// 学校ID
        /// </summary>
        public string SchoolID { set; get; }
        /// <summary>
        /// 学期ID
        /// </summary>
        public string TermID { set; get; }
        /// <summary>
        /// 设备类型
        /// </summary>
        public ComputerTypeEnum Categroy { set; get; }
        /// <summary>
        /// 操作者(学校)
        /// </summary>
        public string EmployeeID { set; get; }
        /// <summary>
        /// 教室编号
        /// </summary>
        public string ClassRoomID { set; get; }        
        /// <summary>
        /// 截图保存地址
        /// </summary>
        public string SavePath { set; get; }
        /// <summary>
        /// 自动升级
        /// </summary>
        public int AutoUpgrade { set; get; }
        /// <summary>
        /// Mac地址
        /// </summary>
        public string MacAddress { set; get; }
        /// <summary>
        /// 教室类型
        /// </summary>
        public RoomTypeEnum RoomType { get; set; }
        /// <summary>
        /// 学校code
        /// </summary>
        public string SchoolCode { get; set; }
    }
}
