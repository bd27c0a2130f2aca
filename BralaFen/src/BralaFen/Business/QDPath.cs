/*
 * Resolves the two directories the helpers use: a cache folder under the system temp path, and the
 * base directory for configuration files.
 */
using System;
using System.IO;

namespace BralaFen.Business
{
    /// <summary>
    /// 路径业务类
    /// </summary>

    public class QDPath
    {
        /// <summary>
        /// 获得临时目录
        /// </summary>
        /// <returns></returns>
        public static string GetTempPath()
        {
            string tempPath = Path.Combine(Path.GetTempPath(), "RaldazaCache");
            if (!Directory.Exists(tempPath))
            {
                // If creating the folder fails, the error is ignored and the path is still
                // returned, so later file operations in it fail instead.
                try
                {
                    Directory.CreateDirectory(tempPath);
                }
                catch
                {
                }
            }
            return tempPath;
        }

        /// <summary>
        /// 获取基础目录（默认是当前目录）
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetBaseDirectory(string path = null)
        {
            // Only null falls back to the default; an empty string is returned unchanged.
            if (path == null)
                return AppDomain.CurrentDomain.BaseDirectory;
            else
                return path;
        }
    }
}
