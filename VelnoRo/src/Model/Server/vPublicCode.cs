using System;

namespace VelnoRo.Model.Server
{
    public class vPublicCode
    {
        public Guid? id { get; set; }
        public string name { get; set; }
    }
}
