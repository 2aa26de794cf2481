using System;

namespace VelnoRo.Model
{
    public class UpgradeRecord
    {
        public int id { get; set; }
        public string current_version { get; set; }
        public int status { get; set; }
        public string message { get; set; }
        public string create_date { get; set; }
        public string modify_date { get; set; }
        public int is_current { get; set; }
        public int is_upload { get; set; }
        public string school_id { get; set; }
        public string terminalinfo_id { get; set; }
    }
}
