/*
 * Extends an attached document with the email it arrived in. The full constructor copies the
 * attachment's own fields and adds the subject, received date, domains and recipients passed in;
 * only callers set Format.
 */
using System;
using Garnero.Services.ContextStore;

namespace ValvaLin.Model
{
    public class AttachedDocEx : AttachedDoc
    {
        public AttachedDocEx()
        {

        }

        /// <summary>
        /// The recipient and domain arrays are stored as given, not copied, so later changes to
        /// them show through.
        /// </summary>
        public AttachedDocEx(AttachedDoc attachment, string subject, DateTime receivedDate, EmailDomain[] emailDomain, EmailRecipient[] emailRecipient)
        {
            AttachedDocId = attachment.AttachedDocId;
            Subject = subject;
            ReceivedDate = receivedDate;
            Author = attachment.Author;
            ContentHash = attachment.ContentHash;
            ContentType = attachment.ContentType;
            EmailArtifactId = attachment.EmailArtifactId;
            Extension = attachment.Extension;
            Filename = attachment.Filename;
            IsDirty = attachment.IsDirty;
            Name = attachment.Name;
            EmailRecipients = emailRecipient;
            EmailDomains = emailDomain;
        }

        public string Format { get; set; }

        public string Subject { get; set; }

        public DateTime ReceivedDate { get; set; }

    }
}
