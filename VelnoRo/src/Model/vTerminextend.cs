/*
 * Gathers one view: the academic year's name, ID and start and end dates, a starting week, the
 * class, grade and classroom, a teacher's name, a nullable period, and province, city and county.
 */
namespace VelnoRo.Model
{
    public class vTerminextend
    {
        /// <summary>
        /// 学年名称
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// 教室名称
        /// </summary>
        public string ClassRoomName { get; set; }

        /// <summary>
        /// 教师名称
        /// </summary>
        public string Name { get; set; }

        public string AnnualID { get; set; }

        /// <summary>
        /// StartDate and EndDate are strings, so any date arithmetic needs parsing first.
        /// </summary>
        public string StartDate { get; set; }

        public string EndDate { get; set; }

        public int StartWeek { get; set; }

        public string ClassAdjustID { get; set; }

        public string ClassName { get; set; }

        public string GradeID { get; set; }

        public int? period { get; set; }

        /// <summary>
        /// 省份
        /// </summary>
        public string Province { get; set; }

        /// <summary>
        /// 城市
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// 县区
        /// </summary>
        public string County { get; set; }
    }
}
