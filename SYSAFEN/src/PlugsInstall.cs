/*
 * The plugin installation that Startup starts last: the tools that the service runs from the plugs\
 * folder (the imaging tools of OneKeyGhost and OneKeyGhost2) come as the package plugs.zip beside the
 * executable. Start unpacks it into plugs\ on a thread-pool thread with ZipClass and removes the
 * package, so it is installed once; without a package there is nothing to do.
 */
using System;
using System.IO;
using System.Threading;
using VelnoRo;

namespace SYSAFEN
{
    public class PlugsInstall
    {
        public static readonly string PackageName = "plugs.zip";

        public void Start()
        {
            ThreadPool.QueueUserWorkItem(Install);
        }

        private void Install(object state)
        {
            string package = ApplicationInfo.BaseDirectory + PackageName;
            try
            {
                if (!File.Exists(package))
                    return;
                string target = ApplicationInfo.BaseDirectory + "plugs\\";
                Directory.CreateDirectory(target);
                int count = new ZipClass().Decompress(package, target);
                CommonMethod.WriteExecLog("插件安装：" + count.ToString());
                File.Delete(package);
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("插件安装失败：" + ex.Message);
            }
        }
    }
}
