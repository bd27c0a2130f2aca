/*
 * Packs a directory or a single file into a password-protected zip archive with UTF-8 entry names,
 * and unpacks such archives after checking that each entry resolves inside the target directory.
 * When packing a directory, CompressionFile first replaces its DesignerData.json with a
 * BZip2-compressed DesignerData.zip. It then adds either the whole tree or, through the recursive
 * AddDirectory, only files whose extensions pass the filter. CompressWithBZip2 and DecompressBZip2
 * are standalone single-file BZip2 helpers.
 */
using FastReport;
using Ionic;
using Ionic.Zip;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ICSharpCode.SharpZipLib.BZip2;

namespace BralaFen.Business
{
    public class ZipHelper
    {
        /// <summary>
        /// 压缩
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="zipPath"></param>
        /// <param name="password"></param>
        /// <param name="filterExtenList"></param>
        /// <returns></returns>
        public static void CompressionFile(string filePath, string zipPath, string password = "cx123", List<string> filterExtenList = null)
        {
            try
            {
                using (ZipFile zip = new ZipFile(Encoding.UTF8))
                {
                    // An explicitly passed null, empty or whitespace password produces an
                    // unencrypted archive; omitting the argument uses the built-in default.
                    if (!string.IsNullOrWhiteSpace(password))
                    {
                        zip.Password = password;
                    }

                    // 添加文件
                    if (Directory.Exists(filePath))
                    {
                        string designerDataFile = Path.Combine(filePath, "DesignerData.json");
                        //判断 DesignerData.json是否存在
                        if (File.Exists(designerDataFile))
                        {
                            string outputFile = Path.Combine(filePath, "DesignerData.zip");
                            CompressWithBZip2(outputFile, designerDataFile);

                            // Deleting the JSON changes the source directory itself: afterwards it
                            // holds only the BZip2 copy, which is what the archive receives.
                            File.Delete(designerDataFile);
                        }

                        if (filterExtenList == null)
                            zip.AddDirectory(filePath);
                        else
                            AddDirectory(zip, filePath, filePath, filterExtenList);

                    }
                    else if (File.Exists(filePath))
                    {
                        // A single file is stored at the archive root; a path that is neither a
                        // directory nor a file adds no entries before saving.
                        zip.AddFile(filePath, "");
                    }

                    zip.Save(zipPath);

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 添加文件到指定的目录
        /// </summary>
        public static void AddDirectory(ZipFile zip, string dirPath, string rootPath, List<string> filterExtenList)
        {
            var files = Directory.GetFiles(dirPath);
            for (int i = 0; i < files.Length; i++)
            {
                // The match is a substring test on the lower-cased extension, so a filter of
                // "json" excludes a.JSON, and a filter of ".x" excludes .xml files as well.
                if (filterExtenList == null || (filterExtenList != null && !filterExtenList.Any(d => System.IO.Path.GetExtension(files[i].ToLower()).Contains(d.ToLower()))))
                {
                    // The archive folder is dirPath relative to rootPath: with root C:\d and dir
                    // C:\d\sub the entry folder is \sub, and files directly in the root get an
                    // empty folder, the archive root.
                    var savepath = Path.GetFullPath(dirPath).Replace(Path.GetFullPath(rootPath), "");
                    zip.AddFile(files[i], savepath);
                }

            }
            var dirs = Directory.GetDirectories(dirPath);
            for (int i = 0; i < dirs.Length; i++)
            {
                AddDirectory(zip, dirs[i], rootPath, filterExtenList);
            }
        }

        /// <summary>
        /// 解压
        /// </summary>
        /// <param name="zipFileName"></param>
        /// <param name="TargetDirectory"></param>
        public static void UnZip(string zipFileName, string TargetDirectory)
        {
            // DefaultEncoding is static, so this setting also applies to later ZipFile reads
            // elsewhere in the process.
            ZipFile.DefaultEncoding = Encoding.Default;
            string baseFullPath = Path.GetFullPath(string.IsNullOrEmpty(TargetDirectory) ? "." : TargetDirectory);
            using (ZipFile zip = ZipFile.Read(zipFileName))
            {
                foreach (ZipEntry zipEntry in zip)
                {
                    // Entries are checked one at a time as extraction proceeds, so a rejected
                    // entry stops the loop after earlier entries have already been written.
                    if (!IsInsideDirectory(baseFullPath, zipEntry.FileName))
                    {
                        throw new InvalidDataException("压缩包条目路径超出解压目录: " + zipEntry.FileName);
                    }
                    // Existing files are overwritten without prompting, and the password is the
                    // same one CompressionFile uses by default.
                    zipEntry.ExtractWithPassword(TargetDirectory, ExtractExistingFileAction.OverwriteSilently, "cx123");
                } 
            }
        }

        private static bool IsInsideDirectory(string baseFullPath, string entryName)
        {
            if (string.IsNullOrEmpty(entryName))
                return true;
            // Example with base C:\out: root becomes C:\out\, so entry ..\x.txt resolves to
            // C:\x.txt and is rejected, while sub\a.txt is accepted. An entry resolving to C:\out
            // itself passes the second test. An absolute entry name replaces the base in
            // Path.Combine and is rejected unless it lies under the root. Empty names count as
            // inside, and case is ignored.
            string root = baseFullPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string entryFullPath = Path.GetFullPath(Path.Combine(baseFullPath, entryName));
            return entryFullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase)
                || string.Equals(entryFullPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar, root, StringComparison.OrdinalIgnoreCase);
        }

        public static void CompressWithBZip2(string outputPath, string file)
        {
            using (FileStream fs = File.Create(outputPath))
            using (BZip2OutputStream bz2Out = new BZip2OutputStream(fs))
            {
                // The whole input is read into memory at once; disposing the BZip2 stream at the
                // end of the using block writes its final block, so the output is complete only
                // after the block exits.
                byte[] bytes = File.ReadAllBytes(file);
                bz2Out.Write(bytes, 0, bytes.Length);
            }
        }

        public static void DecompressBZip2(string inputFilePath, string outputFilePath)
        {
            // 检查输入文件是否存在
            if (!File.Exists(inputFilePath))
            {
                throw new FileNotFoundException("BZip2文件不存在", inputFilePath);
            }

            // 打开BZip2压缩文件
            using (FileStream compressedFileStream = File.OpenRead(inputFilePath))
            using (BZip2InputStream decompressionStream = new BZip2InputStream(compressedFileStream))
            using (FileStream decompressedFileStream = File.Create(outputFilePath))
            {
                // The output file is created before any data is decompressed, so corrupt input
                // raises an exception and leaves a partial output file behind.
                byte[] buffer = new byte[4096];
                int bytesRead;

                // 读取并写入解压缩的数据
                while ((bytesRead = decompressionStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    decompressedFileStream.Write(buffer, 0, bytesRead);
                }
            }
        }

 
    }
}
