/*
 * Hands an existing file to the shell through Process.Start, either to open it or, with the
 * "Print" verb, to print it. Both methods throw FileNotFoundException when the file is missing.
 * Open returns whatever Process.Start returns, which can be null when no new process is started.
 */
using System.Diagnostics;
using System.IO;

namespace ValvaLin.Extensions
{
    public static class FileExtensions
    {
        public static Process Open(this FileInfo value)
        {
            if (!value.Exists)
                throw new FileNotFoundException("File doesn't exist");

            var processStartInfo = new ProcessStartInfo {FileName = value.FullName};

            var process = Process.Start(processStartInfo);

            return process;
        }

        public static void Print(this FileInfo value)
        {
            if (!value.Exists)
                throw new FileNotFoundException("File doesn't exist");

            var processStartInfo = new ProcessStartInfo { FileName = value.FullName, Verb = "Print" };

            Process.Start(processStartInfo);
        }
    }
}
