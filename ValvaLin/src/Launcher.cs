/*
 * Opens new Outlook mail items in the compose window, either tagged from a tree node or filled
 * with a given subject and HTML body. Each method adds the item to the default Outbox folder's
 * items and logs any exception instead of rethrowing it. It also releases the COM reference in
 * finally.
 */
namespace ValvaLin {
    using System;
    using System.Runtime.InteropServices;
    using Garnero.Services.ContextStore;
    using Microsoft.Office.Interop.Outlook;
    using Exception = System.Exception;

    public static class Launcher {

        public static void NewMail(TreeNode treeNodeEx) {
            MailItem item = null;
            try {
                item = Globals.ThisAddIn.Application.Session.GetDefaultFolder(OlDefaultFolders.olFolderOutbox).Items.Add();
                // The pending properties are set before Display, so they are already on the item
                // when it is shown.
                item.SetPendingLorviniaPropertiesOnMailItem(treeNodeEx);
                item.Display();
            }
            catch (Exception ex) {
                Logging.Log.Error(ex);
            }
            finally {
                // item stays null when the Add call throws, so only an item that was actually
                // created is released.
                if (item != null)
                    Marshal.ReleaseComObject(item);
            }
        }

        public static void NewMailWithText(string subject, string body) {
            MailItem item = null;
            try {
                item = Globals.ThisAddIn.Application.Session.GetDefaultFolder(OlDefaultFolders.olFolderOutbox).Items.Add();
                item.Subject = subject;
                item.HTMLBody = body;
                item.Display();
            }
            catch (Exception ex) {
                Logging.Log.Error(ex);
            }
            finally {
                if (item != null)
                    Marshal.ReleaseComObject(item);
            }
        }


    }
}
