/*
 * Holds a message's title, creator and content, with a nullable creation time.
 */
using System;

namespace VelnoRo.Model
{
    public class vMessage
    {
        public string title { get; set; }

        public string creater { get; set; }

        public DateTime? create_time { get; set; }

        public string content { get; set; }
    }
}
