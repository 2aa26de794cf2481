/*
 * Describes an upgrade package: its version, package path, integer admin_run and rerun_service
 * flags, and a list of vUpgradeFile names with integer types. vCCUpgrade keeps these two flags as
 * strings. vUpgradeBatchSub wraps a list of UpgradeRecord results.
 */
using System.Collections.Generic;

namespace VelnoRo.Model
{
    public class vUpgrade
    {
        public string id { get; set; }

        public string version_name { get; set; }

        public string file_package_path { get; set; }

        public int admin_run { get; set; }

        public int rerun_service { get; set; }

        public List<vUpgradeFile> data { get; set; }
    }

    /// <summary>
    /// 升级文件
    /// </summary>
    public class vUpgradeFile
    {
        public string file_name { get; set; }
        public int type { get; set; }
    }

    /// <summary>
    /// 升级结果
    /// </summary>
    public class vUpgradeBatchSub
    {
        /// <summary>
        /// 批量升级结果
        /// </summary>
        public List<UpgradeRecord> UpgradeRecordList { get; set; }
    }
}
