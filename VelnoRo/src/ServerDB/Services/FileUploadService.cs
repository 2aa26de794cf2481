using System;
using System.Collections.Generic;
using System.Net.Http;
using VelnoRo;
using VelnoRo.ServerDB.IServices;
using VelnoRo.Model;
using System.IO;
using System.Collections.Specialized;

namespace VelnoRo.ServerDB.Services
{
    /// <summary>
    /// 文件上传Service
    /// </summary>
    public class FileUploadService : IFileUploadService
    {
        private MainHttpClient _MainClient;
        public FileUploadService ( MainHttpClient mainClient )
        {
            if (mainClient == null)
                _MainClient = new MainHttpClient();
            else
                _MainClient = mainClient;
        }
        /// <summary>
        /// 批量提交文件
        /// </summary>
        /// <param name="collection"></param>
        /// <param name="hashset"></param>
        /// <returns></returns>
        public string PostFileByFormData ( NameValueCollection collection, HashSet<string> hashset )
        {
            string strVals = string.Empty;
            try
            {
                strVals = _MainClient.HttpPostByFormData("FileUpLoadClient/PostFileByFormData", collection, hashset);
            }
            catch (Exception ex )
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return strVals;
        }

        /// <summary>
        /// 单文件实时上传并读取上传结果到数据库[废弃]
        /// </summary>
        /// <param name="lsFileRecord">文件使用记录实体</param>
        /// <returns></returns>
        public bool BatchUploadFile(List<FileUseRecord> lsFileRecord)
        {
            try
            {
                HashSet<string> Hashset = null;
                string jsonStr= CommonMethod.Obj2Json(new vFileUseRecordBatch(){ file_use_list= lsFileRecord,submit_date=DateConvert.DateTimeNow});
                string resDic= _MainClient.PostResponseJson("Resource/BatchUploadFile", jsonStr);
                var result= JsonExtension.FromJSON<BaseResultList<vFileUseRecord>>(resDic);
                if (result.IsSuccess)
                {
                    var file_use_list= result.Data;
                    if (file_use_list!=null&& file_use_list.Count>0)
                    {
                        Hashset = new HashSet<string>();
                        long totalFileSize = 0;
                        long maxSize = 100 * 1024 * 1024;
                        for (int index = 0; index < file_use_list.Count; index++)
                        {
                            FileInfo resFileInfo = new FileInfo(file_use_list[index].file_path);
                            File.Copy(resFileInfo.FullName, resFileInfo.DirectoryName + @"\" + file_use_list[index].file_new_name,true);
                            if (resFileInfo.Length <= 20 * maxSize)//文件大小
                            {
                                totalFileSize += resFileInfo.Length;
                                if (totalFileSize < maxSize)
                                {
                                    Hashset.Add(resFileInfo.DirectoryName + @"\" + file_use_list[index].file_new_name);
                                }
                                else
                                {
                                    _MainClient.HttpPostByFormData("FileUpLoader/PostResourceByFormData", null, Hashset);
                                    Hashset = new HashSet<string>();
                                    Hashset.Add(resFileInfo.DirectoryName + @"\" + file_use_list[index].file_new_name);
                                    totalFileSize = resFileInfo.Length;
                                }
                            }
                        }
                        if (Hashset.Count > 0)
                        {
                            _MainClient.HttpPostByFormData("FileUpLoader/PostResourceByFormData", null, Hashset);
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch ( Exception ex )
            {
                CommonMethod.WriteLogErr(ex.Message);
                return false;
            }
        }
    }
}
