using System;

namespace VelnoRo.Model
{
    public class Upgrade_Detail
    {
        public int id { get; set; }
        public string upgrade_id { get; set; }
        public string file_name { get; set; }
        public int type { get; set; }
    }
}
