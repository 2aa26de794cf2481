/*
 * Carries a single nullable message ID, MsgID.
 */
using System;

namespace VelnoRo.Model
{
    public class vMessageShow
    {
        public Guid? MsgID { get; set; }
    }
}
