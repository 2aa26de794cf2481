/*
 * Batches FileUseRecord entries under one submission date string.
 */
using System.Collections.Generic;

namespace VelnoRo.Model
{
    public class vFileUseRecordBatch
    {
        public List<FileUseRecord> file_use_list { get; set; }

        public string submit_date { get; set; }
    }
}
