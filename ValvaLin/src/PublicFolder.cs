using System;
using System.Linq;
using Microsoft.Office.Interop.Outlook;

namespace ValvaLin
{
    using System.Runtime.InteropServices;

    public static class PublicFolder
    {
        public static bool IsMailOpenedFromPublicFolder(MailItem mailItem)
        {
            Folder folder = null;
            try
            {
                //Get Root Parent Folder of the mail
                folder = mailItem.Parent as Folder;

                //Check if the folder is a child of the list of public folders
                if (folder != null)
                {
                    var publicParent = IsFolderFromPublicFolder(folder);

                    return publicParent;
                }
                else
                {
                    // if the parent is not a folder we treat the mail as being in a public folder
                    return true;
                }

            }
            catch (System.Exception)
            {
                // Any error reading the parent also counts as public, same as a non-folder parent.
                return true;
            }
            finally
            {
                if (folder != null)
                {
                    // Releases the parent folder COM reference on every exit path.
                    Marshal.ReleaseComObject(folder);
                }
            }

        }


        private static bool IsFolderFromPublicFolder(Folder parentFolder)
        {
            if (parentFolder != null)
            {
                // Substring test on the full path, so any folder whose path contains "Public
                // Folders" anywhere matches; a null path does not.
                var result = parentFolder.FolderPath != null && parentFolder.FolderPath.Contains("Public Folders");

                return result;
            }

            return false;
        }
    }
}
