/*
 * Holds the data describing one terminal registration: its network identity, school and class
 * placement, assigned teacher, software version and device kind. It contains no logic. Categroy is
 * a plain int, while RoomType is typed with RoomTypeEnum.
 */
using VelnoRo.Model;
using System;

namespace SYSAFEN.Business.Dto
{
    public class InstallDto
    {
        //MAC地址
        public string Mac { get; set; }
        //终端名称
        public string TerName { get; set; }
        //IP
        public string IP { get; set; }
        //学校机构编码
        public string CompanyCode { get; set; }
        //学校ID
        public string SchoolID { get; set; }
        //年级名字
        public string GradeName { get; set; }
        //班级名字
        public string ClassName { get; set; }
        //软件版本
        public string Version { get; set; }
        //设备类型(教室终端/成绩查询终端/广告播放终端)
        public int Categroy { get; set; }
        //班级ID
        public string ClassRoomID { get; set; }
        //教师ID
        public string EmployeeID { get; set; }
        //教师终端的教室类型，1为班主任2为任课教师(学生不用传)
        public RoomTypeEnum RoomType { get; set; }
        //学校编码
        public string SchoolCode { get; set; }

    }
}
