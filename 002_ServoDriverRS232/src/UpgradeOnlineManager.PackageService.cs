/*
 * Extracts every file entry of a zip package directly into one folder, using only each entry's
 * file name. Any folder structure inside the package is flattened, and existing files are
 * overwritten.
 */
using System.IO;
using System.IO.Compression;

namespace ServoDriverRS232
{
    public partial class UpgradeOnlineManager
    {
        /// <summary>
        /// 升级包服务：升级包 (WSDV_EC_*.bravevia) 是一个 zip 压缩包，内含 DSP 与 FPGA 的 hex 文件
        /// </summary>
        public static class PackageService
        {
            #region Define Function
            /// <summary>
            /// 解压升级包到指定目录，已有的同名文件被覆盖
            /// </summary>
            /// <param name="packagePath">升级包路径</param>
            /// <param name="targetFolder">解压目录</param>
            public static void UnPack(string packagePath, string targetFolder)
            {
                using (ZipArchive archive = ZipFile.OpenRead(packagePath))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        // Directory entries have an empty Name and are skipped.
                        if (string.IsNullOrEmpty(entry.Name))
                        {
                            continue;
                        }
                        // Entries that share a name in different folders land on the same path;
                        // the later one wins.
                        entry.ExtractToFile(Path.Combine(targetFolder, entry.Name), true);
                    }
                }
            }
            #endregion
        }
    }
}
