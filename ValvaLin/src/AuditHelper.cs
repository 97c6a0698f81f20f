/*
 * Sends audit records to the remote service for user actions on documents and emails, and stamps
 * Outlook mail items with named MAPI properties so a later send or details action can be audited.
 * Each AddLogsFor method gathers its inputs, often the container of the tree node selected at that
 * moment, and starts an asynchronous MainService call with a success callback and an error
 * callback; errors are only logged. A SetLORVINIAProperties method has to run on a mail before the
 * matching AddLogsFor method reads those properties back, or the reader either sends nothing or
 * ends in its catch.
 */
using Garnero.Services.ContextStore;
using Garnero.Services.Rest;
using Microsoft.Office.Interop.Outlook;
using System;
using System.Linq;

namespace ValvaLin
{
    public static class AuditHelper
    {
        public static void AddLogsForCopyAs(ArtifactList artifactList, string action)
        {
            try
            {
                // The container recorded is whatever node is selected in the tree when this runs,
                // not one derived from the artifacts.
                var containerId = ThisAddIn.SelectedTreeNode.ContainerId;
                // Service errors come back through OnAuditCopyAsError rather than this catch,
                // which only handles exceptions thrown while making the call.
                ThisAddIn.LorviniaSession.MainService.AuditCopyAsAsync(containerId, action, artifactList, OnAuditCopyAs, OnAuditCopyAsError);
            }
            catch (Exception exc)
            {
                Logging.Log.Error("Error while auditing copyAs", exc);
            }
        }

        private static void OnAuditCopyAsError(RestException obj)
        {

            Logging.Log.Error("Error in AuditReplyReplyAllForwardEmailArtifactAsync", obj);
        }

        /// <summary>
        /// Success needs no action; the audit result is not used.
        /// </summary>
        private static void OnAuditCopyAs()
        {

        }

        public static void AddLogsForReplyReplyAllForward(MailItem mail)
        {
            try
            {
                // This property is only written by the SetLORVINIAProperties methods below. If it is
                // missing or empty, the mail was not started from an audited action and nothing is
                // sent.
                var actionType = MapiUtils.GetMAPIProperty(mail, "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIAActionType");
                if (actionType != null && actionType.Length > 0)
                {
                    var parentContainerId = MapiUtils.GetMAPIProperty(mail, "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIAParentContainerID");
                    var filedContainerIds = MapiUtils.GetMAPIProperty(mail, "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIAContainerIDs");
                    // ContainerIDs holds space-separated ids, e.g. "c1 c2" becomes ["c1", "c2"];
                    // if the property comes back null, Split throws and the catch below logs it,
                    // so no audit is sent.
                    var filedContainerIdsList = filedContainerIds.Split(' ');
                    // The artifact is built from the mail itself together with the filed container
                    // ids and is the payload of the audit call below.
                    EmailArtifact emailArtifact = Helper.SetUpArtifactFromEmailForAuditing(mail, filedContainerIdsList);
                    // Two containers are sent: the one selected in the tree now, and the parent
                    // container read from the mail's properties above.
                    var currentContainerId = ThisAddIn.SelectedTreeNode.ContainerId;
                    ThisAddIn.LorviniaSession.MainService.AuditReplyReplyAllForwardEmailArtifactAsync(currentContainerId, parentContainerId, actionType, emailArtifact,
                     OnAuditReplyReplyAllForwardEmailArtifact,
                     OnAuditReplyReplyAllForwardEmailArtifactError);
                }


            }
            catch (Exception exc)
            {
                Logging.Log.Error("Error while auditing Reply,Reply All,Forward", exc);
            }
        }

        private static void OnAuditReplyReplyAllForwardEmailArtifactError(RestException obj)
        {

            Logging.Log.Error("Error in AuditReplyReplyAllForwardEmailArtifactAsync", obj);
        }

        private static void OnAuditReplyReplyAllForwardEmailArtifact()
        {

        }

        public static void AddLogsForSaveAsPrint(ArtifactList artifactList, string action, string type = null)
        {
            try
            {
                var containerId = ThisAddIn.SelectedTreeNode.ContainerId;
                ThisAddIn.LorviniaSession.MainService.AuditSaveAsPrintAsync(containerId, action, artifactList, type, OnAuditSaveAsPrint, OnAuditSaveAsPrintError);
            }
            catch (Exception exc)
            {
                Logging.Log.Error("Error while auditing save as/print", exc);
            }
        }

        private static void OnAuditSaveAsPrintError(RestException obj)
        {

            Logging.Log.Error("Error in AuditSaveAsPrintAsync", obj);
        }

        private static void OnAuditSaveAsPrint()
        {

        }
        /// <summary>
        /// Stamps a mail with the artifact ids and the action so that AddLogsForSendAs can audit it
        /// later.
        /// </summary>
        public static void SetLORVINIAPropertiesForSendAsAudit(MailItem email, string action, ArtifactList artifactList)
        {
            // Ids are joined with commas, e.g. a1 and b2 give "a1,b2", which AddLogsForSendAs
            // splits back; this runs outside the try, so an exception here reaches the caller
            // instead of being logged.
            var artifactIds = string.Join(",", artifactList.Select(w => w.Id));
            try
            {
                MapiUtils.SetMAPIProperty(email, "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIASendAsAttachmentIDs", artifactIds);
                // ActionType is the value AddLogsForSendAs and AddLogsForReplyReplyAllForward test
                // before auditing; without it those methods send nothing.
                MapiUtils.SetMAPIProperty(email, "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIAActionType", action);
            }
            catch (Exception exc)
            {
                Logging.Log.Error("Error in setting LORVINIA Properties for Logging", exc);
            }
        }

        public static void AddLogsForSendAs(MailItem mail)
        {
            try
            {
                // Same gate as the reply path: no ActionType, no audit.
                var actionType = MapiUtils.GetMAPIProperty(mail, "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIAActionType");
                if (actionType != null && actionType.Length > 0)
                {

                    var filedContainerIds = MapiUtils.GetMAPIProperty(mail, "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIAContainerIDs");
                    var filedContainerIdsList = filedContainerIds.Split(' ');
                    EmailArtifact emailArtifact = Helper.SetUpArtifactFromEmailForAuditing(mail, filedContainerIdsList);
                    var currentContainerId = ThisAddIn.SelectedTreeNode.ContainerId;

                    var artifactIds = MapiUtils.GetMAPIProperty(mail, "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIASendAsAttachmentIDs");
                    // Splits the comma-joined ids written by SetLORVINIAPropertiesForSendAsAudit;
                    // each piece becomes one AttachedDoc with only its id set, e.g. "a1,b2" gives
                    // two entries.
                    var artifactIdList = artifactIds.Split(',');
                    System.Collections.Generic.List<AttachedDoc> lstAttachedDocs = new System.Collections.Generic.List<AttachedDoc>();
                    foreach (var artifactId in artifactIdList)
                    {
                        AttachedDoc ad = new AttachedDoc();
                        ad.AttachedDocId = artifactId;
                        lstAttachedDocs.Add(ad);
                    }
                    // The attached docs sent are the ids stored on the mail, replacing whatever
                    // the artifact held.
                    emailArtifact.AttachedDocs = lstAttachedDocs.ToArray();
                    ThisAddIn.LorviniaSession.MainService.AuditSendAsAsync(currentContainerId, actionType, emailArtifact, OnAuditSendAs, OnAuditSendAsError);
                }
            }
            catch (Exception exc)
            {
                Logging.Log.Error("Error while auditing Send As", exc);
            }
        }

        private static void OnAuditSendAsError(RestException obj)
        {
            Logging.Log.Error("Error in AuditSendAsAsync", obj);
        }

        private static void OnAuditSendAs()
        {

        }

        /// <summary>
        /// There is no try/catch here, so an exception thrown while starting the call reaches the
        /// caller; service errors still go to OnAuditCopyDetailsError.
        /// </summary>
        public static void AddLogsForCopyDetails(ManagedDocArtifact managedDocArtifact)
        {
            ThisAddIn.LorviniaSession.MainService.AuditMDCopyDetailsAsync(managedDocArtifact, OnAuditCopyDetails, OnAuditCopyDetailsError);
        }

        private static void OnAuditCopyDetailsError(RestException obj)
        {

            Logging.Log.Error("Error in AuditCopyDetailsAsync", obj);
        }

        private static void OnAuditCopyDetails()
        {

        }


        /// <summary>
        /// Like AddLogsForCopyDetails, exceptions while starting the call are not caught here.
        /// </summary>
        public static void AddLogsForPrintDetails(ManagedDocArtifact managedDocArtifact)
        {
            ThisAddIn.LorviniaSession.MainService.AuditMDPrintDetailsAsync(managedDocArtifact, OnAuditOPrintDetails, OnAuditPrintDetailsError);
        }

        private static void OnAuditPrintDetailsError(RestException obj)
        {
            Logging.Log.Error("Error in AuditPrintDetailsAsync", obj);
        }

        private static void OnAuditOPrintDetails()
        {

        }

        /// <summary>
        /// Marks a new mail with the fixed action "EmailDetails" and the document id, which
        /// AddLogsForEmailDetails reads back.
        /// </summary>
        public static void SetLORVINIAPropertiesForEmailDetailsAudit(MailItem newMail, string documentId)
        {
            try
            {
                MapiUtils.SetMAPIProperty(newMail, "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIAActionType", "EmailDetails");
                MapiUtils.SetMAPIProperty(newMail, "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIAEmailDetailsDocID", documentId);
            }
            catch (Exception exc)
            {
                Logging.Log.Error("Error in setting LORVINIA Properties for Logging", exc);
            }
        }

        public static void AddLogsForEmailDetails(MailItem mail)
        {
            try
            {
                // Unlike the send and reply paths, no ActionType check gates this method; it
                // attempts the audit with whatever document id is stored.
                var documentId = MapiUtils.GetMAPIProperty(mail, "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIAEmailDetailsDocID");

                var filedContainerIds = MapiUtils.GetMAPIProperty(mail, "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIAContainerIDs");
                var filedContainerIdsList = filedContainerIds.Split(' ');
                EmailArtifact emailArtifact = Helper.SetUpArtifactFromEmailForAuditing(mail, filedContainerIdsList);
                ThisAddIn.LorviniaSession.MainService.AuditMDEmailDetailsAsync(emailArtifact, documentId, OnAuditMDEmailDetails, OnAuditMDEmailDetailsError);
            }
            catch (Exception exc)
            {
                Logging.Log.Error("Error while auditing Email Details", exc);
            }
        }

        private static void OnAuditMDEmailDetails()
        {

        }

        private static void OnAuditMDEmailDetailsError(RestException obj)
        {
            Logging.Log.Error("Error in AuditEmailDetailsAsync", obj);
        }

        /// <summary>
        /// The container comes from the caller rather than from the tree selection.
        /// </summary>
        public static void AddLogsForExportContainer(string containerId, string exportType, string outputFormat)
        {
            try
            {
                ThisAddIn.LorviniaSession.MainService.AuditExportContainerAsync(containerId, exportType, outputFormat, OnAuditExportContainer, OnAuditExportContainerError);
            }
            catch (Exception exc)
            {
                Logging.Log.Error("Error while auditing Export Container", exc);
            }
        }

        /// <summary>
        /// The only success callback here that writes a log entry.
        /// </summary>
        private static void OnAuditExportContainer()
        {
            Logging.Log.Info("AuditExportContainerAsync OnSuccess");
        }

        private static void OnAuditExportContainerError(RestException obj)
        {
            Logging.Log.Error("AuditExportContainerAsync OnError", obj);
        }
    }
}
