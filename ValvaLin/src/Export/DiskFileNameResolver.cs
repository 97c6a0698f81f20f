/*
 * Makes sure the item's destination folder exists and picks a path in it that no existing file
 * occupies, using the long-path-aware ZetaLongPaths helpers. The requested name first goes through
 * Helper.MakeValidFileName, then a number in parentheses is added before the extension until a
 * free name is found.
 */
using System.IO;
using ZetaLongPaths;

namespace ValvaLin.Export
{
    public class DiskFileNameResolver
    {
        private readonly DownloadItem _item;

        public DiskFileNameResolver(DownloadItem item)
        {
            _item = item;
        }

        public string Resolve()
        {
            ZlpDirectoryInfo info = new ZlpDirectoryInfo(_item.DestinationPath);
            info.Create();

            string downloadPath = Helper.MakeValidFileName(_item.DestinationFilename);
            string name = Path.GetFileNameWithoutExtension(downloadPath);

            // Resolve unique filename
            string filename;
            // Counter 0 means the plain name. For "report.pdf", when "report.pdf" and
            // "report(1).pdf" both exist, the loop tries both and returns "report(2).pdf".
            int i = 0;

            do
            {
                filename = i == 0 ? string.Format("{0}{1}", name, ZlpPathHelper.GetExtension(downloadPath)) : string.Format("{0}({1}){2}", name, i, ZlpPathHelper.GetExtension(downloadPath));
                i++;
            } while (ZlpIOHelper.FileExists(ZlpPathHelper.Combine(_item.DestinationPath, filename)));

            return ZlpPathHelper.Combine(_item.DestinationPath, filename);
        }
    }
}
