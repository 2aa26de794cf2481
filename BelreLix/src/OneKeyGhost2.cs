/*
 * Drives an external backup/restore tool by finding its windows and controls by title and class
 * name, then pressing them with window messages. OneKeyBackUp and SystemRestore both launch the
 * tool, poll for its main window, select a radio option, type a backup file path into a combo box
 * and step through the confirmation dialogs. Before that, SetBackFile or GetBackFile picks the
 * file, using the fixed-drive list from GetDiskListInfo. Every failure path ends in
 * OneKeyGhostFail, and a finished backup or restore ends in OneKeyGhostSuccess. Both update the instruction
 * row whose key is the ID passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.IO;
using System.Text;
using jallevik.MiniTool;
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.Model;

namespace BelreLix
{
    /// <summary>
    /// Each instance serves one instruction, because both result writers look the row up by the ID
    /// given at construction.
    /// </summary>
    public class OneKeyGhost2
    {
        /// <summary>
        /// Key of the instruction row that OneKeyGhostFail and OneKeyGhostSuccess load and update.
        /// It is set only by the constructor.
        /// </summary>
        private string ID { get; set; }

        /// <summary>
        /// Path of the tool relative to AppDomain.CurrentDomain.BaseDirectory. Both entry points
        /// check that it exists before starting it.
        /// </summary>
        private static string GhostName = "plugs\\OneKey.exe";
        /// <summary>
        /// Exact window title passed to FindWindow, both for the main window and for every later
        /// dialog, so all the dialog lookups depend on the tool reusing this title.
        /// </summary>
        private static string ApplicationName = "OneKey 一键还原 8.2.3";

        /// <summary>
        /// The id is not checked here. An unknown id only shows up later, as a "not found" line in
        /// the execution log.
        /// </summary>
        public OneKeyGhost2(string id)
        {
            this.ID = id;
        }

        /// <summary>
        /// 一键备份
        /// </summary>
        public void OneKeyBackUp()
        {
            // Missing tool: the failure is recorded and nothing is launched.
            if (!System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + GhostName))
            {
                this.OneKeyGhostFail("没有找到备份工具");
                return;
            }
            try
            {
                #region 调用外部程序
                // The loop that follows polls 60 times at 500 ms, so the tool's main window has
                // about 30 seconds to appear before the run is recorded as failed.
                ProcessManager.ProcessStart(AppDomain.CurrentDomain.BaseDirectory + GhostName);
                IntPtr hwndNull = IntPtr.Zero;
                StringBuilder sb = new StringBuilder(512);
                IntPtr hwnd = hwndNull;
                for (int i = 0; i < 60; i++)
                {
                    System.Threading.Thread.Sleep(500);
                    hwnd = User32.FindWindow(null, ApplicationName);
                    if (hwnd != hwndNull)
                        break;
                }
                if (hwnd == hwndNull)
                {
                    this.OneKeyGhostFail("没有找到" + ApplicationName + "的窗口");
                    return;
                }

                IntPtr hwndChild;
                IntPtr hwndChild2;
                // Walks down from the main window to its TPageControl and then to the first
                // TTabSheet. The radio buttons and the path group box are searched under that tab
                // sheet.
                hwndChild = User32.FindWindowEx(hwnd, hwndNull, "TPageControl", null);
                if (hwndChild == hwndNull)
                {
                    this.OneKeyGhostFail("没有找到选项卡");
                    return;
                }
                hwndChild = User32.FindWindowEx(hwndChild, hwndNull, "TTabSheet", null);
                if (hwndChild == hwndNull)
                {
                    this.OneKeyGhostFail("没有找到“常规”选项卡");
                    return;
                }
                System.Threading.Thread.Sleep(100);
                #region restore

                hwndChild2 = hwndChild;
                // Starts from the first TRadioButton on the tab sheet and reads its caption into
                // sb, which the loop below tests.
                hwndChild2 = User32.FindWindowEx(hwndChild2, hwndNull, "TRadioButton", null);
                if (hwndChild2 == hwndNull)
                {
                    this.OneKeyGhostFail("TRadioButton");
                    return;
                }
                User32.GetWindowText(hwndChild2, sb, sb.Capacity);
                // Moves on to the next TRadioButton until a caption contains "备份系统(&B)", the
                // backup option.
                while (sb.ToString().IndexOf("备份系统(&B)") == -1)
                {
                    hwndChild2 = User32.FindWindowEx(hwndChild, hwndChild2, "TRadioButton", null);
                    User32.GetWindowText(hwndChild2, sb, sb.Capacity);
                }
                // Clicks the radio button with SendMessage, which returns only after the click is
                // handled, so the option is selected before the path is entered.
                User32.SendMessage(hwndChild2, CommonMethod.BM_CLICK, hwndNull, null);
                #endregion
                hwndChild2 = User32.FindWindowEx(hwndChild, hwndNull, "TGroupBox", null);
                if (hwndChild2 == hwndNull)
                {
                    this.OneKeyGhostFail("没有tgroup");
                    return;
                }
                hwndChild2 = User32.FindWindowEx(hwndChild2, hwndNull, "TComboBox", null);
                if (hwndChild2 == hwndNull)
                {
                    this.OneKeyGhostFail("TComboBox");
                    return;
                }
                // Path chain: TGroupBox, then TComboBox, then the combo's inner Edit control,
                // which is the one that receives the text.
                hwndChild2 = User32.FindWindowEx(hwndChild2, hwndNull, "Edit", null);
                if (hwndChild2 == hwndNull)
                {
                    this.OneKeyGhostFail("edit");
                    return;
                }

                // 添加备份位置
                string file = SetBackFile();
                // SetBackFile returns an empty string when no non-primary partition has more free
                // space than the primary partition uses, or when it throws. Either way this is
                // reported as not enough space.
                if (string.IsNullOrEmpty(file))
                {
                    this.OneKeyGhostFail("目标分区空间不足以备份，请选择其他分区或清理后重试。");
                    return;
                }
                StringBuilder sb1 = new StringBuilder(1024);
                sb1.Append(file);
                // WM_SETTEXT puts the chosen path, such as "D:\SYSAFENGhost\Bak.GHO", into the
                // Edit control, as if it had been typed.
                User32.SendMessage(hwndChild2, CommonMethod.WM_SETTEXT, 1024, sb1);

                hwndChild2 = hwndNull;
                // sb still holds the backup radio caption here, so the loop enters and walks the
                // main window's TButton children until one reads "确定(&O)".
                while (sb.ToString().IndexOf("确定(&O)") == -1)
                {
                    hwndChild2 = User32.FindWindowEx(hwnd, hwndChild2, "TButton", null);
                    User32.GetWindowText(hwndChild2, sb, sb.Capacity);
                }
                // PostMessage queues the click and returns at once, so this thread can go on to
                // poll for the dialog the click opens.
                User32.PostMessage(hwndChild2, CommonMethod.BM_CLICK, 0, 0);//窗口：开始备份  按钮：确定
                #endregion

                //等窗口 备份完成
                IntPtr hwndMain = hwnd;
                for (int i = 0; i < 10; i++)
                {
                    // Polls once a second for up to 10 seconds for a window with the tool's title.
                    // That window is taken as the dialog that follows the OK click.
                    System.Threading.Thread.Sleep(1000);
                    hwnd = User32.FindWindow(null, ApplicationName);
                    if (hwnd != hwndNull && hwnd != hwndMain)
                        break;
                }
                if (hwnd == hwndNull || hwnd == hwndMain)
                {
                    this.OneKeyGhostFail("没有找到确认窗口");
                    return;
                }
                // The first "Button" child decides the branch. A caption containing "确定" marks an
                // error box, and its text is logged as the failure. Otherwise the dialog is
                // treated as the completion prompt.
                hwndChild = User32.FindWindowEx(hwnd, hwndNull, "Button", null);
                User32.GetWindowText(hwndChild, sb, sb.Capacity);
                if (sb.ToString().IndexOf("确定") > -1)
                {
                    #region 获取报错信息，并记录日志
                    StringBuilder sbs1 = new StringBuilder();
                    // Reads the next two Static siblings after that button and joins their
                    // non-empty texts into one failure message. If both are empty, a generic
                    // backup failure message is used instead.
                    for (int j = 0; j < 2; j++)
                    {
                        StringBuilder sbs = new StringBuilder(512);
                        hwndChild = User32.FindWindowEx(hwnd, hwndChild, "Static", null);
                        User32.GetWindowText(hwndChild, sbs, sbs.Capacity);
                        if (sbs.Length > 0)
                        {
                            sbs1.Append(sbs);
                        }
                    }
                    if (sbs1.Length > 0)
                    {
                        this.OneKeyGhostFail(sbs1.ToString());
                    }
                    else
                    {
                        this.OneKeyGhostFail("一键备份失败");
                    }
                    #endregion
                    return;
                }
                // 备份/还原 完成 确认窗口
                hwndChild2 = hwndNull;
                // Finds the "是(&Y)" TButton on the dialog and posts a click to it, accepting the
                // prompt.
                while (sb.ToString().IndexOf("是(&Y)") == -1)
                {
                    hwndChild2 = User32.FindWindowEx(hwnd, hwndChild2, "TButton", null);
                    User32.GetWindowText(hwndChild2, sb, sb.Capacity);
                }
                User32.PostMessage(hwndChild2, CommonMethod.BM_CLICK, 0, 0);//窗口：备份/还原完成 按钮：是

                // Waits a fixed 3 seconds, then looks up the window by title again and repeats the
                // error-box test on the window it finds.
                System.Threading.Thread.Sleep(3000);
                hwnd = User32.FindWindow(null, ApplicationName);
                if (hwnd == hwndNull)
                {
                    this.OneKeyGhostFail("没有找到确认框");
                    return;
                }
                hwndChild = User32.FindWindowEx(hwnd, hwndNull, "Button", null);//状态确认框，常规/首个按钮
                User32.GetWindowText(hwndChild, sb, sb.Capacity);
                // Same error-box test as above. A "确定" caption here also means failure, and the
                // Static texts become the message.
                if (sb.ToString().IndexOf("确定") > -1)
                {
                    #region 获取报错信息，并记录日志
                    StringBuilder sbs1 = new StringBuilder();
                    for (int j = 0; j < 2; j++)
                    {
                        StringBuilder sbs = new StringBuilder(512);
                        hwndChild = User32.FindWindowEx(hwnd, hwndChild, "Static", null);
                        User32.GetWindowText(hwndChild, sbs, sbs.Capacity);
                        if (sbs.Length > 0)
                        {
                            sbs1.Append(sbs);
                        }                        
                    }
                    if (sbs1.Length > 0)
                    {
                        this.OneKeyGhostFail(sbs1.ToString());
                    }
                    else
                    {
                        this.OneKeyGhostFail("一键备份失败");
                    }
                    #endregion
                    return;
                }
                
                // Restarts the sibling walk from the first TButton, looking for the caption
                // "马上重启", the restart button.
                hwndChild2 = hwndNull;
                //进度提示窗口 按钮：马上重启
                while (sb.ToString().IndexOf("马上重启") == -1)
                {
                    hwndChild2 = User32.FindWindowEx(hwnd, hwndChild2, "TButton", null);
                    User32.GetWindowText(hwndChild2, sb, sb.Capacity);
                }

                // Marks the instruction successful on a pool thread, with state 0 meaning backup,
                // before the restart button is clicked. The 100 ms pause lets that work item start
                // before the click goes out.
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(OneKeyGhostSuccess), 0);// 成功提示

                System.Threading.Thread.Sleep(100);
                User32.PostMessage(hwndChild2, CommonMethod.BM_CLICK, 0, 0);//窗口：进度提示窗口 按钮：马上重启
            }
            catch (Exception ex)
            {
                // Any exception from the window calls or the path setup is recorded as a failure
                // with its message.
                this.OneKeyGhostFail(ex.Message);
            }
        }

        /// <summary>
        /// 一键恢复
        /// </summary>
        public void SystemRestore()
        {
            // Missing tool: the failure is recorded and nothing is launched.
            if (!System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + GhostName))
            {
                this.OneKeyGhostFail("没有找到备份工具");
                return;
            }
            try
            {
                // 添加还原位置
                string file = GetBackFile();
                // The backup file is found before the tool is started, so a missing Bak.GHO fails
                // the run without opening any window.
                if (string.IsNullOrEmpty(file))
                {
                    this.OneKeyGhostFail("没有找到.GHO备份文件");
                    return;
                }

                #region 调用外部程序
                // Launch, the 30-second poll for the main window and the tab lookup are the same
                // as in the backup path.
                ProcessManager.ProcessStart(AppDomain.CurrentDomain.BaseDirectory + GhostName);
                IntPtr hwndNull = IntPtr.Zero;
                StringBuilder sb = new StringBuilder(512);
                IntPtr hwnd = hwndNull;
                for (int i = 0; i < 60; i++)
                {
                    System.Threading.Thread.Sleep(500);
                    hwnd = User32.FindWindow(null, ApplicationName);
                    if (hwnd != hwndNull)
                        break;
                }
                if (hwnd == hwndNull)
                {
                    this.OneKeyGhostFail("没有找到" + ApplicationName + "的窗口");
                    return;
                }

                IntPtr hwndChild;
                IntPtr hwndChild2;
                hwndChild = User32.FindWindowEx(hwnd, hwndNull, "TPageControl", null);
                if (hwndChild == hwndNull)
                {
                    this.OneKeyGhostFail("没有找到选项卡");
                    return;
                }
                hwndChild = User32.FindWindowEx(hwndChild, hwndNull, "TTabSheet", null);
                if (hwndChild == hwndNull)
                {
                    this.OneKeyGhostFail("没有找到“常规”选项卡");
                    return;
                }
                System.Threading.Thread.Sleep(100);
                #region restore
                hwndChild2 = User32.FindWindowEx(hwndChild, hwndNull, "TRadioButton", null);
                if (hwndChild2 == hwndNull)
                {
                    this.OneKeyGhostFail("TRadioButton");
                    return;
                }
                hwndChild2 = hwndNull;
                // sb is still empty at this point, so the loop always runs. It walks the tab
                // sheet's TRadioButton children until one caption contains "还原系统", the restore
                // option.
                while (sb.ToString().IndexOf("还原系统") == -1)
                {
                    hwndChild2 = User32.FindWindowEx(hwndChild, hwndChild2, "TRadioButton", null);
                    User32.GetWindowText(hwndChild2, sb, sb.Capacity);
                }
                User32.SendMessage(hwndChild2, CommonMethod.BM_CLICK, hwndNull, null);
                #endregion

                hwndChild2 = User32.FindWindowEx(hwndChild, hwndNull, "TGroupBox", null);
                if (hwndChild2 == hwndNull)
                {
                    this.OneKeyGhostFail("没有tgroup");
                    return;
                }
                hwndChild2 = User32.FindWindowEx(hwndChild2, hwndNull, "TComboBox", null);
                if (hwndChild2 == hwndNull)
                {
                    this.OneKeyGhostFail("TComboBox");
                    return;
                }
                hwndChild2 = User32.FindWindowEx(hwndChild2, hwndNull, "Edit", null);
                if (hwndChild2 == hwndNull)
                {
                    this.OneKeyGhostFail("edit");
                    return;
                }
                StringBuilder sb1 = new StringBuilder(1024);
                sb1.Append(file);
                User32.SendMessage(hwndChild2, CommonMethod.WM_SETTEXT, 1024, sb1);

                hwndChild2 = hwndNull;
                // Finds the first main-window TButton whose caption contains "确定" and posts a
                // click to it, which starts the restore.
                while (sb.ToString().IndexOf("确定") == -1)
                {
                    hwndChild2 = User32.FindWindowEx(hwnd, hwndChild2, "TButton", null);
                    User32.GetWindowText(hwndChild2, sb, sb.Capacity);
                }
                User32.PostMessage(hwndChild2, CommonMethod.BM_CLICK, 0, 0);//窗口：开始还原  按钮：确定
                #endregion

                //等窗口 还原确认
                IntPtr wkey = IntPtr.Zero;
                // Polls for up to 10 seconds for the confirmation window. If FindWindow still
                // returns the main window (wkey == hwnd), or nothing at all, no separate
                // confirmation appeared and the run fails.
                for (int i = 0; i < 10; i++)
                {
                    System.Threading.Thread.Sleep(1000);
                    wkey = User32.FindWindow(null, ApplicationName);
                    if (wkey != hwndNull)
                        break;
                }
                if (wkey == hwndNull || wkey == hwnd)
                {
                    this.OneKeyGhostFail("没有找到确认窗口");
                    return;
                }
                // A first "Button" reading "确定" is treated as an error box, and the next two
                // Static texts become the failure message. Otherwise the first TButton whose
                // caption contains "是" is clicked.
                hwndChild = User32.FindWindowEx(wkey, hwndNull, "Button", null);
                User32.GetWindowText(hwndChild, sb, sb.Capacity);
                if (sb.ToString().IndexOf("确定") > -1)
                {
                    #region 获取报错信息，并记录日志
                    StringBuilder sbs1 = new StringBuilder();
                    for (int j = 0; j < 2; j++)
                    {
                        StringBuilder sbs = new StringBuilder(512);
                        hwndChild = User32.FindWindowEx(wkey, hwndChild, "Static", null);
                        User32.GetWindowText(hwndChild, sbs, sbs.Capacity);
                        if (sbs.Length > 0)
                        {
                            sbs1.Append(sbs);
                        }
                    }
                    if (sbs1.Length > 0)
                    {
                        this.OneKeyGhostFail(sbs1.ToString());
                    }
                    else
                    {
                        this.OneKeyGhostFail("一键还原失败");
                    }
                    #endregion
                    return;
                }
                hwndChild = hwndNull;
                while (sb.ToString().IndexOf("是") == -1)
                {
                    hwndChild = User32.FindWindowEx(wkey, hwndChild, "TButton", null);
                    User32.GetWindowText(hwndChild, sb, sb.Capacity);
                }
                User32.PostMessage(hwndChild, CommonMethod.BM_CLICK, 0, 0);//窗口：备份/还原完成 按钮：是
                bool isRe = false;
                // Polls up to 1800 times, with a 100 ms sleep after each try, for a window with
                // the tool's title other than the main window. It checks up to four of its
                // TButtons for "马上重启" and clicks the first match.
                for (int i = 0; i < 1800; i++)
                {
                    wkey = User32.FindWindow(null, ApplicationName);
                    if (wkey != hwndNull && wkey != hwnd)
                    {
                        hwndChild = hwndNull;
                        for (int j = 0; j < 4; j++)
                        {
                            hwndChild = User32.FindWindowEx(wkey, hwndChild, "TButton", null);
                            User32.GetWindowText(hwndChild, sb, sb.Capacity);
                            if (sb.ToString().IndexOf("马上重启") > -1)
                            {
                                this.OneKeyGhostSuccess(1);// 成功提示
                                User32.PostMessage(hwndChild, CommonMethod.BM_CLICK, 0, 0);//窗口：进度提示窗口 按钮：马上重启
                                isRe = true;
                                break;
                            }
                        }
                    }
                    if (isRe)
                        break;
                    System.Threading.Thread.Sleep(100);
                }
                // isRe stays false when no restart button was clicked within the polling budget.
                // That is recorded as a failure.
                if (!isRe)
                {
                    this.OneKeyGhostFail("没有找到重启确认框");
                    return;
                }
            }
            catch (Exception ex)
            {
                this.OneKeyGhostFail(ex.Message);
            }
        }


        /// <summary>
        /// 报错并记录日志，更新指令执行结果
        /// </summary>
        /// <param name="message">报错信息</param>
        public void OneKeyGhostFail(string message)
        {
            //记录日志
            CommonMethod.WriteLogErr(message);

            // A new connection is opened for each call and closed in finally, so this method can
            // be called from any failure point, including a pool thread.
            SQLiteHelper dataFactory = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection dbconn = dataFactory.GetSQLiteConnection();
            IInstructionService instructionService = new InstructionService();
            try
            {
                dbconn.Open();
                // If the instruction row is found, it is marked executed (is_exec 1) with
                // result_status 2 and the failure message. The timestamp uses millisecond
                // precision.
                cc_instruction entity = instructionService.GetInstruction(dataFactory, dbconn, this.ID);
                if (entity != null)
                {
                    entity.is_exec = 1;
                    entity.result_message = message;
                    entity.result_status = 2;//失败
                    entity.modify_date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    instructionService.UpdateInstruction(dataFactory, dbconn, entity);
                }
                else
                {
                    // No row for this ID: the update is skipped and only noted in the execution
                    // log.
                    CommonMethod.WriteExecLog("没有找到指令信息。ID：" + this.ID);
                }
            }
            catch (Exception ex)
            {
                //数据库异常
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                // The connection is closed whether the update succeeded or threw. Database
                // exceptions are logged to the error log and never rethrown.
                if (dbconn != null) { dbconn.Close(); }
            }
        }

        /// <summary>
        /// 操作成功
        /// </summary>
        /// <param name="type">0：一键备份 1：一键还原</param>
        public void OneKeyGhostSuccess(object type)
        {
            //记录日志
            CommonMethod.WriteExecLog("一键" + (type.ToString() == "0" ? "备份" : "还原") + "成功");

            // Same load, update and close pattern as OneKeyGhostFail. The type argument only
            // changes the log wording: "0" gives backup, any other value gives restore.
            SQLiteHelper dataFactory = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection dbconn = dataFactory.GetSQLiteConnection();
            IInstructionService instructionService = new InstructionService();
            try
            {
                dbconn.Open();
                cc_instruction entity = instructionService.GetInstruction(dataFactory, dbconn, this.ID);
                if (entity != null)
                {
                    entity.is_exec = 1;
                    // Sets result_status to 1 and is_exec to 1 but leaves result_message
                    // unchanged.
                    entity.result_status = 1;//成功
                    entity.modify_date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    instructionService.UpdateInstruction(dataFactory, dbconn, entity);
                }
                else
                {
                    CommonMethod.WriteExecLog("没有找到指令信息。ID：" + this.ID);
                }
            }
            catch (Exception ex)
            { 
                //数据库异常
                CommonMethod.WriteExecLog(ex.Message);
            }
            finally
            {
                if (dbconn != null) { dbconn.Close(); }
            }

        }

        /// <summary>
        /// 设置备份文件存放地址，选择剩余空间足够的非系统盘符
        /// </summary>
        /// <returns></returns>
        public string SetBackFile()
        {
            // Returns the full Bak.GHO path on the chosen partition, or an empty string when no
            // partition fits or anything throws.
            string file = "";
            try
            {
                string filepath = "";
                List<HardDiskPartition> diskPDataList = GetDiskListInfo();
                if (diskPDataList != null)
                {
                    // The first partition flagged IsPrimary is the reference. Without one,
                    // filepath stays empty.
                    List<HardDiskPartition> diskp = diskPDataList.Where(p => p.IsPrimary == true).ToList();
                    if (diskp.Count > 0)
                    {
                        HardDiskPartition diskPinfo = diskp[0];

                        diskp = diskPDataList.Where(p => p.IsPrimary == false).ToList();
                        foreach (HardDiskPartition item in diskp)
                        {
                            // Picks the first non-primary partition whose free space is larger
                            // than the reference's used space. For example, a 100 GB primary with
                            // 40 GB free uses 60 GB, so D: with 80 GB free is chosen and D: with
                            // 50 GB free is skipped.
                            if (diskPinfo.SumSpace - diskPinfo.FreeSpace < item.FreeSpace)//所有数据占用空间小于对比盘符剩余空间
                            {
                                filepath = item.PartitionName;
                                break;
                            }
                        }
                    }
                }
                if (!string.IsNullOrEmpty(filepath))
                {
                    // Creates the SYSAFENGhost folder on the chosen partition if it is missing.
                    if (!Directory.Exists(filepath + "\\SYSAFENGhost"))
                    {
                        Directory.CreateDirectory(filepath + "\\SYSAFENGhost");
                    }


                    #region 删除非系统盘符上的GHO备份文件
                    // Deletes Bak.GHO from every non-primary partition, including the chosen one.
                    // After this there is a single backup location, and GetBackFile can only find
                    // the new file.
                    List<HardDiskPartition> delDiskP = diskPDataList.Where(p => p.IsPrimary == false).ToList();
                    foreach (HardDiskPartition item in delDiskP)
                    {
                        if (System.IO.File.Exists(item.PartitionName + "\\SYSAFENGhost\\Bak.GHO"))
                        {
                            System.IO.File.Delete(item.PartitionName + "\\SYSAFENGhost\\Bak.GHO");
                        }
                    }
                    #endregion


                    // The file name is always Bak.GHO, the same name GetBackFile searches for.
                    file = filepath + "\\SYSAFENGhost\\Bak.GHO";
                }
            }
            catch (Exception ex) { CommonMethod.WriteLogErr(ex.Message); }
            return file;
        }

        /// <summary>
        /// 获取还原文件
        /// </summary>
        /// <returns></returns>
        public string GetBackFile()
        {
            // Returns the first existing Bak.GHO in the SYSAFENGhost folders of non-primary
            // partitions, in the order GetDiskListInfo lists them, or an empty string.
            string file = "";
            List<string> listfile = new List<string>();
            try
            {
                List<HardDiskPartition> diskPDataList = GetDiskListInfo();
                if (diskPDataList != null)
                {
                    // The primary partition is never searched, matching where SetBackFile writes.
                    List<HardDiskPartition> delDiskP = diskPDataList.Where(p => p.IsPrimary == false).ToList();
                    foreach (HardDiskPartition item in delDiskP)
                    {
                        if (System.IO.File.Exists(item.PartitionName + "\\SYSAFENGhost\\Bak.GHO"))
                        {
                            listfile.Add(item.PartitionName + "\\SYSAFENGhost\\Bak.GHO");
                        }
                    }
                }
                // Only the first match is used. Errors are swallowed and produce an empty string.
                if (listfile.Count > 0)
                    file = listfile[0];
            }
            catch (Exception ex) { }
            return file;
        }

        /// <summary>
        /// 递归删除文件夹目录及文件(排除系统文件，防止死机)
        /// </summary>
        /// <param name="path"></param>
        public static bool DeleteFiles(string path)
        {
            // Returns false for a missing directory and true only when path itself was deleted.
            if (!System.IO.Directory.Exists(path))
            {
                return false;
            }
            DirectoryInfo dir = new DirectoryInfo(path);
            // The file list is read outside the try, so an exception from GetFiles reaches the
            // caller instead of returning false.
            FileInfo[] fileinfo = dir.GetFiles();//返回目录中所有文件
            try
            {
                foreach (FileInfo fi in fileinfo)//判断是否文件
                {
                    System.IO.File.Delete(fi.FullName);
                }
                // Subdirectories whose names contain "$" or "Boot" are skipped and keep their
                // contents.
                if (dir.GetDirectories().Length != 0)
                {
                    foreach (DirectoryInfo di in dir.GetDirectories())//判断是否文件夹
                    {
                        //排除系统文件夹，防止死机
                        if (!di.ToString().Contains("$") && !di.ToString().Contains("Boot"))
                        {
                            // The child's own result is ignored. Any child left behind keeps this
                            // directory non-empty.
                            DeleteFiles(dir.ToString() + "\\" + di.ToString());
                        }
                    }
                }
                // A non-recursive Directory.Delete throws on a non-empty directory, for example
                // one that still holds a skipped subdirectory. The catch then turns that into
                // false.
                Directory.Delete(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }



        /// <summary>
        /// 备份前检查
        /// </summary>
        /// <param name="file">文件路径</param>
        /// <returns>备份盘符是否可用</returns>
        public bool CheckFilePath(string file)
        {
            // Returns true only when the target drive has enough free space. Every false result is
            // also recorded through OneKeyGhostFail with its reason.
            bool flag = false;
            try
            {
                // Drive prefix up to and including the colon: "D:\x\Bak.GHO" gives "D:". With no
                // colon, IndexOf returns -1 and the prefix is "", which matches no partition.
                string fileDirve = file.Substring(0, file.IndexOf(":") + 1);
                List<HardDiskPartition> diskPDataList = GetDiskListInfo();
                // At least two fixed partitions are required. SingleOrDefault throws if more than
                // one is flagged IsPrimary, and the catch records that as a failure.
                if (diskPDataList != null && diskPDataList.Count > 1)
                {
                    HardDiskPartition diskP = diskPDataList.Where(p => p.IsPrimary == true).SingleOrDefault();
                    if (diskP != null)
                    {
                        HardDiskPartition btDiskP = diskPDataList.Where(p => p.PartitionName == fileDirve).SingleOrDefault();
                        if (btDiskP != null)
                        {
                            //备份盘剩余空间大于（系统盘已使用空间/2）(已使用空间 = 总空间-剩余空间)
                            if ((diskP.SumSpace - diskP.FreeSpace) / 2 < btDiskP.FreeSpace)
                            {
                                // The rule is used/2 < free. A primary with 60 GB used needs more
                                // than 30 GB free on the target drive.
                                flag = true;
                            }
                            else
                            {
                                this.OneKeyGhostFail("备份失败,默认备份盘剩余空间不足");
                            }
                        }
                        else
                        {
                            this.OneKeyGhostFail("备份失败,没有找到备份盘信息");
                        }
                    }
                    else
                    {
                        this.OneKeyGhostFail("备份失败,没有找到系统安装盘信息");
                    }
                }
                else
                {
                    this.OneKeyGhostFail("备份失败,系统必须存在一个以上盘符");
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including a null file, are recorded as failures, and the method
                // returns false.
                this.OneKeyGhostFail(ex.Message);
            }
            return flag;
        }
        /// <summary>
        /// 恢复前检查
        /// </summary>
        /// <param name="file">文件路径</param>
        /// <returns>可用的还原文件路径</returns>
        public string GetRestoreFilePath(string file)
        {
            // Returns a usable restore path, or an empty string when none is found. Errors are
            // logged but not recorded against the instruction.
            string filepath = "";
            try
            {
                // Same drive-prefix extraction as in CheckFilePath.
                string fileDirve = file.Substring(0, file.IndexOf(":") + 1);
                List<HardDiskPartition> diskPDataList = GetDiskListInfo();
                if (diskPDataList != null && diskPDataList.Count > 1)
                {
                    HardDiskPartition diskP = diskPDataList.Where(p => p.IsPrimary == true).SingleOrDefault();
                    if (diskP != null)
                    {
                        //默认盘符判断
                        HardDiskPartition btDiskP = diskPDataList.Where(p => p.PartitionName == fileDirve).SingleOrDefault();
                        // The given path is used as is only if its drive is a listed fixed
                        // partition, it passes InChinese2 as false, and the file exists.
                        if (btDiskP != null && !InChinese2(file) && File.Exists(file))
                        {
                            filepath = file;
                        }
                        else
                        {
                            //循环读取非系统盘符
                            for (int i = 1; i <= diskPDataList.Count - 1; i++)
                            {
                                // Otherwise the path after the colon is tried on each non-primary
                                // partition in list order. For example, a missing
                                // "E:\SYSAFENGhost\Bak.GHO" leads to a check of
                                // "D:\SYSAFENGhost\Bak.GHO", and the first existing one wins.
                                btDiskP = diskPDataList.Where(p => p.IsPrimary == false).Skip(i - 1).FirstOrDefault();
                                if (btDiskP != null && File.Exists(btDiskP.PartitionName + file.Substring(file.IndexOf(":") + 1)))
                                {
                                    filepath = btDiskP.PartitionName + file.Substring(file.IndexOf(":") + 1);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Resets the result so a partial value is never returned after an exception.
                filepath = "";
                CommonMethod.WriteLogErr(ex.Message);
            }
            return filepath;
        }


        /// <summary>
        /// Scans the string's bytes in the system's default ANSI code page. A null argument throws
        /// at the Length call.
        /// </summary>
        public static bool InChinese2(string StrChineseString)
        {
            int i;
            int chr;
            int num;
            num = StrChineseString.Length;//获得字符串的长度
            // An empty string returns false without encoding.
            if (num < 1) return false;
            byte[] bytString;//用Byte数组来接收字符串的每一个对应的Byte，因为在查看字符串是否具有中文的时候每一个Byte值要比127大。
            bytString = System.Text.Encoding.Default.GetBytes(StrChineseString);
            i = 0;
            while (i <= bytString.Length - 1)
            {
                chr = bytString[i];
                i = i + 1;
                // The scan moves in steps of two bytes. A byte value above 160 at an even position
                // returns true immediately.
                if (chr > 160)
                {
                    return true;
                }
                if (i < bytString.Length)
                {
                    // Otherwise that byte and the next are combined as chr*256+next-65536 and
                    // tested against the range. For "AB" (65, 66) this gives 16706-65536 = -48830,
                    // which is outside the range.
                    chr = (int)((chr * 256 + bytString[i]) - 65536);
                    if (chr > -20320 && chr < -10246)
                    {
                        return true;
                    }
                }
                // This second increment skips the byte that was just paired, so only even
                // positions are tested on their own.
                i = i + 1;
            }
            return false;
        }




        /// <summary>
        /// 获取本机磁盘基本信息
        /// </summary>
        /// <returns>磁盘</returns>
        private List<HardDiskPartition> GetDiskListInfo()
        {
            // Stays null when the WMI query returns nothing or throws before any drive is read.
            // Callers check for null.
            List<HardDiskPartition> diskPDataList = null;
            try
            {
                // Queries Win32_LogicalDisk. The foreach below calls Get() again and enumerates a
                // fresh result.
                ManagementObjectSearcher query = new ManagementObjectSearcher(new SelectQuery("select * from win32_logicaldisk"));
                ManagementObjectCollection manageObjCol = query.Get();
                // Only DriveType 3 (fixed) drives are kept, so removable, optical and network
                // drives never become backup or restore targets.
                if (manageObjCol != null && manageObjCol.Count > 0)
                {
                    diskPDataList = new List<HardDiskPartition>();
                    HardDiskPartition diskInfo = null;
                    foreach (ManagementObject obj in query.Get()) //查询每一个磁盘驱动器
                    {
                        //DriveType:硬盘分区为3, USB为2,光驱为5
                        if (Convert.ToInt32(obj["DriveType"]) == Convert.ToInt32(DriveType.Fixed))
                        {
                            diskInfo = new HardDiskPartition();
                            // Converts bytes to GiB. A Size of 107374182400 bytes becomes 100.0.
                            // All space comparisons elsewhere are therefore in GiB.
                            diskInfo.FreeSpace = Convert.ToDouble(obj["FreeSpace"]) / (1024D * 1024D * 1024D);
                            diskInfo.SumSpace = Convert.ToDouble(obj["Size"]) / (1024D * 1024D * 1024D);
                            // DeviceID is the drive letter with a colon, such as "C:". Callers
                            // append paths to it and compare it with the prefix taken from a file
                            // path.
                            diskInfo.PartitionName = obj["DeviceID"].ToString(); //获取分区或逻辑卷
                            diskInfo.IsPrimary = string.Equals(diskInfo.PartitionName, Environment.GetEnvironmentVariable("SystemDrive"), StringComparison.OrdinalIgnoreCase);
                            diskPDataList.Add(diskInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception partway through returns the drives added so far, not null.
                CommonMethod.WriteLogErr(ex.Message);
            }
            return diskPDataList;
        }
    }
}
