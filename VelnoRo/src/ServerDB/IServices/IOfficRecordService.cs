using VelnoRo.Model;
using System.Collections.Generic;

namespace VelnoRo.ServerDB.IServices
{
    /// <summary>
    /// 办公室使用记录
    /// </summary>
    public interface IOfficRecordService
    {
        string BatchSaveOfficeRecord(List<vOfficeRecord> list);

        string BatchAddOfficeRecordsAsync_Cur(List<vOfficeRecord> lsOfficeRecord);
    }
}
