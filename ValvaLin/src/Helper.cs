/*
 * Static helpers for an Outlook add-in that files mail against a remote context tree. They build
 * file names and audit artifacts from mail, collect sender and recipient SMTP addresses, keep the
 * recent-lookup list and tree icons in step with server nodes, and open linked opportunity records
 * in the default browser. Recipient lookups go through Redemption RDO objects and fall back to the
 * Outlook object model, or to the add-in's primary SMTP address, when RDO data is missing or a
 * call fails. The helpers share add-in state: the session on ThisAddIn, the RecentSearchs list,
 * RdoLock and the static address field below.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Garnero.Client.Common.Util;
using Garnero.Services.ContextStore;
using Garnero.Services.Rest;
using static ValvaLin.Logging;
using Microsoft.CSharp.RuntimeBinder;
using ValvaLin.Properties;
using ValvaLin.UserControls;
using Outlook = Microsoft.Office.Interop.Outlook;
using Redemption;
using ValvaLin.Cache;
using ValvaLin.SqlCache;
using TreeNode = Garnero.Services.ContextStore.TreeNode;

namespace ValvaLin
{

    internal static class Helper
    {
        /// <summary>
        /// Read by GetFromAddress as the sender of an unsent mail whose RDO sender address is
        /// empty. When it is null, that case uses Globals.ThisAddIn.MyPrimarySmtpAddress instead.
        /// </summary>
        public static string address;

        /// <summary>
        /// Property tag URL passed to PropertyAccessor.GetProperty in GetFromAddress and
        /// GetRecipientsFromRDORecipients, where the value read becomes a recipient's SmtpAddress.
        /// It is a mutable public static, so reassigning it changes both lookups.
        /// </summary>
        public static string PR_SMTP_ADDRESS = "http://schemas.microsoft.com/mapi/proptag/0x39FE001E";

        /// <summary>
        /// Returns a name safe to use as a file name. Each run of characters from
        /// Path.GetInvalidFileNameChars becomes one underscore, and a trailing run of dots, with
        /// any invalid characters just before it, also becomes one underscore. Example: "a:b.." has
        /// ':' replaced, then ".." matched at the end, giving "a_b_". A null name throws on Trim.
        /// </summary>
        public static string MakeValidFileName(string name)
        {
            // Trimming first means a whitespace-only name counts as empty and returns "" rather
            // than being passed to the regex.
            name = name.Trim();

            if (string.IsNullOrEmpty(name))
            {
                return string.Empty;
            }

            // Regex.Escape makes each invalid character literal inside the character class built
            // below. The first alternative, anchored with $, catches trailing dots; the second
            // replaces every other invalid run.
            string invalidChars = System.Text.RegularExpressions.Regex.Escape(new string(Path.GetInvalidFileNameChars()));
            string invalidRegStr = string.Format(@"([{0}]*\.+$)|([{0}]+)", invalidChars);

            return System.Text.RegularExpressions.Regex.Replace(name, invalidRegStr, "_");
        }

        /// <summary>
        /// Drops one runtime-callable-wrapper reference on a non-null COM object; a null item does
        /// nothing.
        /// </summary>
        public static void ReleaseCOMIfNotNull(object item)
        {
            if (item != null)
            {
                Marshal.ReleaseComObject(item);
                item = null;
            }
        }

        /// <summary>
        /// Returns "LORVINIASessionToken:" plus the token, with no space, only when the session,
        /// server, token and server URL are all present; otherwise "". The cast throws
        /// InvalidCastException if Server is not a RestServer.
        /// </summary>
        public static string GetSessionTokenHeader()
        {
            if (ThisAddIn.LorviniaSession != null && ThisAddIn.LorviniaSession.Server != null && ThisAddIn.LorviniaSession.SessionToken != null && ((RestServer)ThisAddIn.LorviniaSession.Server).Url != null)
                return "LORVINIASessionToken:" + ThisAddIn.LorviniaSession.SessionToken;

            return "";
        }

        /// <summary>
        /// Builds a text dump of every public property of the exception's runtime type, one "Name =
        /// Value" line each, joined with "\n". A property whose value is null prints as "Name = "
        /// with nothing after it. A getter that throws makes this method throw as well, because
        /// nothing here catches it.
        /// </summary>
        public static string GetExceptionDetails(Exception exception)
        {
            var properties = exception.GetType()
                .GetProperties();
            var fields = properties
                .Select(property => new
                {
                    property.Name,
                    Value = property.GetValue(exception, null)
                })
                .Select(x => String.Format(
                    "{0} = {1}",
                    x.Name,
                    x.Value != null ? x.Value.ToString() : String.Empty
                ));
            return String.Join("\n", fields);
        }

        /// <summary>
        /// Calls a public instance method by name through late binding, passing parameters as given
        /// and using the current culture for conversions. Only COMException is caught and rethrown
        /// wrapped with the method name; any other exception, such as a missing member, reaches the
        /// caller unchanged.
        /// </summary>
        public static object OLLateBoundMethodHelper(object targetObject, string methodName, params Object[] parameters)
        {
            try
            {
                return targetObject.GetType().InvokeMember(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, targetObject, parameters, System.Globalization.CultureInfo.CurrentCulture);
            }
            catch (COMException exception)
            {

                // The method name is passed into the wrapper so the caller can tell which
                // late-bound call failed.
                throw new VelviZoCOMException(methodName, exception);
            }

        }

        /// <summary>
        /// Creates a mail item in the default Outbox folder with the given subject and HTML body.
        /// Any failure is logged and swallowed: the caller gets null if Add failed, or a partly
        /// filled item if setting Subject or HTMLBody failed, so callers must check the result.
        /// </summary>
        public static Outlook.MailItem GetNewMailWithText(string subject, string body)
        {
            Outlook.MailItem newMail = null;
            try
            {
                // Items.Add with Type.Missing takes the folder's default item type, and the result
                // is cast to MailItem.
                newMail = Globals.ThisAddIn.Application.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderOutbox).Items.Add(Type.Missing); ;
                newMail.Subject = subject;
                // The body is assigned to HTMLBody, so a caller passing plain text gets it read as
                // HTML, with its markup characters interpreted.
                newMail.HTMLBody = body;
            }
            catch (Exception ex)
            {
                Log.Error(ex);

            }

            return newMail;

        }
        /// <summary>
        /// Moves the nodes of the given context to the front of the recent-lookups list in server
        /// order, saves each one to the cache, trims the cache, then expands the tree. Example:
        /// RecentSearchs [A,B,C] and context nodes [X,B] give [X,A,B,C] after X, then [X,B,A,C]
        /// after B is removed and reinserted at position 1.
        /// </summary>
        public static void AddRecentLookup(string contextContainerId, string selectionContainerId)
        {

            // The server call returns the context's nodes. At least one node is expected, because
            // the tree expansion below indexes element 0.
            TreeNodeList currentContextNodes = ThisAddIn.LorviniaSession.MainService.GetContextTree(contextContainerId, null);
            // Captured once before the loop, so every SaveLookups call in this run gets the same
            // value. With 3 recent entries, each saved node gets 4, however many nodes are added.
            int existingCountOfRecentSearchs = Globals.ThisAddIn.RecentSearchs.Count;
            int i = 0;

            foreach (TreeNode contextNode in currentContextNodes)
            {
          
                // Duplicates are found by Id, not by reference, so a node from a new server call
                // replaces an older copy of the same node.
                bool exists = Globals.ThisAddIn.RecentSearchs.Any(n => n.Id == contextNode.Id);

                if (!exists)
                {

                    // Inserting at the running index i keeps the server order at the front of the
                    // list instead of reversing it.
                    Globals.ThisAddIn.RecentSearchs.Insert(i, contextNode);
                    i++;
                    Globals.ThisAddIn.CacheController.SaveLookups(contextNode, existingCountOfRecentSearchs + 1);

                }
                else
                {
                    // RemoveAll drops every entry with this Id, so a duplicate that was somehow
                    // stored twice ends up once, at position i.
                    Globals.ThisAddIn.RecentSearchs.RemoveAll(n => n.Id == contextNode.Id);
                    Globals.ThisAddIn.RecentSearchs.Insert(i, contextNode);
                    i++;
                    Globals.ThisAddIn.CacheController.SaveLookups(contextNode, existingCountOfRecentSearchs + 1);
                }
             }

            // Delete any old lookups over the limit

            Globals.ThisAddIn.CacheController.LookupsLimitCheck();

            // Expand the tree to the new context
            if (string.IsNullOrEmpty(selectionContainerId))
            {
                // With no selection container, the tree is expanded to the first node the server
                // returned.
                ThisAddIn.ContextTreeModel.LoadAllNodes(currentContextNodes[0]);
            }
            else
            {
                // The first node whose ContainerId matches the selection is loaded; when none
                // matches, the method falls back to the first returned node.
                var currentContextNodesList = currentContextNodes.Where(ctx => ctx.ContainerId == selectionContainerId).ToList();
                ThisAddIn.ContextTreeModel.LoadAllNodes(currentContextNodesList.Any() ? currentContextNodesList[0] : currentContextNodes[0]);
            }
        }


        /// <summary>
        /// Builds the EMAIL/EML artifact sent for auditing, linked to one Container per id.
        /// SentDate comes from GetDate, which throws for a mail without a sent date, so this method
        /// fails for unsent mail. From holds the Name of a user, not an SMTP address.
        /// </summary>
        public static EmailArtifact SetUpArtifactFromEmailForAuditing(Outlook.MailItem email, string[] containerIds)
        {
            var containers = new List<Container>(containerIds.Length);
            foreach (var containerId in containerIds)
            {
                containers.Add(new Container { Id = containerId });
            }

            // To and Cc are cut to their first 2000 characters; Bcc and Subject keep their full
            // length. A 2500-character To keeps characters 0 to 1999.
            var artifact = new EmailArtifact
            {
                ArtifactType = "EMAIL",
                Format = "EML",
                From = getSenderEmailAddress(email),
                SentDate = GetDate(email),
                ReceivedDate = email.ReceivedTime,
                To = (email.To != null && email.To.Length > 2000) ? email.To.Substring(0, 2000) : email.To,
                Cc = (email.CC != null && email.CC.Length > 2000) ? email.CC.Substring(0, 2000) : email.CC,
                Bcc = email.BCC,
                Subject = email.Subject,
                Containers = containers.ToArray()
            };

            // Quote doubling runs after truncation, so a 2000-character To that contains
            // apostrophes ends up longer than 2000.
            artifact = ReplaceSingleQuotesWithDoubleQuotes(artifact);
            return artifact;
        }

        /// <summary>
        /// Doubles each apostrophe in To, From, Subject, Cc and Bcc, so "O'Neil" becomes "O''Neil".
        /// Null fields are left null. The artifact is changed in place and the same instance is
        /// returned.
        /// </summary>
        private static EmailArtifact ReplaceSingleQuotesWithDoubleQuotes(EmailArtifact emailArtifact)
        {
            if (emailArtifact.To != null)
            {
                emailArtifact.To = emailArtifact.To.Replace("'", "''");
            }
            if (emailArtifact.From != null)
            {
                emailArtifact.From = emailArtifact.From.Replace("'", "''");
            }
            if (emailArtifact.Subject != null)
            {
                emailArtifact.Subject = emailArtifact.Subject.Replace("'", "''");
            }
            if (emailArtifact.Cc != null)
            {
                emailArtifact.Cc = emailArtifact.Cc.Replace("'", "''");
            }
            if (emailArtifact.Bcc != null)
            {
                emailArtifact.Bcc = emailArtifact.Bcc.Replace("'", "''");
            }

            return emailArtifact;
        }

        /// <summary>
        /// Returns the Name of the user behind the mail's SendUsingAccount. Any exception, such as
        /// SendUsingAccount being null, is logged. The finally block then falls back to the
        /// session's current user Name whenever the result is still "". A null Name is not "", so
        /// it is returned as null. An exception in the fallback reaches the caller.
        /// </summary>
        private static string getSenderEmailAddress(Outlook.MailItem mail)
        {
            string result = "";
            try
            {
                Outlook.Recipient sender = mail.SendUsingAccount.CurrentUser;
                result = sender.Name;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            finally
            {
                // This runs on both the success and the failure path, so an account user whose
                // Name is an empty string also triggers the fallback.
                if (result == "")
                {
                    result = Globals.ThisAddIn.Application.Session.CurrentUser.Name;

                }
            }
            return result;
        }

        /// <summary>
        /// Reads SentOn. If that throws, a new Exception is raised whose message only reports
        /// whether Recipients is null. The original exception is not attached as the inner
        /// exception.
        /// </summary>
        private static DateTime GetDate(Outlook.MailItem email)
        {
            try
            {
                return email.SentOn;
            }
            catch
            {
                string moreInfo = "";
                if (email.Recipients == null)
                {
                    moreInfo = ", more info: email.ReceivedBy = null (recieved by no-one)";
                }
                else
                {
                    moreInfo = ", more info: email.ReceivedBy is populated";
                }
                throw new Exception("Could not get sent date from email, appears to be a draft. Email isDraft is set to : " + moreInfo);
            }
        }

        /// <summary>
        /// Sets a WinForms node's icon from the server node's Type and, for CONTEXT nodes, its
        /// ContextType. Indexes point into the tree's ImageList, and GetTreeNodeImage uses the same
        /// mapping, so both tables must be edited together. String matches are case-sensitive. An
        /// unknown ContextType gets index 1, the same as ARCHIVE_AREA, and an unknown Type leaves
        /// the current icon unchanged.
        /// </summary>
        public static void SetTreeNodeImage(TreeNode node, System.Windows.Forms.TreeNode treeNode)
        {
            switch (node.Type)
            {
                case "CONTEXT":
                    switch (node.ContextType)
                    {
                        case "ACCOUNT":
                            SetImageIndex(treeNode, 14);
                            break;

                        case "ACCOUNT_CLOSED":
                            SetImageIndex(treeNode, 15);
                            break;

                        case "AD_HOC":
                            SetImageIndex(treeNode, 16);
                            break;

                        case "AD_HOC_CLOSED":
                            SetImageIndex(treeNode, 17);
                            break;

                        case "ADMIN":
                            SetImageIndex(treeNode, 55);
                            break;

                        case "CAMPAIGN":
                            SetImageIndex(treeNode, 18);
                            break;

                        case "CAMPAIGN_CLOSED":
                            SetImageIndex(treeNode, 19);
                            break;

                        case "CASE":
                            SetImageIndex(treeNode, 12);
                            break;

                        case "CASE_CLOSED":
                            SetImageIndex(treeNode, 13);
                            break;

                        case "CASHSALE":
                            SetImageIndex(treeNode, 20);
                            break;

                        case "CASHSALE_CLOSED":
                            SetImageIndex(treeNode, 21);
                            break;

                        case "CLIENT":
                            SetImageIndex(treeNode, 22);
                            break;

                        case "CLIENT_CLOSED":
                            SetImageIndex(treeNode, 23);
                            break;

                        case "COMPETITOR":
                            SetImageIndex(treeNode, 24);
                            break;

                        case "COMPETITOR_CLOSED":
                            SetImageIndex(treeNode, 25);
                            break;

                        case "CONTRACT":
                            SetImageIndex(treeNode, 26);
                            break;

                        case "CONTRACT_CLOSED":
                            SetImageIndex(treeNode, 27);
                            break;

                        case "CUSTOMER":
                            SetImageIndex(treeNode, 28);
                            break;

                        case "CUSTOMER_CLOSED":
                            SetImageIndex(treeNode, 29);
                            break;

                        case "EDISCOVERY":
                            SetImageIndex(treeNode, 30);
                            break;

                        case "EDISCOVERY_CLOSED":
                            SetImageIndex(treeNode, 31);
                            break;

                        case "INVOICE":
                            SetImageIndex(treeNode, 32);
                            break;

                        case "INVOICE_CLOSED":
                            SetImageIndex(treeNode, 33);
                            break;

                        case "KNOWHOW":
                            SetImageIndex(treeNode, 54);
                            break;

                        case "MATTER":
                            SetImageIndex(treeNode, 10);
                            break;

                        case "MATTER_CLOSED":
                            SetImageIndex(treeNode, 11);
                            break;

                        case "PARTNER":
                            SetImageIndex(treeNode, 36);
                            break;

                        case "PARTNER_CLOSED":
                            SetImageIndex(treeNode, 37);
                            break;

                        case "PRECEDENTS":
                            SetImageIndex(treeNode, 56);
                            break;

                        case "PRODUCT":
                            SetImageIndex(treeNode, 38);
                            break;

                        case "PRODUCT_CLOSED":
                            SetImageIndex(treeNode, 39);
                            break;

                        case "PROJECT":
                            SetImageIndex(treeNode, 40);
                            break;

                        case "PROJECT_CLOSED":
                            SetImageIndex(treeNode, 41);
                            break;

                        case "OPPORTUNITY":
                            SetImageIndex(treeNode, 34);
                            break;

                        case "OPPORTUNITY_CLOSED":
                            SetImageIndex(treeNode, 35);
                            break;

                        case "SALESORDER":
                            SetImageIndex(treeNode, 44);
                            break;

                        case "SALESORDER_CLOSED":
                            SetImageIndex(treeNode, 45);
                            break;

                        case "SOLUTION":
                            SetImageIndex(treeNode, 46);
                            break;

                        case "SOLUTION_CLOSED":
                            SetImageIndex(treeNode, 47);
                            break;

                        case "TENDER":
                            SetImageIndex(treeNode, 48);
                            break;

                        case "TENDER_CLOSED":
                            SetImageIndex(treeNode, 49);
                            break;

                        case "VENDOR":
                            SetImageIndex(treeNode, 50);
                            break;

                        case "VENDOR_CLOSED":
                            SetImageIndex(treeNode, 51);
                            break;

                        case "QUOTE":
                            SetImageIndex(treeNode, 42);
                            break;

                        case "QUOTE_CLOSED":
                            SetImageIndex(treeNode, 43);
                            break;

                        case "RECENT_AREA":
                            SetImageIndex(treeNode, 57);
                            break;

                        case "OFFICE_AREA":
                            SetImageIndex(treeNode, 5);
                            break;

                        case "ARCHIVE_AREA":
                            SetImageIndex(treeNode, 1);
                            break;

                        case "PERSONAL_AREA":
                            SetImageIndex(treeNode, 6);
                            break;

                        case "NEW_AREA":
                            SetImageIndex(treeNode, 4);
                            break;

                        case "GARBAGE_AREA":
                            SetImageIndex(treeNode, 3);
                            break;

                        default:
                            SetImageIndex(treeNode, 1);
                            break;
                    }
                    break;

                case "FAVOURITE_CONTEXTS_LABEL":
                    SetImageIndex(treeNode, 2);
                    break;

                case "MANDATORY_CONTEXTS_LABEL":
                    SetImageIndex(treeNode, 9);
                    break;

                case "RECENT_CONTEXTS_LABEL":
                    SetImageIndex(treeNode, 7);
                    break;

                case "CONTEXT_FOLDER":
                    SetImageIndex(treeNode, 8);
                    break;

                case "BILLING_CONTEXTS_LABEL":
                    SetImageIndex(treeNode, 61);
                    break;

                case "PUBLIC_CONTEXTS_LABEL":
                    SetImageIndex(treeNode, 67);
                    break;

                // SAVED_SEARCH nodes compare SavedSearchType without regard to case. The break
                // inside each branch leaves the switch, so only a null or unmatched type reaches
                // index 65.
                case "SAVED_SEARCH":
                    if (node.SavedSearchType != null)
                    {
                        if (node.SavedSearchType.Equals("EMAIL", StringComparison.InvariantCultureIgnoreCase))
                        {
                            SetImageIndex(treeNode, 64);
                            break;
                        }
                        else if (node.SavedSearchType.Equals("MANAGED_DOC", StringComparison.InvariantCultureIgnoreCase))
                        {
                            SetImageIndex(treeNode, 63);
                            break;
                        }
                    }
                    SetImageIndex(treeNode, 65);
                    break;
            }
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when index is outside the list's Images, so every
        /// index used in the tables needs a matching image.
        /// </summary>
        public static Image GetImage(ImageList treeImageList, int index)
        {
            return treeImageList.Images[index];
        }

        /// <summary>
        /// Returns the image for a server node using the same Type and ContextType table as
        /// SetTreeNodeImage. Unlike that method, an unknown Type falls through every case and
        /// returns null.
        /// </summary>
        public static Image GetTreeNodeImage(TreeNode node, ImageList treeImageList)
        {
            Image image = null;
            switch (node.Type)
            {
                case "CONTEXT":
                    switch (node.ContextType)
                    {
                        case "ACCOUNT":
                            image = GetImage(treeImageList, 14);
                            break;

                        case "ACCOUNT_CLOSED":
                            image = GetImage(treeImageList, 15);
                            break;

                        case "AD_HOC":
                            image = GetImage(treeImageList, 16);
                            break;

                        case "AD_HOC_CLOSED":
                            image = GetImage(treeImageList, 17);
                            break;

                        case "ADMIN":
                            image = GetImage(treeImageList, 55);
                            break;

                        case "CAMPAIGN":
                            image = GetImage(treeImageList, 18);
                            break;

                        case "CAMPAIGN_CLOSED":
                            image = GetImage(treeImageList, 19);
                            break;

                        case "CASE":
                            image = GetImage(treeImageList, 12);
                            break;

                        case "CASE_CLOSED":
                            image = GetImage(treeImageList, 13);
                            break;

                        case "CASHSALE":
                            image = GetImage(treeImageList, 20);
                            break;

                        case "CASHSALE_CLOSED":
                            image = GetImage(treeImageList, 21);
                            break;

                        case "CLIENT":
                            image = GetImage(treeImageList, 22);
                            break;

                        case "CLIENT_CLOSED":
                            image = GetImage(treeImageList, 23);
                            break;

                        case "COMPETITOR":
                            image = GetImage(treeImageList, 24);
                            break;

                        case "COMPETITOR_CLOSED":
                            image = GetImage(treeImageList, 25);
                            break;

                        case "CONTRACT":
                            image = GetImage(treeImageList, 26);
                            break;

                        case "CONTRACT_CLOSED":
                            image = GetImage(treeImageList, 27);
                            break;

                        case "CUSTOMER":
                            image = GetImage(treeImageList, 28);
                            break;

                        case "CUSTOMER_CLOSED":
                            image = GetImage(treeImageList, 29);
                            break;

                        case "EDISCOVERY":
                            image = GetImage(treeImageList, 30);
                            break;

                        case "EDISCOVERY_CLOSED":
                            image = GetImage(treeImageList, 31);
                            break;

                        case "INVOICE":
                            image = GetImage(treeImageList, 32);
                            break;

                        case "INVOICE_CLOSED":
                            image = GetImage(treeImageList, 33);
                            break;

                        case "KNOWHOW":
                            image = GetImage(treeImageList, 54);
                            break;

                        case "MATTER":
                            image = GetImage(treeImageList, 10);
                            break;

                        case "MATTER_CLOSED":
                            image = GetImage(treeImageList, 11);
                            break;

                        case "PARTNER":
                            image = GetImage(treeImageList, 36);
                            break;

                        case "PARTNER_CLOSED":
                            image = GetImage(treeImageList, 37);
                            break;

                        case "PRECEDENTS":
                            image = GetImage(treeImageList, 56);
                            break;

                        case "PRODUCT":
                            image = GetImage(treeImageList, 38);
                            break;

                        case "PRODUCT_CLOSED":
                            image = GetImage(treeImageList, 39);
                            break;

                        case "PROJECT":
                            image = GetImage(treeImageList, 40);
                            break;

                        case "PROJECT_CLOSED":
                            image = GetImage(treeImageList, 41);
                            break;

                        case "OPPORTUNITY":
                            image = GetImage(treeImageList, 34);
                            break;

                        case "OPPORTUNITY_CLOSED":
                            image = GetImage(treeImageList, 35);
                            break;

                        case "SALESORDER":
                            image = GetImage(treeImageList, 44);
                            break;

                        case "SALESORDER_CLOSED":
                            image = GetImage(treeImageList, 45);
                            break;

                        case "SOLUTION":
                            image = GetImage(treeImageList, 46);
                            break;

                        case "SOLUTION_CLOSED":
                            image = GetImage(treeImageList, 47);
                            break;

                        case "TENDER":
                            image = GetImage(treeImageList, 48);
                            break;

                        case "TENDER_CLOSED":
                            image = GetImage(treeImageList, 49);
                            break;

                        case "VENDOR":
                            image = GetImage(treeImageList, 50);
                            break;

                        case "VENDOR_CLOSED":
                            image = GetImage(treeImageList, 51);
                            break;

                        case "QUOTE":
                            image = GetImage(treeImageList, 42);
                            break;

                        case "QUOTE_CLOSED":
                            image = GetImage(treeImageList, 43);
                            break;

                        case "RECENT_AREA":
                            image = GetImage(treeImageList, 57);
                            break;

                        case "OFFICE_AREA":
                            image = GetImage(treeImageList, 5);
                            break;

                        case "ARCHIVE_AREA":
                            image = GetImage(treeImageList, 1);
                            break;

                        case "PERSONAL_AREA":
                            image = GetImage(treeImageList, 6);
                            break;

                        case "NEW_AREA":
                            image = GetImage(treeImageList, 4);
                            break;

                        case "GARBAGE_AREA":
                            image = GetImage(treeImageList, 3);
                            break;

                        default:
                            image = GetImage(treeImageList, 1);
                            break;
                    }
                    break;

                case "FAVOURITE_CONTEXTS_LABEL":
                    image = GetImage(treeImageList, 2);
                    break;

                case "MANDATORY_CONTEXTS_LABEL":
                    image = GetImage(treeImageList, 9);
                    break;

                case "RECENT_CONTEXTS_LABEL":
                    image = GetImage(treeImageList, 7);
                    break;

                case "CONTEXT_FOLDER":
                    image = GetImage(treeImageList, 8);
                    break;

                case "BILLING_CONTEXTS_LABEL":
                    image = GetImage(treeImageList, 61);
                    break;

                case "PUBLIC_CONTEXTS_LABEL":
                    image = GetImage(treeImageList, 67);
                    break;

                // As in SetTreeNodeImage, "email" and "EMAIL" both match, and a null or other
                // SavedSearchType gets index 65.
                case "SAVED_SEARCH":
                    if (node.SavedSearchType != null)
                    {
                        if (node.SavedSearchType.Equals("EMAIL", StringComparison.InvariantCultureIgnoreCase))
                        {
                            image = GetImage(treeImageList, 64);
                            break;
                        }
                        else if (node.SavedSearchType.Equals("MANAGED_DOC", StringComparison.InvariantCultureIgnoreCase))
                        {
                            image = GetImage(treeImageList, 63);
                            break;
                        }
                    }
                    image = GetImage(treeImageList, 65);
                    break;
            }
            return image;
        }

        /// <summary>
        /// Both indexes are set so the icon stays the same when the node is selected.
        /// </summary>
        private static void SetImageIndex(System.Windows.Forms.TreeNode treeNode, int imageIndex)
        {
            treeNode.SelectedImageIndex = imageIndex;
            treeNode.ImageIndex = imageIndex;
        }

        /// <summary>
        /// Copies a Container's fields onto a new server tree node, including Pid into ContainerPid
        /// and ContainerType into Type.
        /// </summary>
        public static TreeNode ContainerToTreeNode(Container container)
        {
            var treeNode = new TreeNode
            {
                ContainerId = container.Id,
                Name = container.Name,
                ContainerCcn = container.Ccn,
                Description = container.Description,
                ContainerExternalTag = container.ExternalTag,
                ContainerFolderPath = container.FolderPath,
                ContainerPid = container.Pid,
                Type = container.ContainerType
            };

            return treeNode;
        }

        /// <summary>
        /// Reverse mapping of ContainerToTreeNode, except that ContainerPid and Type are not copied
        /// back. A round trip through both methods therefore loses Pid and ContainerType.
        /// </summary>
        public static Container TreeNodeToContainer(TreeNode treeNode)
        {
            var container = new Container
            {
                Id = treeNode.ContainerId,
                Name = treeNode.Name,
                Ccn = treeNode.ContainerCcn,
                Description = treeNode.Description,
                ExternalTag = treeNode.ContainerExternalTag,
                FolderPath = treeNode.ContainerFolderPath,
            };

            return container;
        }

        /// <summary>
        /// Returns TO, CC and BCC recipients followed by one FROM entry, read through a new
        /// Redemption session bound to Outlook's MAPI session. Any exception stops the lookup:
        /// entries already added are kept and the primary SMTP address is appended as FROM when it
        /// is set. The three Redemption objects are released in reverse order of creation.
        /// </summary>
        public static List<EmailRecipient> GetEmailRecipientsFromEmail(Outlook.MailItem mailItem)
        {
            Redemption.RDOSession rdoSession = null;
            Redemption.RDOMail rdoMail = null;
            Redemption.RDORecipients mailRecipients = null;


            var recipients = new List<EmailRecipient>();

            try
            {
                // Only the creation of the session and the MAPIOBJECT assignment are serialized on
                // RdoLock. Later calls on this session run outside the lock.
                lock (ThisAddIn.RdoLock)
                {
                    rdoSession = RedemptionLoader.new_RDOSession();
                    rdoSession.MAPIOBJECT = Globals.ThisAddIn.Application.Session.MAPIOBJECT;

                }

                // Converts the Outlook item into its RDO counterpart so the recipient and sender
                // data can be read through Redemption.
                rdoMail = rdoSession.GetRDOObjectFromOutlookObject(mailItem);
                
                if (rdoMail != null)
                {
                    mailRecipients = rdoMail.Recipients;

                    if (mailRecipients != null)
                    {
                        var mailRecipientList = GetRecipientsFromRDORecipients(mailRecipients, mailItem);

                        recipients.AddRange(mailRecipientList);
                    }
                    else
                    {
                        Log.Debug("No Mail recipients");
                    }

                    //now handle from
                    var fromRecipient = GetFromAddress(rdoMail, mailItem);
                    // A FROM entry whose SmtpAddress is null or empty is left out, so the result
                    // can hold no FROM entry at all.
                    if (!string.IsNullOrEmpty(fromRecipient.SmtpAddress))
                    {
                        recipients.Add(fromRecipient);
                    }
                }
                else
                {
                    Log.Debug("RDO MAIL IS NULL");
                }

                
            }
            catch (Exception )
            {
                // This fallback runs for any failure, including one after some recipients were
                // already added. The list can then end with a FROM entry for the user's own
                // address.
                if (Globals.ThisAddIn.MyPrimarySmtpAddress != null)
                {
                    recipients.Add(new EmailRecipient() { SmtpAddress = Globals.ThisAddIn.MyPrimarySmtpAddress, Field = "FROM" });
                }
            }
            finally
            {
                // The Recipients collection and the mail are released whether or not the lookup
                // failed; each is released only when it was obtained.
                if (mailRecipients != null)
                {
                     Marshal.ReleaseComObject(mailRecipients);
                }

                if (rdoMail != null)
                {
                    Marshal.ReleaseComObject(rdoMail);
                }

                if (rdoSession != null)
                {
                    Marshal.ReleaseComObject(rdoSession);
                }

            }


            return recipients;
        }

        /// <summary>
        /// Same result as the MailItem overload, but the message is opened by entry id through the
        /// shared ThisAddIn.RedemptionSession. This overload has no catch: an exception propagates
        /// to the caller after the RDO objects are released. An empty entry id skips the lookup and
        /// returns only the primary-address FROM entry, when one is set.
        /// </summary>
        public static List<EmailRecipient> GetEmailRecipientsFromEmail(string entryId, Outlook.MailItem mail)
        {
            Redemption.RDOMail rdoMail = null;
            var recipients = new List<EmailRecipient>();
            Redemption.RDORecipients mailRecipients = null;


            if (!string.IsNullOrEmpty(entryId))
            {
                try
                {
                    // When the shared session is null, rdoMail stays null and the method only logs
                    // "RDO MAIL IS NULL" and returns an empty list.
                    if (ThisAddIn.RedemptionSession != null)
                    rdoMail = ThisAddIn.RedemptionSession.GetMessageFromID(entryId);
                    if (rdoMail != null)
                    {
                        mailRecipients = rdoMail.Recipients;

                        if (mailRecipients != null)
                        {
                            var mailRecipientList = GetRecipientsFromRDORecipients(mailRecipients, mail);

                            recipients.AddRange(mailRecipientList);
                        }
                        else
                        {
                            Log.Debug("No Mail recipiants");
                        }

                        //now handle from
                        var fromRecipient = GetFromAddress(rdoMail, mail);
                        if (!string.IsNullOrEmpty(fromRecipient.SmtpAddress))
                            recipients.Add(fromRecipient);
                    }
                    else
                    {
                        Log.Debug("RDO MAIL IS NULL");
                    }
                    
                }
                finally
                {

                    // The shared session is not released here, only the message and its recipient
                    // collection.
                    if (mailRecipients != null)
                    {
                        Marshal.ReleaseComObject(mailRecipients);
                    }

                    if (rdoMail != null)
                    {
                        Marshal.ReleaseComObject(rdoMail);
                    }
                }

            }
            else
            {
                // Without an entry id there is no message to read, so the user's primary address
                // stands in as the sender.
                if (Globals.ThisAddIn.MyPrimarySmtpAddress != null)
                {
                    recipients.Add(new EmailRecipient() { SmtpAddress = Globals.ThisAddIn.MyPrimarySmtpAddress, Field = "FROM" });
                }
            }
            return recipients;

        }

        /// <summary>
        /// Lists the recipients of a meeting item from the Outlook object model. The organizer
        /// becomes FROM, and every other entry is labelled by comparing its numeric Type with the
        /// mail recipient values. A null invite gives only the primary-address FROM entry, when
        /// that address is set.
        /// </summary>
        public static List<EmailRecipient> GetMeetingInviteRecipients(Outlook.MeetingItem meetingInvite)
        {
            var recipients = new List<EmailRecipient>();

            if (meetingInvite != null)
            {
                var mailRecipients = meetingInvite.Recipients;

                if (mailRecipients != null)
                {
                    foreach (Outlook.Recipient recipient in mailRecipients)
                    {
                        var emailRecipient = new EmailRecipient();
                        // Type is compared as an integer, so the organizer test and the TO/CC/BCC
                        // cases below work on raw numbers taken from two different Outlook enums.
                        if (recipient.Type == (int)Outlook.OlMeetingRecipientType.olOrganizer)
                        {
                            emailRecipient.SmtpAddress = recipient.Address;
                            emailRecipient.Field = "FROM";
                        }
                        else
                        {
                            emailRecipient.SmtpAddress = recipient.Address;
                            // A Type that equals none of the three mail values leaves Field unset,
                            // but the entry is still added with its Address.
                            switch (recipient.Type)
                            {
                                case (int)Outlook.OlMailRecipientType.olTo:
                                    emailRecipient.Field = "TO";
                                    break;
                                case (int)Outlook.OlMailRecipientType.olCC:
                                    emailRecipient.Field = "CC";
                                    break;
                                case (int)Outlook.OlMailRecipientType.olBCC:
                                    emailRecipient.Field = "BCC";
                                    break;

                            }
                        }

                        recipients.Add(emailRecipient);

                    }
                    // Only the collection is released here, after the loop.
                    Marshal.ReleaseComObject(mailRecipients);
                }
            }
            else
            {
                if (Globals.ThisAddIn.MyPrimarySmtpAddress != null)
                {
                    recipients.Add(new EmailRecipient() { SmtpAddress = Globals.ThisAddIn.MyPrimarySmtpAddress, Field = "FROM" });
                }
            }

            return recipients;

        }
        /// <summary>
        /// Moves the message with this entry id into the default Deleted Items folder; it does not
        /// delete it permanently. Failures, including a null shared session or an unknown id, are
        /// logged and not rethrown. Both RDO objects are released whichever way the move ended.
        /// </summary>
        public static void DeleteMailItemFromEntryID(string entryId)
        {

            Redemption.RDOMail rdoMail = null;
            Redemption.RDOFolder deleteFolder = null;

            try
            {
                rdoMail = ThisAddIn.RedemptionSession.GetMessageFromID(entryId);
                deleteFolder = ThisAddIn.RedemptionSession.GetDefaultFolder(rdoDefaultFolders.olFolderDeletedItems);
                rdoMail.Move(deleteFolder);

            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
            }
            finally
            {
                if (rdoMail != null)
                {
                    Marshal.ReleaseComObject(rdoMail);
                }

                if (deleteFolder != null)
                {
                    Marshal.ReleaseComObject(deleteFolder);
                }
            }

        }

        /// <summary>
        /// Resolves the sender's SMTP address into an entry whose Field is "FROM". Exchange senders
        /// are resolved through the Outlook Sender entry. Other senders use the RDO sender address,
        /// or the RDO address entry when that address fails the regex. A mail with no sender
        /// address uses the static address when unsent, else the primary address. Any exception is
        /// logged and the entry is returned as far as it was filled.
        /// </summary>
        private static EmailRecipient GetFromAddress(Redemption.RDOMail rdoMail,Outlook.MailItem mail)
        {
            var rdoSender = new EmailRecipient() { Field = "FROM" };

            try
            {
                if (!string.IsNullOrEmpty(rdoMail.SenderEmailAddress))
                {
                    // "EX" marks an Exchange-style sender address. The Outlook MailItem.Sender
                    // entry is used here rather than the RDO one; when Sender is null, SmtpAddress
                    // stays null.
                    if (rdoMail.SenderEmailType == "EX")
                    {
                        //standard outlook users(i.e. Exchange)
                        
                        var recipient = mail.Sender;
                        if (recipient != null)
                        {
                            if (recipient.AddressEntryUserType == Outlook.OlAddressEntryUserType.olExchangeUserAddressEntry ||
                                recipient.AddressEntryUserType == Outlook.OlAddressEntryUserType.olExchangeRemoteUserAddressEntry)
                            {
                                Outlook.ExchangeUser exchangeUser = recipient.GetExchangeUser();

                                // When GetExchangeUser gives no user, the method returns null
                                // instead of an entry with a null address.
                                if (exchangeUser != null)
                                {
                                    string primaryEmail = exchangeUser.PrimarySmtpAddress;
                                    rdoSender.SmtpAddress = primaryEmail;
                                }
                                else
                                {
                                    //Outlook Bug workaround
                                    return null;
                                }

                            }
                            else
                            {
                                // Senders that are not Exchange user entries read the SMTP address
                                // from the MAPI property. The "as string" cast yields null when
                                // the value is not a string.
                                rdoSender.SmtpAddress = recipient.PropertyAccessor.GetProperty(PR_SMTP_ADDRESS) as string;
                            }
                        }
                    }
                    else
                    {
                        var fromSmtp = rdoMail.SenderEmailAddress;
                        // A sender address that fails Validation.TestEmailRegex is replaced by the
                        // RDO sender's SMTPAddress. If that lookup throws, the original string is
                        // kept and used as is.
                        if (!Validation.TestEmailRegex(fromSmtp))
                        {
                            // not a valid email, try checking the GAL
                            Redemption.RDOAddressEntry rdoAddressEntry = null;
                            try
                            {
                                rdoAddressEntry = rdoMail.Sender;
                                fromSmtp = rdoAddressEntry.SMTPAddress;
                            }
                            catch (Exception ex)
                            {
                                Log.Error("Error getting Sender Email address", ex);
                            }
                            finally
                            {
                                if (rdoAddressEntry != null)
                                {
                                    Marshal.ReleaseComObject(rdoAddressEntry);
                                }
                            }
                        
                        }
                        rdoSender.SmtpAddress = fromSmtp;
                    }
                }
                else
                {
                    // An unsent mail, such as a draft, with no sender address takes the static
                    // address field. A sent mail, or a null address field, takes the add-in's
                    // primary SMTP address.
                    if (!rdoMail.Sent && address != null)
                    {
                        rdoSender.SmtpAddress = address;
                    }
                    else
                    {
                        rdoSender.SmtpAddress = Globals.ThisAddIn.MyPrimarySmtpAddress;
                    }
                }

                return rdoSender;

            }
            catch (Exception ex)
            {
                // Returns the partly built entry rather than null, so callers still get Field
                // "FROM", with whatever address was set before the failure.
                Log.Error("Error getting Sender Email address", ex);
                return rdoSender;
            }


        }

        /// <summary>
        /// Converts each RDO recipient into an EmailRecipient with its SMTP address and TO, CC or
        /// BCC field. Exceptions propagate, but each recipient and its address entry are released
        /// first. A null or empty collection gives an empty list.
        /// </summary>
        private static IEnumerable<EmailRecipient> GetRecipientsFromRDORecipients(Redemption.RDORecipients mailRecipients, Outlook.MailItem mail)
        {

            var recipientList = new List<EmailRecipient>();

            if ((mailRecipients != null) && (mailRecipients.Count > 0))
            {
                // The COM collection is 1-based, so the loop runs from 1 through Count inclusive;
                // for 3 recipients it reads indexes 1, 2 and 3.
                for (int i = 1; i < mailRecipients.Count + 1; i++)
                {
                    Redemption.RDOAddressEntry rdoAddressEntry = null;

                    Redemption.RDORecipient rdoRecipient = mailRecipients[i];

                    try
                    {

                        var emailRecipient = new EmailRecipient();
                        rdoAddressEntry = rdoRecipient.AddressEntry;

                        //If we are dealing with an Internal Exchange User on Outlook 2007 then we need to access via Outlook API as Redemption fails due to a bug
                        if (rdoAddressEntry.Type == "EX" && rdoAddressEntry.SMTPAddress == null)
                        {
                            // Reads the Outlook recipient at the same index i, which relies on
                            // both collections listing recipients in the same order. ToString
                            // throws if the property comes back null, and the exception leaves
                            // this method.
                            Outlook.Recipient internalRecipient = mail.Recipients[i];
                            Outlook.PropertyAccessor propertyAccessor = internalRecipient.PropertyAccessor;

                            emailRecipient.SmtpAddress = propertyAccessor.GetProperty(PR_SMTP_ADDRESS).ToString();
                        }
                        else
                        {
                            emailRecipient.SmtpAddress = rdoAddressEntry.SMTPAddress;
                        }



                        // Any other recipient type leaves Field unset, and the entry is still
                        // added to the list.
                        switch (rdoRecipient.Type)
                        {
                            case (int)Outlook.OlMailRecipientType.olTo:
                                emailRecipient.Field = "TO";
                                break;

                            case (int)Outlook.OlMailRecipientType.olCC:
                                emailRecipient.Field = "CC";
                                break;

                            case (int)Outlook.OlMailRecipientType.olBCC:
                                emailRecipient.Field = "BCC";
                                break;
                        }

                        recipientList.Add(emailRecipient);
                    }
                    finally
                    {
                        // The address entry is released only when it was read. The recipient
                        // itself is always released, even when reading its AddressEntry threw.
                        if (rdoAddressEntry != null)
                        {
                            Marshal.ReleaseComObject(rdoAddressEntry);
                        }
                        Marshal.ReleaseComObject(rdoRecipient);
                    }

                }
            }

            return recipientList;

        }

        /// <summary>
        /// Drops the first two segments of the node's FullPath. Example: "Root\Area\Client\Matter"
        /// gives "Client\Matter". A node at depth one or two gives "". The split assumes the
        /// TreeView's PathSeparator is a backslash.
        /// </summary>
        public static string GetFolderPath(System.Windows.Forms.TreeNode treeNode)
        {
            var fullPathArray = treeNode.FullPath.Split('\\');
            return string.Join("\\", fullPathArray.Skip(2));
        }

        /// <summary>
        /// Returns true when filing is required before delete and at least one selected mail lacks
        /// an artifact id; returns false when filing is not required. Any error, including an empty
        /// selection, returns true, so callers treat a failed check as unfiled mail. The explorer,
        /// selection and first item are released in reverse order.
        /// </summary>
        public static bool SelectionIncludesUnfiledMail()
        {
            Outlook.Selection selection = null;
            Outlook.Explorer explorer = null;
            Outlook.MailItem item = null;

            try
            {
                explorer = Globals.ThisAddIn.Application.ActiveExplorer();
                selection = explorer.Selection;
                // Selection is 1-based, and only this first item is used for the domain, public
                // folder and PST tests. Those tests decide the check for the whole selection.
                item = selection[1] as Outlook.MailItem;

                // The scan runs only when deleting without filing is not allowed, the first mail
                // is from the same domain, and it comes from neither a public folder nor a PST.
                if (!VelviZoConfig.AllowDeleteWithoutFiling && Domain.IsMailOpenedFromSameDomain(item) && !PublicFolder.IsMailOpenedFromPublicFolder(item) && !PST.IsMailOpenedFromPst(item))
                {
                    foreach (var selectedItem in selection)
                    {
                        var mail = selectedItem as Outlook.MailItem;

                        // A mail counts as unfiled when its LORVINIAArtifactID named property reads as
                        // an empty string, and one unfiled mail is enough to return true. An item
                        // that is not a MailItem is passed here as null.
                        if (MapiUtils.GetMAPIProperty(mail, "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIAArtifactID") == string.Empty)
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error while checking if selection includes unfiled email", ex);
                // Failing toward true means an error blocks the delete path the caller guards
                // instead of letting it pass.
                return true;
            }
            finally
            {
                if (item != null)
                {
                    Marshal.ReleaseComObject(item);
                }

                if (selection != null)
                {
                    Marshal.ReleaseComObject(selection);
                }

                if (explorer != null)
                {
                    Marshal.ReleaseComObject(explorer);
                }

            }

            // Reached when the scan finds no item with an empty artifact id.
            return false;
        }

        /// <summary>
        /// Shows a modal warning with an OK button, titled with the add-in name from resources.
        /// </summary>
        public static void WarnThatUnfiledMailIsInSelection()
        {
            System.Windows.Forms.MessageBox.Show("An unfiled mail has been selected", Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }




        /// <summary>
        /// Opens the .msg file as a new item from a template and saves the attachment at index to
        /// targetFile. Outlook attachment indexes are 1-based, so the first attachment is index 1.
        /// </summary>
        public static void ExtractAttachment(string msgFile, int index, string targetFile)
        {
            var newMail = (Outlook.MailItem)Globals.ThisAddIn.Application.CreateItemFromTemplate(msgFile);
            newMail.Attachments[index].SaveAsFile(targetFile);

        }

        /// <summary>
        /// Returns the main window handle of the first running process named "Outlook", or
        /// IntPtr.Zero when none runs. MainWindowHandle is itself IntPtr.Zero when that process has
        /// no main window.
        /// </summary>
        public static IntPtr GetOutlookIWin32Window()
        {
            var oProcesses = System.Diagnostics.Process.GetProcessesByName("Outlook");
            if (oProcesses.Length != 0)
            {
                IntPtr MainWindowHandle = oProcesses[0].MainWindowHandle;
                return MainWindowHandle;
            }


            return IntPtr.Zero;
        }

        /// <summary>
        /// Applies a backspace to the editor by hand. With a selection, the selected text is
        /// removed and the caret goes back to the selection start. Otherwise, the character before
        /// the caret is removed. Example: text "abcd" with the caret at 2 becomes "acd" with the
        /// caret at 1. The caret must be restored because assigning Text resets it.
        /// </summary>
        public static void HandleBackspace(Infragistics.Win.UltraWinEditors.UltraTextEditor txtEdit)
        {
            int selStart = txtEdit.SelectionStart;
            if (txtEdit.SelectionLength > 0)
            {
                //delete the selection
                txtEdit.Text = txtEdit.Text.Remove(txtEdit.SelectionStart, txtEdit.SelectionLength);
                txtEdit.SelectionStart = selStart;
            }
            else
            {
                // At position 0 there is nothing before the caret, so the text is left unchanged.
                if (txtEdit.SelectionStart > 0)
                {

                    txtEdit.Text = txtEdit.Text.Remove(selStart - 1, 1);
                    if (selStart - 1 >= 0)
                    {
                        txtEdit.SelectionStart = selStart - 1;
                    }

                }
            }
        }

        /// <summary>
        /// Does nothing when Salesforce integration is turned off. Otherwise it asks the server for
        /// the opportunity linked to the node's container; the result arrives through the success
        /// or error callback, not as a return value.
        /// </summary>
        public static void OpenSalesforceOpportunityInBrowser(TreeNode destn)
        {
            if (!VelviZoConfig.IsSalesforceIntegrationEnabled)
                return;

            ThisAddIn.LorviniaSession.MainService.GetOpportunityIdFromContextFolderIdAsync(destn.ContainerId, OnGetOpportunitySuccess, OnGetOpportunityError);
        }

        private static void OnGetOpportunityError(RestException ex)
        {
            Log.Error("Error while fetching opportunity Id for container", ex);
        }

        /// <summary>
        /// A null id means no opportunity is linked, and no browser is opened.
        /// </summary>
        private static void OnGetOpportunitySuccess(string opportunityId)
        {
            if (opportunityId == null)
                return;

            var baseVisualForceUrl = VelviZoConfig.SalesforceVisualForceURL;
            var username = VelviZoConfig.SalesforceUsername;
            var loginUrl = VelviZoConfig.SalesforceLoginURL;

            // Example with placeholders L, u, B and 42:
            // "L/?un=u&startURL=/visualforce/session?url=B/42". EscapeUriString escapes characters
            // such as spaces but leaves ?, &, / and = as written, so the nested query keeps its
            // shape.
            var url = Uri.EscapeUriString(String.Format("{0}/?un={1}&startURL=/visualforce/session?url={2}/{3}", loginUrl, username, baseVisualForceUrl, opportunityId));
            OpenUrlInDefaultBrowser(url);
        }

        /// <summary>
        /// Starts the browser found by GetDefaultBrowserPath with the URL as its argument. An empty
        /// path makes Process.Start fail, and that failure is caught and only its message logged.
        /// </summary>
        private static void OpenUrlInDefaultBrowser(string url)
        {
            Log.Info("launching url in default browser");
            try
            {
                // The URL is passed as a command-line argument to the browser executable, not
                // opened through shell association.
                System.Diagnostics.Process.Start(GetDefaultBrowserPath(), url);
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Finds the browser executable from the registry. The per-user UserChoice ProgId is tried
        /// first and resolved through HKCR "&lt;ProgId&gt;\shell\open\command". Without it, the
        /// method tries HKCR\HTTP\shell\open\command, then the default value of the per-user http
        /// association key. Any exception, including a missing key or value, returns "".
        /// </summary>
        private static String GetDefaultBrowserPath()
        {
            string urlAssociation =
                @"Software\Microsoft\Windows\Shell\Associations\UrlAssociations\http";
            string browserPathKey = @"$BROWSER$\shell\open\command";

            Microsoft.Win32.RegistryKey userChoiceKey = null;
            String browserPath = "";

            // Each lookup path closes the key it opened before returning.
            try
            {
                //Read default browser path from userChoiceLKey
                userChoiceKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(urlAssociation + @"\UserChoice", false);

                //If user choice was not found, try machine default
                if (userChoiceKey == null)
                {
                    //Read default browser path from Win XP registry key
                    var browserKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"HTTP\shell\open\command", false);

                    //If browser path wasn’t found, try Win Vista (and newer) registry key
                    if (browserKey == null)
                    {
                        // When neither key exists, browserKey stays null and the GetValue call
                        // throws, which the catch turns into "".
                        browserKey =
                            Microsoft.Win32.Registry.CurrentUser.OpenSubKey(urlAssociation, false);
                    }
                    var path = CleanifyBrowserPath(browserKey.GetValue(null) as string);
                    browserKey.Close();
                    Log.Info(String.Format("Return Machine defined BrowserPath : {0}", path));
                    return path;
                }
                else
                {
                    // user defined browser choice was found
                    string progId = (userChoiceKey.GetValue("ProgId").ToString());
                    // The ProgId is read before the key is closed. A missing ProgId value makes
                    // ToString throw, which ends in "".
                    userChoiceKey.Close();

                    // now look up the path of the executable
                    string concreteBrowserKey = browserPathKey.Replace("$BROWSER$", progId);
                    // "$BROWSER$" in the template is replaced by the ProgId, so a ProgId of P is
                    // looked up at "P\shell\open\command" under HKCR.
                    var kp = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(concreteBrowserKey, false);
                    browserPath = CleanifyBrowserPath(kp.GetValue(null) as string);
                    kp.Close();
                    //return browser path
                    Log.Info(String.Format("Return user defined BrowserPath : {0}", browserPath));
                    return browserPath;
                }
            }
            catch (Exception)
            {
                // An empty path tells OpenUrlInDefaultBrowser that no browser was found; starting
                // it then fails and is logged.
                return "";
            }
        }

        /// <summary>
        /// Returns the text between the first pair of double quotes in a command line. Example:
        /// "\"C:\App\b.exe\" -- \"%1\"" gives C:\App\b.exe. An unquoted command splits into one
        /// part, so url[1] throws, and a null value throws as well; GetDefaultBrowserPath catches
        /// both.
        /// </summary>
        private static string CleanifyBrowserPath(string p)
        {
            string[] url = p.Split('"');
            string cleanPath = url[1];
            return cleanPath;
        }

        /// <summary>
        /// Rebuilds the local cache for each top-level folder returned by the server. It uses a new
        /// SQLite cache controller, not the add-in's CacheController. Folders are processed one
        /// after another by container id, and an exception from any of them stops the rest.
        /// </summary>
        public static void ReBuildCache()
        {
            // GetTree is called with the string "TRUE" as its argument.
            var rootTreeNodes = ThisAddIn.LorviniaSession.MainService.GetTree("TRUE");

            // Keeps CONTEXT_FOLDER and CONTEXT nodes whose Id starts with "FCF". The name filter
            // is an exact, case-sensitive match, so only a node named exactly "Recycle Bin" is
            // excluded.
            var folders = rootTreeNodes.Where(n => (n.Type == "CONTEXT_FOLDER" || n.Type == "CONTEXT") &&
                                                   n.Id.StartsWith("FCF") &&
                                                   // Dont create a cache of the Recycle Bin
                                                   n.Name != "Recycle Bin").ToList();

            // The new controller is started before ReBuildCacheController receives it, so the
            // cache is running before any folder is rebuilt.
            ICacheController cacheController = new SqliteCacheController(ThisAddIn.LorviniaOnline);
            cacheController.StartRaven();
            var reBuildCacheController = new ReBuildCacheController(ThisAddIn.LorviniaSession, cacheController);
            foreach (var folder in folders)
            {
                reBuildCacheController.Execute(folder.ContainerId);
            }
        }
    }
}
