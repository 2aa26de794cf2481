using System;

namespace VelnoRo.Model.Server
{
    public class vCcRegisterInfo
    {
        public Guid school_id { get; set; }
        public Guid classroom_id { get; set; }
        public Guid classadjust_id { get; set; }
        public Guid terminal_id { get; set; }
        public string mac { get; set; }
        public Guid? category_id { get; set; }
        public string category { get; set; }
        public Guid? brand_id { get; set; }
        public string brand { get; set; }
        public Guid? year_id { get; set; }
        public string year { get; set; }
        public Guid? source_id { get; set; }
        public string source { get; set; }
        public Guid? project_id { get; set; }
        public string project { get; set; }
    }
}
