using System;
using System.Collections.Generic;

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
        /// <summary>升级包中的文件</summary>
        public List<Upgrade_Detail> lsDetail { get; set; }
        /// <summary>升级结果：0 未升级、1 成功、2 失败（同 UpgradeRecord.status）</summary>
        public int status { get; set; }
        public string message { get; set; }
        public string modify_date { get; set; }
    }
}
