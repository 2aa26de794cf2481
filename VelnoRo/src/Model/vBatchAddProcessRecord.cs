using System.Collections.Generic;

namespace VelnoRo.Model
{
    public class vBatchAddProcessRecord
    {
        public List<ProcessRecord> process_record_list { get; set; }

        public string submit_date { get; set; }
    }
}
