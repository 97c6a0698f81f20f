/*
 * Decides whether a mail's folder belongs to the configured domain by checking whether the folder
 * path contains VelviZoConfig.DomainName. The two public methods pick the folder, the one holding
 * the mail or the one sent copies go to, pass it to IsFolderFromSameDomain and release it
 * afterwards. Every unknown case, a missing folder, an empty or "null" domain setting or any
 * exception, answers true.
 */
using System;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace ValvaLin
{
public static class Domain
{
	public static bool IsMailOpenedFromSameDomain(Outlook.MailItem mailItem)
	{
		Outlook.Folder parentFolder = null;
		try
        {
            parentFolder = mailItem.Parent as Outlook.Folder;
            if (parentFolder != null)
            {
                var result = IsFolderFromSameDomain(parentFolder);
                return result;
            }
            return true;
        }
        catch (Exception)
        {
            return true;
        }
        finally
        {
            if (parentFolder != null)
                System.Runtime.InteropServices.Marshal.ReleaseComObject(parentFolder);
        }
    }

    public static bool IsSaveSentMessageFolderFromSameDomain(Outlook.MailItem mailItem)
    {
        Outlook.Folder parentFolder = null;
        try
        {
            parentFolder = mailItem.SaveSentMessageFolder as Outlook.Folder;
            if (parentFolder != null)
            {
                var result = IsFolderFromSameDomain(parentFolder);
                return result;
            }
            return true;
        }
        catch (Exception)
        {
            return true;
        }
        finally
        {
            if (parentFolder != null)
                System.Runtime.InteropServices.Marshal.ReleaseComObject(parentFolder);
        }
    }

    private static bool IsFolderFromSameDomain(Outlook.Folder parentFolder)
    {
        try
        {
            // The "null" test ignores case, but the Contains below is case-sensitive: with
            // DomainName "corp", a path containing "Corp" but not "corp" gives false.
            if (parentFolder != null && VelviZoConfig.DomainName.Length>0 && !string.Equals(VelviZoConfig.DomainName.ToLower(), "null"))
            {
                return parentFolder.FolderPath != null &&
                       parentFolder.FolderPath.Contains(VelviZoConfig.DomainName);
            }

            return true;
        }
        catch (Exception)
        {
            return true;
        }
    }
}
}
