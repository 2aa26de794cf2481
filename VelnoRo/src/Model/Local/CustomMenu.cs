using System;

namespace VelnoRo.Model.Local
{
    public class CustomMenu
    {
        public string id { get; set; }
        public string name { get; set; }
        public int menu_type { get; set; }
        public string icon_url { get; set; }
        public int sort_code { get; set; }
        public string start_file { get; set; }
        public string icon_path { get; set; }
    }
}
