/*
 * Install-time setup of the client's folders: AddDirectorySecurity lets a Windows account or group
 * (e.g. "Users") read ("R"), write ("W") or both ("RW") in a folder and everything under it,
 * creating the folder if it is missing. Where the file system keeps no Windows access lists (Mono
 * on Linux), the folder is only created.
 */
using System.IO;
using System.Security.AccessControl;

namespace SYSAFEN
{
    public static class InstallManager
    {
        public static void AddDirectorySecurity(string path, string account, string rights)
        {
            DirectoryInfo dir = Directory.CreateDirectory(path);
            FileSystemRights granted = 0;
            if (rights.Contains("R")) granted |= FileSystemRights.ReadAndExecute;
            if (rights.Contains("W")) granted |= FileSystemRights.Write | FileSystemRights.Modify;
            if (System.Environment.OSVersion.Platform != System.PlatformID.Win32NT)
                return;
            DirectorySecurity security = dir.GetAccessControl();
            security.AddAccessRule(new FileSystemAccessRule(account, granted,
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
            dir.SetAccessControl(security);
        }
    }
}
