using System;

namespace VelnoRo.Model
{
    public class vTeamin
    {
        public string id { get; set; }
        public string school_id { get; set; }
        public string name { get; set; }
        public string mac { get; set; }
        public string ip { get; set; }
        public string version { get; set; }
        public string employee_id { get; set; }
        public int category { get; set; }
        public string class_room_id { get; set; }
        public string createdate { get; set; }
        public string modifydate { get; set; }
    }
}
