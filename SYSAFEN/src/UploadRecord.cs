/*
 * Uploads the archived course records (is_current 0) with their screenshots through the server's
 * CourseRecord/BatchAddRecordsAsync_New, ten records a request, on a pool thread; one upload runs
 * at a time. Each screenshot goes as its image file deflated and in Base64 (empty when the file is
 * gone). The records the server answers as saved are removed locally with their screenshot rows;
 * their program use (cc_process_record) is then sent through ProcessRecord/BatchInsertNew and
 * removed once the server has it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.Model;
using VelnoRo.ServerDB;
using VelnoRo.ServerDB.Services;

namespace SYSAFEN
{
    public class UploadRecord
    {
        private const int BatchSize = 10;
        private static int running;

        /// <summary>Queues the upload, unless one is under way.</summary>
        public void Start()
        {
            if (Interlocked.CompareExchange(ref running, 1, 0) != 0)
                return;
            ThreadPool.QueueUserWorkItem(state =>
            {
                try { Upload(); }
                finally { Interlocked.Exchange(ref running, 0); }
            });
        }

        private void Upload()
        {
            SQLiteHelper sqliteHelper = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection conn = sqliteHelper.GetSQLiteConnection();
            ICourseRecordService recordService = new CourseRecordService();
            IScreenshotRecordService screenService = new ScreenshotRecordService();
            IProcessRecordService processService = new ProcessRecordService();
            CoursRecordService api = new CoursRecordService(new MainHttpClient());
            try
            {
                conn.Open();
                List<CourseRecord> records = recordService.GetCourseRecordByArchive(sqliteHelper, conn);
                for (int i = 0; i < records.Count; i += BatchSize)
                {
                    List<CourseRecord> batch = records.Skip(i).Take(BatchSize).ToList();
                    foreach (CourseRecord record in batch)
                    {
                        record.RecordList = screenService.GetScreenshotRecord(sqliteHelper, conn, record.ID);
                        foreach (ScreenshotRecord shot in record.RecordList)
                            shot.Imageurl = DeflateFile(shot.Imageurl);
                    }
                    DataTable saved = api.AddCourseRecord(batch);
                    if (saved == null || !saved.Columns.Contains("ID") || saved.Rows.Count == 0)
                    {
                        CommonMethod.WriteExecLog("上课记录上传失败");
                        continue;
                    }
                    List<string> ids = saved.Rows.Cast<DataRow>().Select(r => r["ID"].ToString()).Where(id => id.Length > 0).ToList();
                    string quotedIds = CourseRecordService.QuoteIdList(string.Join(",", ids));
                    recordService.BatchDelCourseRecord(sqliteHelper, conn, string.Join(",", ids));
                    screenService.BatchDelScreenshot(sqliteHelper, conn, quotedIds);
                    CommonMethod.WriteExecLog("上课记录上传成功(条)" + ids.Count);
                    List<ProcessRecord> processes = processService.GetListByCourseRecordIDs(sqliteHelper, conn, quotedIds);
                    if (processes.Count > 0 && new WhitelistService(null).BatchAddProcessRecord(processes) == "1")
                        processService.BatchDeleteByCourseRecordID(sqliteHelper, conn, quotedIds);
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("上传上课记录失败：" + ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>The file's bytes deflated, in Base64; empty when there is no such file.</summary>
        private static string DeflateFile(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return string.Empty;
            using (MemoryStream output = new MemoryStream())
            {
                using (DeflateStream deflate = new DeflateStream(output, CompressionMode.Compress, true))
                using (FileStream input = File.OpenRead(path))
                    input.CopyTo(deflate);
                return Convert.ToBase64String(output.ToArray());
            }
        }
    }
}
