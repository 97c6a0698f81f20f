// Stand-in for ZetaLongPaths (long-path file and folder helpers): the members ValvaLin calls, done with System.IO.
using System;
using System.IO;
using Microsoft.Win32.SafeHandles;

namespace ZetaLongPaths.Native
{
    public enum CreationDisposition { OpenExisting = 3 }
    public enum FileAccess : uint { GenericRead = 0x80000000 }
    public enum FileShare { Read = 1 }
}

namespace ZetaLongPaths
{
    public class ZlpFileInfo
    {
        public ZlpFileInfo(string path) { FullName = path; }
        public string FullName { get; }

        public void Delete() { if (File.Exists(FullName)) File.Delete(FullName); }
        public void WriteAllText(string text) => File.WriteAllText(FullName, text);
        public void CopyTo(ZlpFileInfo destination, bool overwriteExisting) => File.Copy(FullName, destination.FullName, overwriteExisting);

        // The handle belongs to the caller: the FileStream that opened it is kept from closing it.
        public SafeFileHandle CreateHandle(Native.CreationDisposition creationDisposition, Native.FileAccess fileAccess, Native.FileShare fileShare)
        {
            var access = fileAccess == Native.FileAccess.GenericRead ? System.IO.FileAccess.Read : System.IO.FileAccess.ReadWrite;
            var stream = new FileStream(FullName, (FileMode)creationDisposition, access, (System.IO.FileShare)fileShare);
            GC.SuppressFinalize(stream);
            return stream.SafeFileHandle;
        }
    }

    public class ZlpDirectoryInfo
    {
        public ZlpDirectoryInfo(string path) { FullName = path; }
        public string FullName { get; }
        public void Create() => Directory.CreateDirectory(FullName);
    }

    public static class ZlpIOHelper
    {
        public static bool FileExists(string filePath) => File.Exists(filePath);
    }

    public static class ZlpPathHelper
    {
        public static string Combine(string path1, string path2) => Path.Combine(path1, path2);
        public static string GetExtension(string path) => Path.GetExtension(path);
        // A new, unused path in the temp folder; the file itself is not created.
        public static string GetTempFilePath() => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".tmp");
    }
}
