using System;

namespace VelnoRo.Model
{
    public class Upgrade
    {
        public int id { get; set; }
        public string upgrade_id { get; set; }
        public string upgrade_version { get; set; }
        public string download_url { get; set; }
        public string file_version { get; set; }
        public int admin_run { get; set; }
        public int rerun_service { get; set; }
    }
}
