/*
 * Folder copies and deletes for the client's data folder. DeleteFiles is the service's
 * OneKeyGhost2.DeleteFiles (it keeps "$" and "Boot" folders and returns whether the folder went).
 */
using System.IO;
using BelreLix;

namespace SYSAFEN
{
    public static class FolderHelper
    {
        /// <summary>Copies every file and folder under source into target, replacing files of the same name.</summary>
        public static void CopyDirectory(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            foreach (string dir in Directory.GetDirectories(source))
                CopyDirectory(dir, Path.Combine(target, Path.GetFileName(dir)));
        }

        public static bool DeleteFiles(string path)
        {
            return OneKeyGhost2.DeleteFiles(path);
        }
    }
}
