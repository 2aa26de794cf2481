/*
 * Drives the client's self-upgrade cycle against a server and a local SQLite store. An online
 * check asks the server for a newer version and rewrites the local upgrade and upgrade-detail
 * tables from the answer. It then downloads the package into the update folder if it is not
 * already there and records an open upgrade record, launching the external updater when
 * auto-upgrade is on. RunUpgrade writes the stored upgrade into version.dat before starting the
 * updater, and UpgradeCompleted later reads that file, finishes the local follow-up steps on
 * status 1, saves the outcome to the newest upgrade record and deletes the file. That newest
 * record is the shared state: its status (0 open, 1 success, 2 failure), creation day and version
 * decide whether checks run and whether a version is retried.
 */
using jallevik.MiniTool;
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.Model;
using VelnoRo.ServerDB;
using VelnoRo.ServerDB.Services;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml;

namespace SYSAFEN
{
    /// <summary>
    /// Holds no instance state, and most methods that touch the local database open and close their
    /// own SQLiteHelper connection, so callers can work on fresh instances as CheckUpgrade(object)
    /// and RunUpgrade do.
    /// </summary>
    public class UpgradeManager
    {
        /// <summary>
        /// Hand-off file between RunUpgrade and UpgradeCompleted. It is built by plain
        /// concatenation, so BaseDirectory must end with a path separator; ReplaceUpdater relies on
        /// the same rule for its folder paths.
        /// </summary>
        public static string VersionDat = ApplicationInfo.BaseDirectory + "version.dat";

        /// <summary>
        /// 检查升级
        /// </summary>
        /// <param name="param">true:在线检查 false:脱机检查</param>
        public void CheckUpgrade(object param)
        {
            // Once a record has been created today, every further call stops here until the date
            // changes; if reading the record fails, the check goes ahead.
            if (!IsCheck())
            {
                return;
            }
            bool autoUpgrade = CommonAttribute.AutoUpgrade;
            // param must be a boxed bool. True asks the server; false only replays the upgrade
            // already stored locally. Standalone startups do neither, and the offline path also
            // needs auto-upgrade to be on.
            if ((bool)param)
            {
                if (CommonAttribute.StartupType != STARTUP_TYPE_ENUM.STANDALONE)
                {
                    new UpgradeManager().OnlineCheckUpgrade(autoUpgrade);
                }
            }
            else if (CommonAttribute.StartupType != STARTUP_TYPE_ENUM.STANDALONE && autoUpgrade)
            {
                // The offline path never contacts the server; it launches the updater for whatever
                // upgrade is already stored, if any.
                new UpgradeManager().SingleCheckUpgrade();
            }
        }

        /// <summary>
        /// 升级策略：
        /// 1、没有新版本直接返回
        /// 2、有新版本接下来执行
        ///    1）当前版本有成功记录的，继续升级
        ///    2）当前版本没有成功记录的，失败小于3次继续升级
        /// 3、核对本地补丁包
        ///    1）有则直接使用
        ///    2）没有直接下载，如果下载失败直接返回；成功继续
        /// 4、保存升级记录
        /// 5、判断是否需要立即升级
        ///    1）需要继续升级
        ///    2）不需要升级，等待下次升级
        /// </summary>
        /// <param name="autoUpgrade">自动升级</param>
        public void OnlineCheckUpgrade(bool autoUpgrade)
        {
            try
            {
                int currentVersion = Convert.ToInt32(ApplicationInfo.AssemblyVersion.Replace(".", ""));

                //获取新版本信息
                Upgrade newUpgrade = GetNewVersion(currentVersion);
                // Null covers three cases: the server call failed, the server reported no newer
                // version, or writing the local tables failed. In each case nothing more happens.
                if (newUpgrade == null)
                {
                    return;
                }

                //获取新版本的升级记录
                List<UpgradeRecord> lsUpVersion = GetVersionRecord(newUpgrade.upgrade_version);
                // Status 1 counts as a success and 2 as a failure; records with any other status,
                // such as 0, are not counted.
                int successCount = 0, failCount = 0;
                foreach (UpgradeRecord record in lsUpVersion)
                {
                    if (record.status == 1)
                    {
                        successCount++;
                    }
                    else if (record.status == 2)
                    {
                        failCount++;
                    }
                }
                // 已经升级成功的 和 升级失败次数小于3次的
                if (!(successCount == 0 && failCount >= 3))
                {
                    //核对补丁包
                    bool downloaded = false;
                    // The package path is the update folder plus the last segment of the download
                    // URL, e.g. a URL ending in /pkg/v1234.zip gives update\v1234.zip.
                    string upgradeFileUnZip = Path.Combine(ApplicationInfo.BaseDirectory, "update", Path.GetFileName(newUpgrade.download_url));
                    // An existing file with that name is taken as the finished package; its
                    // contents are not checked here.
                    if (!File.Exists(upgradeFileUnZip))
                    {
                        // 本地不存在升级包，需要下载
                        downloaded = DownloadUpdates(newUpgrade.download_url, upgradeFileUnZip);
                    }
                    else
                    {
                        //本地存在升级包，不需要重新下载
                        downloaded = true;
                    }
                    //下载成功
                    if (downloaded)
                    {
                        // 保存升级记录到SQLite
                        downloaded = SaveUpgradeRecord(newUpgrade, upgradeFileUnZip);
                        // 记录保存成功，并需要自动升级
                        if (autoUpgrade && downloaded)
                        {
                            // downloaded now holds the save result, so the updater starts only
                            // when the package exists and the record was saved. Without
                            // auto-upgrade, the stored upgrade waits for a later RunUpgrade call,
                            // such as the offline path.
                            RunUpgrade();
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Any failure in the chain, including a version that Convert.ToInt32 cannot parse,
                // ends the check with only a log entry.
                CommonMethod.WriteLogErr(err.Message);
            }
        }

        /// <summary>
        /// 获取新版本
        /// </summary>
        /// <param name="currentVersion">当前版本</param>
        /// <returns>Upgrade</returns>
        private Upgrade GetNewVersion(int currentVersion)
        {
            vUpgrade upgradeInfo = null;
            try
            {
                // The request sends the school id and the dotless current version. A failure
                // returns before the local tables are touched, so the stored upgrade survives a
                // network error.
                UpgradesService service = new UpgradesService((MainHttpClient)null);
                upgradeInfo = service.GetUpgradeVersions(CurrentTerminalInfo.SchoolID, currentVersion.ToString());
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("获取新版本：" + ex.Message);
                return null;
            }

            SQLiteHelper sqLiteHelper = new SQLiteHelper();
            SQLiteConnection sqliteCon = sqLiteHelper.GetSQLiteConnection();
            Upgrade result = null;
            IUpgradeService service2 = new UpgradeService();
            try
            {
                sqliteCon.Open();
                // Both tables are cleared whenever the server answered, even when it reported no
                // newer version, so GetCurrentUpgrade then returns null and RunUpgrade does
                // nothing.
                service2.ClearUpgrade(sqLiteHelper, sqliteCon);
                service2.ClearUpgradeDetail(sqLiteHelper, sqliteCon);
                // A missing or empty id means the server has no newer version.
                if (upgradeInfo != null && !string.IsNullOrEmpty(upgradeInfo.id))
                {
                    result = new Upgrade();
                    result.upgrade_id = upgradeInfo.id;
                    result.upgrade_version = upgradeInfo.version_name;
                    result.admin_run = upgradeInfo.admin_run;
                    result.rerun_service = upgradeInfo.rerun_service;
                    result.download_url = upgradeInfo.file_package_path;
                    DataTable dataTable = new DataTable();
                    dataTable.Columns.Add("id", typeof(int));
                    dataTable.Columns.Add("upgrade_id", typeof(string));
                    dataTable.Columns.Add("file_name", typeof(string));
                    dataTable.Columns.Add("type", typeof(int));
                    DataRow dataRow = null;
                    // Detail rows get ids 1, 2, 3 and so on, in the order the server lists the
                    // files, each tagged with the new upgrade id. A version with no files saves an
                    // empty table.
                    int num = 0;
                    foreach (vUpgradeFile datum in upgradeInfo.data)
                    {
                        num++;
                        dataRow = dataTable.NewRow();
                        dataRow["id"] = num;
                        dataRow["upgrade_id"] = result.upgrade_id;
                        dataRow["file_name"] = datum.file_name;
                        dataRow["type"] = datum.type;
                        dataTable.Rows.Add(dataRow);
                    }
                    // The upgrade row is written here without file_version; SaveUpgradeRecord
                    // later clears it and writes it again with the package's file id.
                    service2.AddUpgrade(sqLiteHelper, sqliteCon, result);
                    sqLiteHelper.SaveDataTable(sqliteCon, dataTable, "cc_upgrade_detail");
                }
            }
            catch (Exception ex)
            {
                // Any local write error makes the method report no new version.
                result = null;
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                sqliteCon.Close();
                sqliteCon = null;
            }
            return result;
        }

        /// <summary>
        /// Replaces the stored upgrade and makes sure the newest upgrade record is an open (status
        /// 0) record for this version. It returns true on success; on any error it returns false,
        /// and OnlineCheckUpgrade then does not start the updater.
        /// </summary>
        private bool SaveUpgradeRecord(Upgrade upgrade, string packageFiles)
        {
            bool result = false;
            SQLiteHelper sqLiteHelper = new SQLiteHelper();
            SQLiteConnection sqliteCon = sqLiteHelper.GetSQLiteConnection();
            UpgradeRecord upgradeRecord = null;
            IUpgradeService service = new UpgradeService();
            IUpgradeRecordService service2 = new UpgradeRecordService();
            try
            {
                sqliteCon.Open();
                if (File.Exists(packageFiles))
                {
                    // file_version is set only when the package file exists; otherwise it keeps
                    // whatever the object already carried.
                    upgrade.file_version = CommonMethod.FileId(packageFiles);
                }
                bool flag = false;
                upgradeRecord = service2.GetNewUpgradeRecord(sqLiteHelper, sqliteCon);

                // An open newest record is reused and rewritten for the new version, so repeated
                // checks do not pile up open records. Otherwise, including when the newest record
                // ended with status 1 or 2, a new record is added.
                if (upgradeRecord != null && upgradeRecord.status == 0)
                {
                    upgradeRecord.school_id = CurrentTerminalInfo.SchoolID;
                    upgradeRecord.terminalinfo_id = CurrentTerminalInfo.TerminalInfoID;
                    upgradeRecord.current_version = upgrade.upgrade_version;
                    upgradeRecord.status = 0;
                    upgradeRecord.message = string.Empty;
                    upgradeRecord.create_date = DateConvert.DateTimeNow;
                    upgradeRecord.is_current = 1;
                    upgradeRecord.is_upload = 0;
                    flag = true;
                }
                else
                {
                    upgradeRecord = new UpgradeRecord();
                    upgradeRecord.school_id = CurrentTerminalInfo.SchoolID;
                    upgradeRecord.terminalinfo_id = CurrentTerminalInfo.TerminalInfoID;
                    upgradeRecord.current_version = upgrade.upgrade_version;
                    upgradeRecord.status = 0;
                    upgradeRecord.message = string.Empty;
                    upgradeRecord.create_date = DateConvert.DateTimeNow;
                    upgradeRecord.is_current = 1;
                    upgradeRecord.is_upload = 0;
                }

                service.ClearUpgrade(sqLiteHelper, sqliteCon);
                service.AddUpgrade(sqLiteHelper, sqliteCon, upgrade);
                // This runs before the reused or new record, which carries is_current = 1, is
                // written.
                service2.UpgradeRecordCurrent(sqLiteHelper, sqliteCon);
                if (flag)
                {
                    service2.UpdateUpgradeRecord(sqLiteHelper, sqliteCon, upgradeRecord);
                }
                else
                {
                    service2.AddUpgradeRecord(sqLiteHelper, sqliteCon, upgradeRecord);
                }
                result = true;
            }
            catch (Exception e)
            {
                CommonMethod.WriteLogErr(e.Message);
            }
            finally
            {
                sqliteCon.Close();
                sqliteCon = null;
            }
            return result;
        }

        /// <summary>
        /// 根据当前版本号下载新版本
        /// </summary>
        /// <param name="dowloadUrl">下载url</param>
        /// <param name="file">下载保存的文件名</param>
        /// <returns></returns>
        private bool DownloadUpdates(string dowloadUrl, string file)
        {
            try
            {
                // Creates the update folder when missing and deletes any old file of the same
                // name, so the download always writes to a fresh target.
                if (!Directory.Exists(Path.GetDirectoryName(file)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                }
                if (File.Exists(file))
                {
                    File.Delete(file);
                }

                var cnnWebClient = new CNNWebClient();
                // Only a return without an exception counts as success; the third argument is
                // passed as null.
                cnnWebClient.DownloadFileWithTimeout(new Uri(dowloadUrl), file, null);

                return true;
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
                // Only a zero-length leftover is removed; a file that already holds some bytes
                // stays in place.
                FileInfo fileInfo = new FileInfo(file);
                if (fileInfo.Exists && fileInfo.Length == 0)
                {
                    File.Delete(file);
                }
            }
            return false;
        }

        /// <summary>
        /// 获取升级记录
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        private List<UpgradeRecord> GetVersionRecord(string version)
        {
            // On any error this empty list is returned, which OnlineCheckUpgrade reads as 0
            // successes and 0 failures, so the upgrade is not blocked.
            List<UpgradeRecord> lsRecord = new List<UpgradeRecord>();
            try
            {
                // 本地存在数据
                UpgradeRecordService upService = new UpgradeRecordService();
                lsRecord = upService.GetUpgradeRecord((SQLiteHelper)null, (SQLiteConnection)null, version);
            }
            catch (Exception err)
            {
                CommonMethod.WriteLogErr(err.Message);
            }
            return lsRecord;
        }

        /// <summary>
        /// 单机检查升级
        /// </summary>
        public void SingleCheckUpgrade()
        {
            try
            {
                CommonMethod.WriteExecLog("单机检查升级,状态:" + 2.ToString());
                // This repeats the standalone test from CheckUpgrade(object), so direct callers of
                // this public method are held to it too.
                if (CommonAttribute.StartupType == STARTUP_TYPE_ENUM.STANDALONE)
                {
                    return;
                }
                RunUpgrade();
            }
            catch (Exception err)
            {
                CommonMethod.WriteLogErr(err.Message);
            }
        }

        /// <summary>
        /// 升级检查
        /// </summary>
        /// <returns>0没有升级、1更新文件、2执行升级</returns>
        public int CheckUpgrade()
        {
            // The result is built by counting. It is 0 when there is no open newest record, 1 when
            // the newest record has status 0, and 2 when the stored upgrade also has admin_run 1.
            // Errors are swallowed and the count reached so far is returned, e.g. a failure while
            // reading the upgrade after an open record was found gives 1.
            int num = 0;
            SQLiteHelper sqLiteHelper = new SQLiteHelper();
            SQLiteConnection sqliteCon = sqLiteHelper.GetSQLiteConnection();
            IUpgradeService service = new UpgradeService();
            IUpgradeRecordService service2 = new UpgradeRecordService();
            try
            {
                sqliteCon.Open();
                UpgradeRecord newUpgradeRecord = service2.GetNewUpgradeRecord(sqLiteHelper, sqliteCon);
                if (newUpgradeRecord != null && newUpgradeRecord.status == 0)
                {
                    num++;
                    Upgrade upgrade = service.GetUpgrade(sqLiteHelper, sqliteCon);
                    if (upgrade != null && upgrade.admin_run == 1)
                    {
                        num++;
                    }
                }
            }
            catch { }
            finally
            {
                if (sqliteCon != null)
                {
                    sqliteCon.Close();
                }
            }
            return num;
        }

        /// <summary>
        /// 执行升级
        /// </summary>
        public static void RunUpgrade()
        {
            try
            {
                // Reads the stored upgrade with its detail rows. Null, from an empty table or a
                // read error, means there is nothing to run.
                Upgrade currentUpgrade = GetCurrentUpgrade();
                if (currentUpgrade == null)
                {
                    return;
                }
                // version.dat is written before the updater is looked for, so UpgradeCompleted can
                // read the plan later. The file keeps the status as read from the table, not the
                // failure status set below.
                UpgradeSerialize(VersionDat, currentUpgrade);
                bool runAdmin = (currentUpgrade.admin_run == 1);

                string updater = Path.Combine(ApplicationInfo.BaseDirectory, SysDefault.UpdateApp);
                if (!File.Exists(updater))
                {
                    // Without the updater the upgrade cannot run: the record says so (failed).
                    currentUpgrade.status = 2;
                    currentUpgrade.message = "没有找到更新程序：" + updater;
                    currentUpgrade.modify_date = DateConvert.DateTimeNow;
                    // Goes through the record overload, which copies status, message and modify
                    // date onto the newest upgrade record.
                    new UpgradeManager().SaveUpgradeRecord(currentUpgrade);
                    return;
                }
                // admin_run == 1 is passed as the third argument, and the updater gets an empty
                // argument string.
                ProcessManager.ProcessStart(updater, "", runAdmin, false);
            }
            catch (Exception err)
            {
                CommonMethod.WriteLogErr(err.Message);
            }
        }

        /// <summary>
        /// 获取当前升级信息
        /// </summary>
        /// <returns></returns>
        public static Upgrade GetCurrentUpgrade()
        {
            Upgrade upgrade = null;
            SQLiteHelper sqLiteHelper = new SQLiteHelper();
            SQLiteConnection sqliteCon = sqLiteHelper.GetSQLiteConnection();
            IUpgradeService service = new UpgradeService();
            try
            {
                sqliteCon.Open();
                // Detail rows are loaded only when an upgrade row exists. An error is logged and,
                // depending on where it happens, gives null or an upgrade without details.
                upgrade = service.GetUpgrade(sqLiteHelper, sqliteCon);
                if (upgrade != null)
                {
                    upgrade.lsDetail = service.GetUpgradeDetail(sqLiteHelper, sqliteCon);
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                if (sqliteCon != null)
                {
                    sqliteCon.Close();
                }
            }
            return upgrade;
        }

        /// <summary>
        /// 升级完成
        /// </summary>
        public void UpgradeCompleted()
        {
            // Without version.dat there is no plan to finish, and the newest record is left
            // unchanged.
            if (!File.Exists(VersionDat))
            {
                CommonMethod.WriteExecLog("没有找到升级信息，无法执行后续操作。");
                return;
            }
            try
            {
                // 解析升级序列化文件
                Upgrade upgrade = UpgradeDeserialize(VersionDat);
                // A file that does not hold a string-wrapped JSON Upgrade gives null; version.dat
                // is then kept.
                if (upgrade == null)
                {
                    CommonMethod.WriteExecLog("没有找到升级信息，无法执行后续操作。");
                    return;
                }
                else if (upgrade.status == 0)
                {
                    // Status 0 returns before the record is saved and the file is deleted, so
                    // version.dat stays and the next call sees it again.
                    CommonMethod.WriteExecLog("没有升级，原因未知。");
                    return;
                }
                else if (upgrade.status == 1 && upgrade.upgrade_version != ApplicationInfo.AssemblyVersion.Replace(".", ""))
                {
                    upgrade.status = 2;
                    upgrade.message = "版本不匹配。计划版本：" + upgrade.upgrade_version + "，实际版本：" + ApplicationInfo.AssemblyVersion.Replace(".", "");
                }

                // The follow-up steps run only for a confirmed success. A failure, including a
                // version mismatch, skips them but is still saved, and the file is still deleted.
                if (upgrade.status == 1)
                {
                    //1、替换更新工具
                    CommonMethod.WriteExecLog("替换更新工具");
                    ReplaceUpdater();

                    //2、更新配置文件
                    CommonMethod.WriteExecLog("更新配置文件");
                    UpdateConfig();

                    // The success message is replaced with a fixed text before it is saved.
                    upgrade.message = "upgrade";
                }

                //3、保存升级记录
                SaveUpgradeRecord(upgrade);

                //4、删除序列化文件
                File.Delete(VersionDat);

                CommonMethod.WriteExecLog("升级完成。");
            }
            catch (Exception err)
            {
                // An error from opening or deleting version.dat lands here, and the file then
                // stays on disk.
                CommonMethod.WriteLogErr(err.Message);
            }
        }

        /// <summary>
        /// 替换更新器
        /// </summary>
        private void ReplaceUpdater()
        {
            string baseStr = ApplicationInfo.BaseDirectory;
            try
            {
                string file = SysDefault.UpdateApp;
                //先杀掉进程
                Process[] p = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(file));
                if (p.Length > 0)
                {
                    p[0].Kill();
                }
                // The new updater is taken from update\ first and from uTemp\ only when update\
                // has none. After a copy, FolderHelper.DeleteFiles is called on the source folder;
                // when neither folder holds the file, nothing changes.
                string folder = baseStr + @"update\";
                if (File.Exists(folder + file))
                {
                    File.Copy(folder + file, baseStr + file, true);
                    FolderHelper.DeleteFiles(folder);
                }
                else
                {
                    folder = baseStr + @"uTemp\";
                    if (File.Exists(folder + file))
                    {
                        File.Copy(folder + file, baseStr + file, true);
                        FolderHelper.DeleteFiles(folder);
                    }
                }
            }
            catch (Exception err)
            {
                CommonMethod.WriteLogErr(err.Message);
            }
        }

        /// <summary>
        /// 更新配置文件
        /// </summary>
        private void UpdateConfig()
        {
            // Works on the running executable's .config file and does nothing when that file is
            // missing.
            string configFile = Application.ExecutablePath + ".config";
            if (File.Exists(configFile))
            {
                try
                {
                    // Keys are matched by lowering both sides, so SAVEDATAPATH and savedatapath
                    // both count; when a key appears twice, the last entry wins.
                    string dataPathKey = "SaveDataPath".ToLower();
                    string execLogKey = "ExecLog".ToLower();
                    string dataPath = "";
                    string execLog = "";
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.Load(configFile);
                    XmlNode xmlNode = xmlDocument.SelectSingleNode("configuration");
                    if (xmlNode != null)
                    {
                        XmlNode appSettings = xmlNode.SelectSingleNode("appSettings");
                        if (appSettings != null)
                        {
                            foreach (XmlNode item in appSettings.SelectNodes("add"))
                            {
                                // An add node without a key attribute throws here. The catch below
                                // then ends the method before the section is removed or any INI
                                // value is written.
                                if (item.Attributes["key"].Value.ToLower() == dataPathKey)
                                {
                                    dataPath = item.Attributes["value"].Value;
                                }
                                else if (item.Attributes["key"].Value.ToLower() == execLogKey)
                                {
                                    execLog = item.Attributes["value"].Value;
                                }
                            }
                            // The whole appSettings section is removed and the file saved whether
                            // or not either key was found, so the values read above are the only
                            // copy left to migrate.
                            xmlNode.RemoveChild(appSettings);
                            xmlDocument.Save(configFile);
                        }
                    }
                    string value = IniFile.ReadIniData("APPLICATION", "location", "");
                    // location is filled in only when the INI has none and dataPath is not blank.
                    // An INI value that is already set, or a dataPath of only spaces, leaves it
                    // unchanged and is logged.
                    if (string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(dataPath) && dataPath.Trim().Length > 0)
                    {
                        CommonMethod.WriteExecLog("更新location");
                        IniFile.WriteIniData("APPLICATION", "location", dataPath);
                    }
                    else
                    {
                        CommonMethod.WriteExecLog("没有更新，location：" + value + " dataPath：" + dataPath);
                    }
                    // ExecLog is copied only when it is exactly 1; any other value, including
                    // empty, writes nothing.
                    if (execLog == "1")
                    {
                        IniFile.WriteIniData("CUSTOMPARAMETER", "ExecLog", execLog);
                    }
                    return;
                }
                catch (Exception ex)
                {
                    CommonMethod.WriteLogErr(ex.Message);
                    return;
                }
            }
        }

        /// <summary>
        /// 保存升级记录
        /// </summary>
        /// <param name="upgrade"></param>
        private void SaveUpgradeRecord(Upgrade upgrade)
        {
            SQLiteHelper sqLiteHelper = new SQLiteHelper();
            SQLiteConnection sqliteCon = sqLiteHelper.GetSQLiteConnection();
            SQLiteService service = new SQLiteService();
            IUpgradeRecordService service2 = new UpgradeRecordService();
            ParamSetService service3 = new ParamSetService();
            string baseDirectory = ApplicationInfo.BaseDirectory;
            try
            {
                sqliteCon.Open();
                // Copies status, message and modify date onto the newest upgrade record. With no
                // record, the access throws and is only logged.
                UpgradeRecord newUpgradeRecord = service2.GetNewUpgradeRecord(sqLiteHelper, sqliteCon);
                newUpgradeRecord.status = upgrade.status;
                newUpgradeRecord.message = upgrade.message;
                newUpgradeRecord.modify_date = upgrade.modify_date;
                service2.UpdateUpgradeRecord(sqLiteHelper, sqliteCon, newUpgradeRecord);
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                if (sqliteCon != null)
                {
                    sqliteCon.Close();
                }
            }
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="file">序列化文件</param>
        private Upgrade UpgradeDeserialize(string file)
        {
            Upgrade upgrade = null;
            // The stream is opened outside the try, so a missing or locked file throws to the
            // caller. Only SerializationException is caught below; other errors also reach the
            // caller.
            FileStream fileStream = new FileStream(file, FileMode.Open);
            try
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                // The file holds a BinaryFormatter-wrapped string containing the JSON of an
                // Upgrade, the format UpgradeSerialize writes; the binder lets only System.String
                // through.
                binaryFormatter.Binder = new StringOnlyBinder();
                string text = binaryFormatter.Deserialize(fileStream).ToString();
                // An empty string gives null.
                if (text.Length > 0)
                {
                    upgrade = (CommonMethod.Json2Obj(text, typeof(Upgrade)) as Upgrade);
                }
            }
            catch (SerializationException err)
            {
                CommonMethod.WriteLogErr(err.Message);
            }
            finally
            {
                fileStream.Close();
            }
            return upgrade;
        }

        /// <summary>
        /// 只允许反序列化字符串
        /// </summary>
        private sealed class StringOnlyBinder : SerializationBinder
        {
            /// <summary>
            /// The assembly name is ignored and only the type name is compared with System.String.
            /// Any other type ends deserialization with a SerializationException, which
            /// UpgradeDeserialize logs and turns into null.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(string).FullName)
                {
                    return typeof(string);
                }
                throw new SerializationException("不支持的类型：" + typeName);
            }
        }

        /// <summary>
        /// 序列化更新信息
        /// </summary>
        /// <param name="file">保存的序列化文件</param>
        /// <param name="myUpgrade">要序列化的更新信息</param>
        /// <returns></returns>
        public static string UpgradeSerialize(string file, Upgrade myUpgrade)
        {
            // Returns 1 on success. An empty string means the file could not be opened or written,
            // with the error logged.
            string result = string.Empty;
            try
            {
                // FileMode.Create replaces an existing file, and the Upgrade is stored as its JSON
                // text wrapped in a string, matching what UpgradeDeserialize accepts.
                FileStream fileStream = new FileStream(file, FileMode.Create);
                fileStream.Seek(0L, SeekOrigin.Begin);
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                try
                {
                    binaryFormatter.Serialize(fileStream, CommonMethod.Obj2Json(myUpgrade));
                    result = "1";
                }
                catch (SerializationException err)
                {
                    CommonMethod.WriteLogErr(err.Message);
                }
                finally
                {
                    fileStream.Close();
                }
            }
            catch (Exception err)
            {
                CommonMethod.WriteLogErr(err.Message);
            }
            return result;
        }

        /// <summary>
        /// 是否检查升级
        /// </summary>
        /// <returns></returns>
        private bool IsCheck()
        {
            bool flag = true;
            SQLiteHelper sqLiteHelper = new SQLiteHelper();
            SQLiteConnection sqliteCon = sqLiteHelper.GetSQLiteConnection();
            IUpgradeRecordService service = new UpgradeRecordService();
            try
            {
                sqliteCon.Open();
                UpgradeRecord newUpgradeRecord = service.GetNewUpgradeRecord(sqLiteHelper, sqliteCon);
                // The newest record's create_date and today are compared by their short date text,
                // so only the calendar day matters, and a record from today returns false. No
                // record, or an error such as an unparsable date, returns true.
                if (newUpgradeRecord != null && Convert.ToDateTime(newUpgradeRecord.create_date).ToShortDateString().Equals(DateTime.Now.ToShortDateString()))
                {
                    flag = false;
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                sqliteCon.Close();
                sqliteCon = null;
            }
            return flag;
        }
    }
}
