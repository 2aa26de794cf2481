/*
 * Automates a disk-imaging tool's window to back up or restore the system partition for one
 * command, identified by the ID given at construction, and records the outcome in the local SQLite
 * database. OneKeyBackUp and SystemRestore each start the tool and poll for its main window. They
 * then walk its child controls by caption to click the partition action, read the image path from
 * the combo box's edit field, and click through the confirm dialogs. Before a backup,
 * CheckFilePath uses GetDiskListInfo's list of fixed drives to require enough free space on the
 * image's drive. Every failure path ends in OneKeyGhostFail, and the final confirm queues
 * OneKeyGhostSuccess on the thread pool just before the click that starts the job.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Management;
using System.IO;
using jallevik.MiniTool;
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.Model;

namespace BelreLix
{
    public class OneKeyGhost
    {
        /// <summary>
        /// Key of the command row in the database; OneKeyGhostFail and OneKeyGhostSuccess both look
        /// it up to write the result.
        /// </summary>
        private string ID { get; set; }
        public OneKeyGhost(string id)
        {
            ID = id;
        }

        /// <summary>
        /// Joined to the application base directory by plain string concatenation when the tool is
        /// started.
        /// </summary>
        private static string GhostName = @"plugs\OneKeyGhost.exe";
        /// <summary>
        /// FindWindow matches this against the whole main-window title, so it must equal the tool's
        /// title exactly.
        /// </summary>
        private static string ApplicationName = "OneKey Ghost V13.9.15.212";

        /// <summary>
        /// 一键备份
        /// </summary>
        public void OneKeyBackUp()
        {
            try
            {
                ProcessManager.ProcessStart(AppDomain.CurrentDomain.BaseDirectory + GhostName);
                IntPtr zeroPtr = IntPtr.Zero;
                StringBuilder sb = new StringBuilder(512);
                int timeOut = 0;
                IntPtr ghostForm = User32.FindWindow(null, ApplicationName);
                // An already open window sets the counter to its limit so the polling loop is
                // skipped; otherwise the loop polls up to 60 times at 500 ms, about 30 seconds.
                if (ghostForm != zeroPtr) timeOut = 60;
                while (timeOut < 60)
                {
                    timeOut++;
                    Thread.Sleep(500);
                    ghostForm = User32.FindWindow(null, ApplicationName);
                    if (ghostForm != zeroPtr)
                        break;
                }
                if (ghostForm != zeroPtr)
                {
                    // Child buttons are walked in order with FindWindowEx, passing the previous
                    // handle as the starting point, and the same StringBuilder holds the latest
                    // button's caption.
                    IntPtr btn = User32.FindWindowEx(ghostForm, zeroPtr, "Button", null);
                    if (btn != zeroPtr)
                    {
                        User32.GetWindowText(btn, sb, sb.Capacity);
                        // Loops until a button whose caption contains the partition-backup text is
                        // found; every later search starts after the button matched here.
                        while (sb.ToString().IndexOf("备份分区(&B)")==-1)
                        {
                            btn = User32.FindWindowEx(ghostForm, btn, "Button", null);
                            User32.GetWindowText(btn, sb, sb.Capacity);
                        }
                        //选择备份分区
                        User32.SendMessage(btn, User32.BM_CLICK, zeroPtr, null);
                        // The search continues from the clicked button; the image-path label is
                        // looked for among Button-class controls, and the ComboBox after it holds
                        // the path.
                        while (sb.ToString().IndexOf("GHO WIM ISO 映像路径：") == -1)
                        {
                            btn = User32.FindWindowEx(ghostForm, btn, "Button", null);
                            User32.GetWindowText(btn, sb, sb.Capacity);
                        }
                        btn =User32.FindWindowEx(ghostForm, btn, "ComboBox", null);
                        if (btn != zeroPtr)
                        {
                            // The path text lives in the combo box's child Edit control and is
                            // read with WM_GETTEXT into a 1024-character buffer.
                            btn = User32.FindWindowEx(btn, zeroPtr, "Edit", null);
                            if (btn != zeroPtr)
                            {
                                StringBuilder sb2 = new StringBuilder(1024);
                                User32.SendMessage(btn, User32.WM_GETTEXT, 1024, sb2);
                                string ghostImagePath = sb2.ToString();
                                // CheckFilePath records its own failure through OneKeyGhostFail,
                                // so only a return is needed here.
                                if (!CheckFilePath(ghostImagePath))
                                {
                                    return;
                                }
                                //选择备份镜像路径
                                while (sb.ToString().IndexOf("确定(&Y)") == -1)
                                {
                                    btn = User32.FindWindowEx(ghostForm, btn, "Button", null);
                                    User32.GetWindowText(btn, sb, sb.Capacity); 
                                }
                                // PostMessage returns without waiting for the click to be handled,
                                // so this thread can go on to poll for the dialogs the click
                                // opens.
                                User32.PostMessage(btn, User32.BM_CLICK, 0, 0);
                                //如果备份文件存在覆盖弹出框
                                if (File.Exists(ghostImagePath))
                                {
                                    timeOut = 0;
                                    while (timeOut < 10)
                                    {
                                        timeOut++;
                                        Thread.Sleep(100);
                                        ghostForm = User32.FindWindow(null, "OneKey Ghost");
                                        if (ghostForm != zeroPtr)
                                            break;
                                    }
                                    if (ghostForm != zeroPtr)
                                    {
                                        btn = User32.FindWindowEx(ghostForm, zeroPtr, "Button", null);
                                        User32.SendMessage(btn, User32.BM_CLICK, zeroPtr, null);
                                    }
                                    else
                                    {
                                        OneKeyGhostFail("没有找到"+ApplicationName+"的覆盖弹出框");
                                        return;
                                    }
                                }
                                // The final confirmation dialog is awaited for up to 10 polls of 1
                                // second, found by the short window title.
                                timeOut = 0;
                                while (timeOut < 10)
                                {
                                    timeOut++;
                                    Thread.Sleep(1000);
                                    ghostForm = User32.FindWindow(null, "OneKey Ghost");
                                    if (ghostForm != zeroPtr)
                                        break;
                                }
                                if (ghostForm != zeroPtr) 
                                {
                                    btn = User32.FindWindowEx(ghostForm, zeroPtr, "Button", null);
                                    //一键恢复确定弹出进度条
                                    ThreadPool.QueueUserWorkItem(OneKeyGhostSuccess,0);
                                    User32.PostMessage(btn, User32.BM_CLICK, 0, 0);
                                    Thread.Sleep(5000);//等待重启
                                }
                                else
                                {
                                    OneKeyGhostFail("没有找到" + ApplicationName + "的确认弹出框");
                                }
                            }
                            else
                            {
                                OneKeyGhostFail("没有找到" + ApplicationName + "映像路径的Edit");
                            }
                        }
                        else
                        {
                            OneKeyGhostFail("没有找到" + ApplicationName + "的映像路径");
                        }
                    }
                    else
                    {
                        OneKeyGhostFail("没有找到" + ApplicationName + "的Button");
                    }
                }
                else
                {
                    OneKeyGhostFail("没有找到" + ApplicationName + "的窗口");
                }
            }
            catch (Exception ex)
            {
                // Any exception in the sequence is recorded as the command's failure, using its
                // message.
                OneKeyGhostFail(ex.Message);
            }

        }
        /// <summary>
        /// 一键还原
        /// </summary>
        public void SystemRestore()
        {
            try
            {
                 // Same start-and-poll sequence as OneKeyBackUp, waiting about 30 seconds at most
                 // for the main window.
                 ProcessManager.ProcessStart(AppDomain.CurrentDomain.BaseDirectory + GhostName);
                 IntPtr zeroPtr = IntPtr.Zero;
                 StringBuilder sb = new StringBuilder(512);
                 int timeOut = 0;
                 IntPtr ghostForm = User32.FindWindow(null, ApplicationName);
                 if (ghostForm != zeroPtr ) timeOut = 60;
                 while (timeOut < 60)
                 {
                     timeOut++;
                     Thread.Sleep(500);
                     ghostForm = User32.FindWindow(null, ApplicationName);
                     if (ghostForm != zeroPtr)
                         break;
                 }
                 if (ghostForm != zeroPtr)
                 {
                     IntPtr btn = User32.FindWindowEx(ghostForm, zeroPtr, "Button", null);
                     if (btn != zeroPtr)
                     {
                         User32.GetWindowText(btn, sb, sb.Capacity);
                         // Finds the partition-restore button the same way as the backup button,
                         // with the caption kept in sb for the searches that follow.
                         while (sb.ToString().IndexOf("还原分区(&R)") == -1)
                         {
                             btn = User32.FindWindowEx(ghostForm, btn, "Button", null);
                             User32.GetWindowText(btn, sb, sb.Capacity);
                         }
                         //选择还原分区
                         User32.SendMessage(btn, User32.BM_CLICK, zeroPtr, null);
                         while (sb.ToString().IndexOf("GHO WIM ISO 映像路径：") == -1)
                         {
                             btn = User32.FindWindowEx(ghostForm, btn, "Button", null);
                             User32.GetWindowText(btn, sb, sb.Capacity);
                         }
                         btn = User32.FindWindowEx(ghostForm, btn, "ComboBox", null);
                         if (btn != zeroPtr)
                         {
                             btn = User32.FindWindowEx(btn, zeroPtr, "Edit", null);
                             if (btn != zeroPtr)
                             {
                                 //获取一键备份窗口上面已经包含的备份文件路径
                                 StringBuilder sb2 = new StringBuilder(1024);
                                 User32.SendMessage(btn, User32.WM_GETTEXT, 1024,sb2);
                                 // No space check is made for a restore; the image path already
                                 // shown in the tool must name an existing file.
                                 if (!File.Exists(sb2.ToString()))
                                 {
                                     OneKeyGhostFail("没有找到备份文件");
                                     return;
                                 }
                                 while (sb.ToString().IndexOf("确定(&Y)") == -1)
                                 {
                                     btn = User32.FindWindowEx(ghostForm, btn, "Button", null);
                                     User32.GetWindowText(btn, sb, sb.Capacity); 
                                 }
                                 User32.PostMessage(btn, User32.BM_CLICK, 0, 0);
                                 timeOut = 0;
                                 // Waits up to 10 polls of 500 ms for the confirm dialog with the
                                 // short title.
                                 while (timeOut < 10)
                                 {
                                     timeOut++;
                                     Thread.Sleep(500);
                                     ghostForm = User32.FindWindow(null, "OneKey Ghost");
                                     if (ghostForm != zeroPtr)
                                         break;
                                 }
                                 if (ghostForm != zeroPtr)
                                 {
                                     //一键恢复确定弹出进度条
                                     btn = User32.FindWindowEx(ghostForm, zeroPtr, "Button", null);
                                     // Queued before the posted click, in the same order as in
                                     // OneKeyBackUp.
                                     ThreadPool.QueueUserWorkItem(OneKeyGhostSuccess, 1);
                                     User32.PostMessage(btn, User32.BM_CLICK, 0, 0);
                                     Thread.Sleep(5000);//等待重启
                                 }
                                 else
                                 {
                                     OneKeyGhostFail("没有找到" + ApplicationName + "的确认弹出框");
                                 }
                             }
                             else
                             {
                                 OneKeyGhostFail("没有找到" + ApplicationName + "映像路径的Edit");
                             }
                         }
                         else
                         {
                             OneKeyGhostFail("没有找到" + ApplicationName + "的映像路径");
                         }
                     }
                     else
                     {
                         OneKeyGhostFail("没有找到" + ApplicationName + "的Button");
                     }
                 }
                 else
                 {
                     OneKeyGhostFail("没有找到" + ApplicationName + "的窗口");
                 }
            }
            catch (Exception ex)
            {
                OneKeyGhostFail(ex.Message);
            }
        }

        //执行一键恢复失败
        public  void OneKeyGhostFail(string message)
        {
            // The message is written to the error log first, so it is kept even when the database
            // update below fails.
            CommonMethod.WriteLogErr(message);
            SQLiteHelper sh = new SQLiteHelper();
            var sqlconnection = sh.GetSQLiteConnection();
            IInstructionService iins = new InstructionService();
            try
            {
                sqlconnection.Open();
                // Marks the command as executed with status 2 and the message; a missing row is
                // only logged.
                cc_instruction instruction = iins.GetInstruction(sh,sqlconnection,ID);
                if (instruction != null)
                {
                    instruction.is_exec = 1;
                    instruction.result_message = message;
                    instruction.result_status = 2;//失败
                    // Stored as text in year-month-day hour:minute:second.millisecond form.
                    instruction.modify_date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    iins.UpdateInstruction(sh,sqlconnection, instruction);
                }
                else
                {
                    CommonMethod.WriteExecLog("没有找到指令信息。ID：" + ID);
                }
            }
            catch (Exception ex)
            {
                // Errors raised inside the try are logged and not rethrown, so a failed update
                // does not interrupt the caller's failure path.
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally {
                if(sqlconnection != null) sqlconnection.Close();
            }
        }
        //执行一键恢复成功后会优先执行这个方法
        public  void OneKeyGhostSuccess(object type)
        {
            // Takes an object so it can be queued as a thread-pool callback; an argument whose
            // string is "0" logs the backup wording, and anything else logs the restore wording.
            CommonMethod.WriteExecLog((type.ToString()=="0"?"一键备份":"一键还原")+"成功");
            SQLiteHelper sh = new SQLiteHelper();
            var sqlconnection = sh.GetSQLiteConnection();
            IInstructionService iins = new InstructionService();
            try
            {
                sqlconnection.Open();
                cc_instruction instruction = iins.GetInstruction(sh, sqlconnection, ID);
                if (instruction != null)
                {
                    instruction.is_exec = 1;
                    // Status 1 marks success; result_message is left as already stored.
                    instruction.result_status = 1;//成功
                    instruction.modify_date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    iins.UpdateInstruction(sh, sqlconnection, instruction);
                }
                else
                {
                    CommonMethod.WriteExecLog("没有找到指令信息。ID：" + ID);
                }
            }
            catch (Exception ex)
            {
                // Errors here go to the execution log rather than the error log.
                CommonMethod.WriteExecLog(ex.Message);
            }
            finally
            {
                if (sqlconnection != null) sqlconnection.Close();
            }
        }

       

        #region 工具方法

        /// <summary>
        /// 检测备份文件是否符合要求
        /// </summary>
        /// <param name="file">备份文件路径</param>
        /// <returns></returns>
        public bool CheckFilePath(string file)
        {
            bool ret = false;
            try
            {
                // Drive prefix up to and including the first colon, so "D:\Backup\sys.gho" gives
                // "D:"; a path with no colon gives an empty string, which matches no drive.
                string fileDirve = file.Substring(0, file.IndexOf(":") + 1);
                List<HardDiskPartition> hardDiskPartiyionList = GetDiskListInfo();
                // Fewer than two fixed drives, or a null list from a failed query, fails the
                // check.
                if (hardDiskPartiyionList != null && hardDiskPartiyionList.Count > 1)
                {//至少有1个盘符+默认盘符=两个盘符
                    // SingleOrDefault throws when more than one drive is marked primary; the catch
                    // below then records that exception's message as the failure.
                    HardDiskPartition primaryPartition = hardDiskPartiyionList.Where(p => p.IsPrimary).SingleOrDefault();
                    if (primaryPartition != null)//循环第一个主分区
                    {
                        HardDiskPartition savePartition = hardDiskPartiyionList.Where(p => p.PartitionName == fileDirve).SingleOrDefault();
                        if (savePartition != null)
                        {//如果系统盘使用的空间/2小于备份盘剩余空间则备份成功
                            // Sizes are in GiB: a 100 GiB system drive with 40 free has 60 used,
                            // so the image drive needs more than 30 free.
                            if (((primaryPartition.SumSpace-primaryPartition.FreeSpace)/2) < savePartition.FreeSpace)
                            {
                                ret = true;
                            }
                            else
                            {
                                OneKeyGhostFail("备份失败,默认备份盘剩余空间不足");
                            }
                        }
                        else
                        {
                            OneKeyGhostFail("备份失败,没有找到备份盘信息");
                        }
                    }
                    else
                    {
                        OneKeyGhostFail("备份失败,没有找到系统安装盘信息");
                    }
                }
                else
                {
                    OneKeyGhostFail("备份失败,系统必须存在一个以上盘符");
                }
            }
            catch (Exception ex)
            {
                OneKeyGhostFail(ex.Message);
            }
            // Returns true only when the space rule passes; every false result has already been
            // recorded through OneKeyGhostFail.
            return ret;
        }

        /// <summary>
        /// Returns a path to an existing image for a restore, or an empty string when none is
        /// found; unlike CheckFilePath it writes nothing to the database and only logs exceptions.
        /// </summary>
        public string GetRestoreFilePath(string file)
        {
            string restoreFilePath = "";
            try
            {
                string fileDirve = file.Substring(0, file.IndexOf(":") + 1); 
                List<HardDiskPartition> hardDiskPartiyionList = GetDiskListInfo();
                if (hardDiskPartiyionList != null && hardDiskPartiyionList.Count > 1)
                {//至少有1个盘符+默认盘符=两个盘符
                    HardDiskPartition primaryPartition = hardDiskPartiyionList.Where(p => p.IsPrimary).SingleOrDefault();
                    if (primaryPartition != null)//循环第一个主分区
                    {
                        HardDiskPartition savePartition = hardDiskPartiyionList.Where(p => p.PartitionName == fileDirve).SingleOrDefault();
                        // The original path is kept only when its drive is one of the fixed
                        // drives, InChinese2 returns false for it and the file exists.
                        if (savePartition != null && !InChinese2(file) && File.Exists(file))
                        {//如果原路径存在且不含中文则使用原路径
                            restoreFilePath = file;
                        }
                        else
                        {//否则使用其他盘符对应的路径
                            // Tries the same path after the colon on each non-primary drive in
                            // list order: with C: primary and D:, E: as the others, "C:\gho\a.gho"
                            // is tried as "D:\gho\a.gho" and then "E:\gho\a.gho", stopping at the
                            // first that exists.
                            for (int i = 1; i <= hardDiskPartiyionList.Count - 1; i++)
                            {//至少有1个盘符+默认盘符=两个盘符
                                // ElementAtOrDefault returns null once i-1 passes the number of
                                // non-primary drives, and the null check below skips that case.
                                savePartition = hardDiskPartiyionList.Where(p => !p.IsPrimary).ElementAtOrDefault(i - 1);
                                if (savePartition!=null&&File.Exists(savePartition.PartitionName + file.Substring(file.IndexOf(":")+1)))
                                {//查找含有备份文件的盘符
                                    restoreFilePath = savePartition.PartitionName + file.Substring(file.IndexOf(":")+1);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                restoreFilePath = "";
                CommonMethod.WriteLogErr(ex.Message);
            }
            return restoreFilePath;
        }

        //检测是否包含中文(字母和符号除外)
        public static bool InChinese2(string StrChineseString)
        {
            int j = 0;
            int i = 0;
            i = StrChineseString.Length;

            // An empty string returns false; a null one throws when Length is read.
            if (i < 1) return false;

            // Encoding.Default is the system's ANSI code page, so the bytes tested, and the
            // result, depend on the machine's locale.
            byte[] bytestr = System.Text.Encoding.Default.GetBytes(StrChineseString);
            // j is advanced twice per pass, once in the body and once by the for, so bytes are
            // read as pairs starting at index 0, 2, 4 and so on.
            for (j = 0; j <= bytestr.Length - 1; j++)
            {
                i = (int)bytestr[j];
                j = j + 1;
                // A first byte of a pair above 160 returns true at once.
                if (i > 160) return true;
                if (j < bytestr.Length)
                {
                    // Otherwise the pair is combined as first*256+second-65536 and tested against
                    // the range; for example, bytes 65 and 66 give 16706-65536 = -48830, which is
                    // outside it.
                    i = (i * 256 + (int)bytestr[j] - 65536);
                    if (i > -20320 && i < -10246)
                    {
                        return true;
                    }
                }
            }
            // A final unpaired byte is only checked against 160.
            return false;
        }

        /// <summary>
        /// 获取硬盘分区信息
        /// </summary>
        /// <returns></returns>
        private List<HardDiskPartition> GetDiskListInfo()
        {
            // Stays null when the query fails or returns no disks, which callers treat the same as
            // having too few drives.
            List<HardDiskPartition> resultList = null;
            try
            {
                ManagementObjectSearcher mos = new ManagementObjectSearcher(new SelectQuery("select * from win32_logicaldisk"));
                ManagementObjectCollection moc = mos.Get();
                if (moc != null && moc.Count > 0)
                {
                    resultList = new List<HardDiskPartition>();
                    HardDiskPartition hardDiskPartition = null;
                    foreach (ManagementObject mo in mos.Get())
                    {
                        // Keeps only local fixed disks; System.IO.DriveType.Fixed is 3, the same
                        // code WMI uses for a local disk.
                        if (Convert.ToInt32(mo["DriveType"]) == Convert.ToInt32(DriveType.Fixed))
                        {
                            hardDiskPartition = new HardDiskPartition();
                            // Byte counts are divided by 1024 three times, so 53687091200 bytes
                            // becomes 50 GiB.
                            hardDiskPartition.FreeSpace = Convert.ToDouble(mo["FreeSpace"]) / 1024 / 1024 / 1024;
                            hardDiskPartition.SumSpace = Convert.ToDouble(mo["Size"]) / 1024 / 1024 / 1024;
                            // DeviceID is the drive letter with its colon, such as "C:", the same
                            // form CheckFilePath builds from the image path.
                            hardDiskPartition.PartitionName = mo["DeviceID"].ToString();
                            hardDiskPartition.IsPrimary = string.Equals(hardDiskPartition.PartitionName, Environment.GetEnvironmentVariable("SystemDrive"), StringComparison.OrdinalIgnoreCase);
                            resultList.Add(hardDiskPartition);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, and the list built so far, or null, is returned.
                CommonMethod.WriteLogErr(ex.Message);
            }
            return resultList;
        }

        #endregion
    }
}
