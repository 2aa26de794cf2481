using VelnoRo.Model;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace VelnoRo.ServerDB.IServices
{
    /// <summary>
    /// 文件上传数据库操作
    /// </summary>
    public interface IFileUploadService
    {
        /// <summary>
        /// 向供服务器上传文件
        /// </summary>
        /// <param name="collection">请求头参数</param>
        /// <param name="hashset">白名单</param>
        /// <returns></returns>
        string PostFileByFormData(NameValueCollection collection, HashSet<string> hashset);

        /// <summary>
        /// 批量上传文件使用记录
        /// </summary>
        /// <param name="lsFileRecord"></param>
        /// <returns></returns>
        bool BatchUploadFile(List<FileUseRecord> lsFileRecord);
    }
}
