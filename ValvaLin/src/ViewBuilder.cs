/*
 * Adds the add-in's "LORVINIA" column to the views of Outlook mail folders through the Outlook
 * interop API. The constructor caches the session's Inbox, its Sent Items and the store root above
 * the Inbox. The public entry points cover the whole folder tree, the top-level folders, the
 * selected folder or a new folder, and each passes mail folders to AddViewToFolder. That method
 * goes on only when the folder path contains the domain or address of one of the signed-in user's
 * addresses. It then deletes the named view, makes sure the folder fields exist, and inserts the
 * column into the folder's current table view. Failures are logged rather than thrown, and Dispose
 * releases the cached folders and the session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Interop = Microsoft.Office.Interop.Outlook;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Xml;
using log4net;

namespace ValvaLin
{
    /// <summary>
    /// Class to build views for GarneRo in the mail folders.
    /// </summary>
    public class ViewBuilder: IDisposable
    {
        #region Members
        private readonly Interop.NameSpace _session;
        private readonly Interop.MAPIFolder _sent;
        private readonly Interop.MAPIFolder _inbox;
        /// <summary>
        /// The parent of the Inbox, i.e. the root of the store that holds it; the recursive and
        /// top-level walks start here.
        /// </summary>
        private readonly Interop.MAPIFolder _mailbox;
        private readonly ViewXMLProvider _viewXmlProvider;
        /// <summary>
        /// Becomes true only in RemoveColumnFromView, once the "LORVINIA%20Context" column has been
        /// found and removed; nothing here resets it.
        /// </summary>
        private bool isFiledLocationExists = false;
        /// <summary>
        /// Holds the result of the most recent isSameUserForKMandOutlook call, which resets it to
        /// false on entry.
        /// </summary>
        private Boolean isSameUser;

        #endregion

        #region Public types

        /// <summary>
        /// Only chooses which resource view name AddViewToFolder deletes. The column is always
        /// inserted into the folder's current view, whichever value is passed.
        /// </summary>
        public enum Viewtype
        {
            Inbox = 0,
            Sent = 1
        }

        #endregion

        #region Constructors

        public ViewBuilder(Interop.NameSpace session)
        {
            _session = session;
            _inbox = _session.GetDefaultFolder(Interop.OlDefaultFolders.olFolderInbox);
            _sent = _session.GetDefaultFolder(Interop.OlDefaultFolders.olFolderSentMail);
            // Parent is typed as object, so the assignment depends on the root of the store being
            // a folder.
            _mailbox = _inbox.Parent;
            _viewXmlProvider = new ViewXMLProvider();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Add view to all folders.
        /// </summary>
        public void AddViewsInAllFolders()
        {
            // The recursion visits the Sent Items folder too, if it sits under the root.
            // AddViewToSentMail then handles it again as the Sent type, so its Sent-named view is
            // deleted last.
            Logging.Log.Info("Starting AddViewsInAllFolders");
            // Through all folders.
            AddViewToFolderRecursivly(_mailbox);
            // Add view to the SentMail folder.
            AddViewToSentMail();
        }

        /// <summary>
        /// Runs on the folder open in the active explorer. Any failure is logged and reported to
        /// the user in a message box instead of being thrown.
        /// </summary>
        public void ApplyViewToCurrentsSelectedFolder()
        {
            Interop.Explorer currentExplorer = null;
            Interop.MAPIFolder currentFolder = null;
            try
            {
                currentExplorer = Globals.ThisAddIn.OutlookApplication.ActiveExplorer();
                currentFolder = currentExplorer.CurrentFolder;
                if (currentFolder != null
                    && currentFolder.DefaultItemType == Interop.OlItemType.olMailItem)
                {
                    // The Sent Items folder is recognised by EntryID, since COM wrappers for the
                    // same folder are separate objects and cannot be compared by reference. Every
                    // other mail folder is treated as Inbox.
                    AddViewToFolder(currentFolder,
                        currentFolder.EntryID == _sent.EntryID ? Viewtype.Sent : Viewtype.Inbox);
                }
            }
            catch (Exception e)
            {
                // Reading Name on a failing folder could throw again inside the handler; a null
                // folder is shown as "<null>".
                string folderName = (currentFolder == null) ? "<null>" : currentFolder.Name;
                Logging.Log.ErrorFormat("Error applying GarneRo view to current folder {0}", folderName);
                Logging.Log.Error(e);
                
                string message = string.Format(
                    "An error occurred applying the GarneRo view to the current folder {0}.\n\n{1}",
                    folderName, e.Message);
                MessageBox.Show(message, Properties.Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // These are released in the finally block so that the explorer and folder
                // references are dropped on success and on error alike.
                if (currentFolder != null)
                {
                    Marshal.ReleaseComObject(currentFolder);
                }
                if (currentExplorer != null)
                {
                    Marshal.ReleaseComObject(currentExplorer);
                }
            }
        }

        /// <summary>
        /// The caller keeps ownership of the folder, and it is not released here. Folders whose
        /// default item type is not mail are skipped without any log entry.
        /// </summary>
        public void ApplyViewToNewFolder(Interop.MAPIFolder folder)
        {
            if (folder.DefaultItemType == Interop.OlItemType.olMailItem)
            {
                AddViewToFolder(folder, Viewtype.Inbox);
            }
        }

        /// <summary>
        /// Add view only to SentMail folder and first level sub-folders.
        /// This method is adding <b>view</b> when outlook is first started.
        /// </summary>
        public void AddViewToTopLevelFolders()
        {
            // Only the direct children of the store root are visited, not their descendants. Each
            // child is released right after it is used.
            Interop.Folders folders = _mailbox.Folders;
            foreach (Interop.MAPIFolder subFolder in folders)
            {
                if (subFolder.DefaultItemType == Interop.OlItemType.olMailItem)
                {
                    AddViewToFolder(subFolder, Viewtype.Inbox);
                }
                Marshal.ReleaseComObject(subFolder);
            }
            AddViewToSentMail();
            Marshal.ReleaseComObject(folders);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Children are handled before their parent, so the deepest folders get the view first.
        /// Every folder is reached, but only mail folders whose default message class is IPM.NOTE
        /// get the view.
        /// </summary>
        private void AddViewToFolderRecursivly(Interop.MAPIFolder folder)
        {
            Logging.Log.Info("Starting AddViewsInAllFoldersRecursively");

            Interop.Folders subFolders = folder.Folders;
            foreach (Interop.MAPIFolder subFolder in subFolders)
            {
                try
                {
                    Logging.Log.InfoFormat("Recursing into {0}", subFolder.Name);
                    AddViewToFolderRecursivly(subFolder);
                }
                finally
                {
                    // The subfolder is released in finally, so a failure deeper in the tree still
                    // drops this reference before the exception leaves the loop.
                    Marshal.ReleaseComObject(subFolder);
                }
            }
            // Add views to mail folders holding plain notes.
            if (folder.DefaultItemType == Interop.OlItemType.olMailItem
                && folder.DefaultMessageClass.ToUpper(CultureInfo.InvariantCulture) == "IPM.NOTE")
            {
                // The class comparison used ToUpper with the invariant culture, so "ipm.note" and
                // "IPM.Note" both match.
                Logging.Log.InfoFormat("Adding view to {0}", folder.Name);
                AddViewToFolder(folder, Viewtype.Inbox);
            }
        }

        private void AddViewToSentMail()
        {
            Logging.Log.Info("Starting AddViewToSentMail");
            AddViewToFolder(_sent, Viewtype.Sent);
        }

        /// <summary>
        /// If a column whose heading is 'KM' exists and has a width element, that width is set to
        /// "50" and the whole document is returned as re-serialised by XmlDocument. In every other
        /// case the input string comes back unchanged. Malformed XML throws from LoadXml.
        /// </summary>
        private string updateViewXML(string xmlString)
        {
          string width = "";
          XmlDocument doc = new XmlDocument();
          doc.LoadXml(xmlString);
          bool isWidth = false;
          //select single node
          XmlNode node = doc.SelectSingleNode("//column[heading='KM']");
          // Only the first column headed 'KM' is changed, because SelectSingleNode returns one
          // match.
          if (node != null)
          {
            //select child node of existing node
            //update existing value
            XmlNode children = node.SelectSingleNode("width");
            if(children != null)
            {
                children.InnerText = "50";
                isWidth = true;
            }
            else
            {
                width = xmlString;
            }
          }
          else
          {
            width = xmlString;
          }

          string updatedView = doc.OuterXml;
          if (isWidth)
          {
            width = updatedView;
          }
          return width;
        }

      private Boolean isSameUserForKMandOutlook(string folderPath)
      {
        isSameUser = false;
        string folderPathText = "";
        try
        {
          folderPathText = folderPath;
        }
        catch (Exception) { }

        var kmEmails = Globals.ThisAddIn.LorviniaSessionService.UserEmailAddressList;

        foreach (var kmEmail in kmEmails)
        {
          // An address without '@' gives one part and skips to the full-address test below. An
          // address with '@' never reaches that test, because both branches above either break or
          // continue.
          var splitFromAt = kmEmail.SmtpAddress.Split('@');
          if (splitFromAt.Length > 1)
          {
            // Both sides are lowercased with the current culture, so the match ignores case.
            var domainPart = splitFromAt[1].ToLower();
            if (folderPathText.ToLower().Contains(domainPart))
            {
              isSameUser = true;
              break;
            }
            else { isSameUser = false; continue; }
          }
          // Reached only for addresses without '@'; the whole address must then appear in the
          // path.
          if (folderPathText.ToLower().Contains(kmEmail.SmtpAddress.ToLower()))
          {
            isSameUser = true;
            break;
          }
          else { isSameUser = false; continue; }
        }
        
        return isSameUser;
      }

      /// <summary>
      /// Does nothing but write a debug log entry when the folder path matches none of the user's
      /// addresses. COM errors and other failures are logged and not rethrown, so a batch walk goes
      /// on to the next folder.
      /// </summary>
      private void AddViewToFolder(Interop.MAPIFolder targetFolder, Viewtype viewType)
      {
        if (this.isSameUserForKMandOutlook(targetFolder.FolderPath))
        {
          Logging.Log.InfoFormat("Starting AddViewToFolder for folder {0}", targetFolder.Name);
          Interop.Views views = null;
          Interop.View view = null;
          try
          {
            views = targetFolder.Views;
            string viewName = "";

            // viewName stays empty for a value outside the enum, and DeleteNamedView then deletes
            // only views whose name is empty.
            if (viewType == Viewtype.Inbox)
            {
              viewName = Properties.Resources.GarneRo_View;
            }
            else if (viewType == Viewtype.Sent)
            {
              viewName = Properties.Resources.GarneRo_Sent_To_View;
            }

            // The order matters: the old named view is removed, then the folder fields are
            // created, and only then is the column inserted. The insert refers to the "LORVINIA" field
            // by name, so that field must already exist on the folder.
            DeleteNamedView(targetFolder, viewName);
            AddUserDefinedPropertiesToFolder(targetFolder);
            AddColumnsToView(targetFolder, "LORVINIA");

            if (view != null)
            {
              view.Save();
              view.Apply();
            }
          }
          catch (COMException ex)
          {
            // Only this HRESULT also shows a message box, naming the folder path; all other COM
            // errors are only logged.
            if ((uint)ex.ErrorCode == 0x80020009)
            {
              string message = string.Format("An error occurred applying the view to {0}\n{1}", targetFolder.FolderPath, ex.Message);
              MessageBox.Show(message, Properties.Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Logging.Log.ErrorFormat("Unable to create a view in folder {0}.", targetFolder.Name);
            Logging.Log.Error(ex);
          }
          catch (Exception ex)
          {
            // An exception thrown by DeleteNamedView lands in one of these handlers. The field and
            // column steps after it are then skipped for this folder.
            Logging.Log.ErrorFormat("Unable to create a view in folder {0} due to an unspecified exception.", targetFolder.Name);
            Logging.Log.Error(ex);
          }
          finally
          {
            if (view != null)
            {
              Marshal.ReleaseComObject(view);
            }
            if (views != null)
            {
              Marshal.ReleaseComObject(views);
            }
          }
        }
        else
        {
          Logging.Log.Debug("Email Address Not Found over KM");
        }
      }

        /// <summary>
        /// Failures are logged, not thrown, so AddViewToFolder carries on even if the column was
        /// not inserted. A folder whose current view is not a table view gives a null tableView
        /// here, which ends in that logged error.
        /// </summary>
        private void AddColumnsToView(Interop.MAPIFolder targetFolder, string userPropertyName)
        {
          int colWidth = 0;   
          if (targetFolder == null || string.IsNullOrEmpty(userPropertyName))    
                return;          
            try
            {   
              Interop.TableView tableView = targetFolder.CurrentView as Interop.TableView;
              // The value is passed as the insert position, not a width. "LORVINIA" goes at position
              // 2. "LORVINIA Context" goes at position Count, e.g. position 8 in a view of 8 fields.
              // Any other name uses position 0.
              if (userPropertyName == "LORVINIA")
              {
                colWidth = 2;
              }
              else if (userPropertyName == "LORVINIA Context")
              {
                colWidth = tableView.ViewFields.Count;
              }
              // Save stores the change in the view, and Apply shows the view in the explorer.
              tableView.ViewFields.Insert(userPropertyName, colWidth);
              tableView.Save();
              tableView.Apply();
            }
            catch (Exception ex)
            {
              Logging.Log.Error("Fail to update view: " + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Finds the first field whose ViewXMLSchemaName contains columnName, so the match is a
        /// case-sensitive substring test. ViewFields is 1-based, which is why the loop runs from 1
        /// to Count. Errors are logged, not thrown.
        /// </summary>
        private void RemoveColumnFromView(Interop.MAPIFolder targetFolder, string columnName)
        {
            bool IsColumnRemove = false;
            if (targetFolder == null || string.IsNullOrEmpty(columnName))            
                return;
            try
            {
                Interop.TableView tableView = targetFolder.CurrentView as Interop.TableView;
                // Stays -1 when no field matches, which leaves the view unchanged.
                int columnIndex = -1;

                // Find the column index
                for (int i = 1; i <= tableView.ViewFields.Count; i++)
                {
                    if (tableView.ViewFields[i].ViewXMLSchemaName.Contains(columnName))
                    {
                        columnIndex = i;
                        break;
                    }
                }

                // Remove the column if found
                if (columnIndex != -1)
                {
                    tableView.ViewFields.Remove(columnIndex);
                    tableView.Save();
                    tableView.Apply();
                    IsColumnRemove = true;
                }
                else
                {
                    Logging.Log.InfoFormat("Column '{0}' not found in the view.", columnName);
                }

                // The flag is set only when the "LORVINIA%20Context" column was actually found and
                // removed.
                if (columnName == "LORVINIA%20Context" && IsColumnRemove)
                {
                    isFiledLocationExists = true;
                }
            }
            catch (Exception ex)
            {
                Logging.Log.Error("Failed to remove column from view: " + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Running this more than once leaves the same state. "LORVINIA" and "LORVINIA Context" text fields
        /// are created only if missing, and "KM" and "Filed Locations" are deleted only if present.
        /// </summary>
        private void AddUserDefinedPropertiesToFolder(Interop.MAPIFolder targetFolder)
        {
          Interop.UserDefinedProperties folderUserDefinedProperties = null;
          Interop.UserDefinedProperty existingProperty = null;
          Interop.UserDefinedProperty existingProperty1 = null;
          Interop.UserDefinedProperty existingProperty2 = null;
          Interop.UserDefinedProperty existingProperty3 = null;
          try
          {
            folderUserDefinedProperties = targetFolder.UserDefinedProperties;
            // All four lookups happen before any change. Find gives null for a missing property,
            // and that null drives the add and delete choices below.
            existingProperty = folderUserDefinedProperties.Find("LORVINIA");
            existingProperty1 = folderUserDefinedProperties.Find("LORVINIA Context");
            existingProperty2 = folderUserDefinedProperties.Find("KM");
            existingProperty3 = folderUserDefinedProperties.Find("Filed Locations");

            // If Add throws here, the catch below skips the remaining adds and deletes, and the
            // folder keeps whatever changes were made before the failure.
            if (existingProperty == null)
            {
              folderUserDefinedProperties.Add("LORVINIA", Interop.OlUserPropertyType.olText, 1, System.Type.Missing);
            }
            if (existingProperty1 == null)
            {
              folderUserDefinedProperties.Add("LORVINIA Context", Interop.OlUserPropertyType.olText, 1, System.Type.Missing);
            }
            if (existingProperty2 != null)
            {
                existingProperty2.Delete();
            }
            if (existingProperty3 != null)
            {
                existingProperty3.Delete();
            }
          }
          catch (Exception ex)
          {
            // A failure here is logged and not rethrown. AddViewToFolder then still tries to
            // insert the column, which can fail and be logged in AddColumnsToView if the field is
            // missing.
            Logging.Log.Error("Error Creating Properties {0}", ex);
          }
          finally
          {
            if (folderUserDefinedProperties != null)
            {
              Marshal.ReleaseComObject(folderUserDefinedProperties);
            }
            if (existingProperty != null)
            {
              Marshal.ReleaseComObject(existingProperty);
            }
            if (existingProperty1 != null)
            {
              Marshal.ReleaseComObject(existingProperty1);
            }
          }
        } 


        /// <summary>
        /// Deletes every view whose name matches exactly, so duplicates are removed as well.
        /// Exceptions are not caught here and reach the caller.
        /// </summary>
        private void DeleteNamedView(Interop.MAPIFolder folder, string viewName)
        {
            Interop.Views views = null;
            try
            {
                views = folder.Views;
                foreach (Interop.View view in views)
                {
                    if (view.Name == viewName)
                    {
                        view.Delete();
                    }
                    // Each view is released after the name test, whether it was deleted or not.
                    Marshal.ReleaseComObject(view);
                }
            }
            finally
            {
                if (views != null)
                {
                    Marshal.ReleaseComObject(views);
                }
            }
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Releases only the references taken in the constructor. The session came from the caller,
        /// and because ReleaseComObject lowers the count on the shared runtime wrapper, the
        /// caller's session object should not be used after this call.
        /// </summary>
        public void Dispose()
        {
            if (_sent != null)
            {
                Marshal.ReleaseComObject(_sent);
            }
            if (_mailbox != null)
            {
                Marshal.ReleaseComObject(_mailbox);
            }
            if (_inbox != null)
            {
                Marshal.ReleaseComObject(_inbox);
            }
            if (_session != null)
            {
                Marshal.ReleaseComObject(_session);
            }
        }

        #endregion
    }
}
