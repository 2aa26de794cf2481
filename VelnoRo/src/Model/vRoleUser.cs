using System;

namespace VelnoRo.Model
{
    public class vRoleUser
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string Mobile { get; set; }
        public string LoginName { get; set; }
        public string PassWords { get; set; }
    }
}
