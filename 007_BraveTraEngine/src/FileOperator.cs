/*
 * Copies a folder tree recursively: it creates the target, copies each file with overwrite on,
 * then recurses into each subfolder under the same name. An existing target folder is reused, not
 * cleared first.
 */
using System.IO;

namespace ZPACSClientProxy.Util
{
    /// <summary>文件操作</summary>
    public class FileOperator
    {
        /// <summary>把 srcPath 文件夹连同子文件夹复制到 destPath，同名文件覆盖</summary>
        public static void CopyFiles(string srcPath, string destPath)
        {
            Directory.CreateDirectory(destPath);
            foreach (string file in Directory.GetFiles(srcPath))
                File.Copy(file, Path.Combine(destPath, Path.GetFileName(file)), true);
            foreach (string dir in Directory.GetDirectories(srcPath))
                CopyFiles(dir, Path.Combine(destPath, Path.GetFileName(dir)));
        }
    }
}
