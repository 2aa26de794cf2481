using System;

namespace VelnoRo.Model
{
    public class ScreenshotRecord
    {
        public string ID { get; set; }
        public string CourseRecordID { get; set; }
        public string FileName { get; set; }
        public string Imageurl { get; set; }
        public string ScreenTime { get; set; }
        public int Category { get; set; }
        public string WhitelistID { get; set; }
        public string Remark { get; set; }
    }
}
