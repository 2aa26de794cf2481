/*
 * Writes one file into a new zip archive as a single entry, and extracts every file entry of an
 * archive under a target folder. ZipFile streams the source in chunks of the caller's block size.
 * Decompress copies each entry in 2048-byte chunks, strips the first folder level of each entry
 * path, and rejects any entry whose folder or file path resolves outside the target folder, using
 * IsWithinFolder for both checks. The two public methods share no state, so they can be called in
 * any order.
 */
using System;
using System.IO;
using VelnoRo;
using ICSharpCode.SharpZipLib.Zip;

namespace SYSAFEN
{
    /// <summary>
    /// Zip和解压缩.
    /// </summary>
    public class ZipClass
    {
        /// <summary>
        /// 压缩文件.
        /// </summary>
        /// <param name="fileToZip">压缩文件对象.</param>
        /// <param name="zipedFile">压缩后文件对象.</param>
        /// <param name="compressionLevel">压缩级别 范围 0-9.</param>
        /// <param name="blockSize">缓冲区大小.</param>
        public void ZipFile(string fileToZip, string zipedFile, int compressionLevel, int blockSize)
        {
            if (!File.Exists(fileToZip))
            {
                throw new FileNotFoundException("The specified file " + fileToZip + " could not be found. Zipping aborderd");
            }

            // File.Create replaces any existing archive at zipedFile, and disposing the zip stream
            // finishes the archive and closes that file.
            using (ZipOutputStream zipStream = new ZipOutputStream(File.Create(zipedFile)))
            {
                // Level 0 stores the data uncompressed and 9 compresses it most, trading speed for
                // size.
                zipStream.SetLevel(compressionLevel);
                using (FileStream streamToZip = File.OpenRead(fileToZip))
                {
                    byte[] buffer = new byte[blockSize];
                    // The entry keeps only the file name, so C:\data\a.txt is stored as a.txt and
                    // later extracts straight into the target folder.
                    ZipEntry entry = new ZipEntry(Path.GetFileName(fileToZip));
                    entry.DateTime = DateConvert.CurrentTime;
                    // PutNextEntry must come before any Write so the bytes land in this entry.
                    zipStream.PutNextEntry(entry);

                    int read;

                    do
                    {
                        // The loop ends once Read returns 0 at end of file, and that last pass
                        // writes zero bytes.
                        read = streamToZip.Read(buffer, 0, buffer.Length);
                        zipStream.Write(buffer, 0, read);
                    }
                    while (read > 0);
                }

                // Closing the entry writes its sizes and checksum before the archive is finished.
                zipStream.CloseEntry();
            }
        } // end ZipFile.

        /// <summary>
        /// 解压缩.
        /// </summary>
        /// <param name="sourceFile">压缩文件.</param>
        /// <param name="targetPath">解压缩目录.</param>
        /// <returns>解压缩文件个数.</returns>
        public int Decompress(string sourceFile, string targetPath)
        {
            ZipInputStream zipStream = null;
            ZipEntry zipEntry = null;
            FileStream fileStreamOut = null;

            int decompresseDcount = 0;  //解压缩文件个数.

            try
            {
                int size = 2048;
                int offset = 0;
                byte[] data = new byte[2048];

                string fileName = String.Empty;
                string directoryName = String.Empty;
                string pathToCreate = String.Empty;

                // 打开压缩文件流.
                zipStream = new ZipInputStream(File.OpenRead(sourceFile));

                // 读取压缩文件数据块.
                while ((zipEntry = zipStream.GetNextEntry()) != null)
                {
                    // For an entry named root\sub\a.txt this gives root\sub.
                    directoryName = Path.GetDirectoryName(zipEntry.Name);

                    //压缩包有多个文件的话会出现多级目录,去除掉一级.
                    if (directoryName.IndexOf(@"\") > -1)
                    {
                        // Example: root\sub becomes sub, so the file lands in
                        // targetPath\sub\a.txt. A single-level root becomes empty in the else
                        // branch, which places root\a.txt directly in targetPath.
                        directoryName = directoryName.Substring(directoryName.IndexOf(@"\") + 1);
                    }
                    else
                    {
                        directoryName = "";
                    }

                    // 创建文件.
                    pathToCreate = Path.Combine(targetPath, directoryName);
                    // This check runs before the folder is created, so an entry with .. segments
                    // cannot create directories outside targetPath.
                    if (!IsWithinFolder(targetPath, pathToCreate))
                    {
                        throw new InvalidDataException("The entry " + zipEntry.Name + " points outside of the target folder.");
                    }

                    if (!Directory.Exists(pathToCreate))
                    {
                        Directory.CreateDirectory(pathToCreate);
                    }

                    // Directory entries end in a separator and yield an empty name, so they create
                    // folders but are not counted.
                    fileName = Path.GetFileName(zipEntry.Name);

                    // 写入内容.
                    if (fileName.Length > 0)
                    {
                        string filePath = Path.Combine(pathToCreate, fileName);
                        // The file path is checked again because its name part is combined
                        // separately from the folder.
                        if (!IsWithinFolder(targetPath, filePath))
                        {
                            throw new InvalidDataException("The entry " + zipEntry.Name + " points outside of the target folder.");
                        }

                        // File.Create truncates any existing file of the same name.
                        fileStreamOut = File.Create(filePath);

                        offset = 0;

                        while (true)
                        {
                            size = zipStream.Read(data, 0, data.Length);
                            if (size <= 0)
                            {
                                break;
                            }

                            fileStreamOut.Write(data, 0, size);
                            offset += size;
                        }

                        // Each output file is closed before the next entry is read, and the
                        // finally block covers a copy that an exception interrupts.
                        fileStreamOut.Flush();
                        fileStreamOut.Close();
                        decompresseDcount++;
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Closing the zip stream also closes the source file it wraps.
                if (zipStream != null)
                {
                    zipStream.Close();
                }

                if (fileStreamOut != null)
                {
                    fileStreamOut.Close();
                }
            }

            // Only written files are counted, so an archive holding only folders returns 0.
            return decompresseDcount;
        } // end Decompress.

        /// <summary>
        /// 判断路径是否位于指定目录之内.
        /// </summary>
        /// <param name="basePath">目录.</param>
        /// <param name="path">路径.</param>
        /// <returns>位于目录之内返回 true.</returns>
        private static bool IsWithinFolder(string basePath, string path)
        {
            // An empty path stands for the current directory. Trailing separators are trimmed so
            // that C:\out\ and C:\out compare equal.
            string fullBase = Path.GetFullPath(string.IsNullOrEmpty(basePath) ? "." : basePath)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string fullPath = Path.GetFullPath(string.IsNullOrEmpty(path) ? "." : path)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);

            // Appending the separator keeps C:\outside from passing as inside C:\out, and the
            // comparison ignores case.
            return string.Equals(fullPath, fullBase, StringComparison.OrdinalIgnoreCase)
                || fullPath.StartsWith(fullBase + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }
    }
}
