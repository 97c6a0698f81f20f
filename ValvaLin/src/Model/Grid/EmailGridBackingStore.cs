/*
 * Holds the email grid's items in an EmailNotifyList and reports load status through the
 * StatusUpdate callback. Clear empties the list and sends Reset only when a listener is attached,
 * while AddItems and FilterUpdate pass straight to the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garnero.Services.ContextStore;

namespace ValvaLin.Model.Grid
{
    public class EmailGridBackingStore
    {
        public EmailGridBackingStore()
        {
            BackingEmails = new EmailNotifyList();
        }

        public EmailNotifyList BackingEmails { get; set; }

        public Action<LoadStatusMessage> StatusUpdate;

        public void Clear()
        {
            BackingEmails.ClearItems();

            if (StatusUpdate != null)
            {
                StatusUpdate(new LoadStatusMessage { Status = LoadStatus.Reset });
            }
        }

        public AttachedDocEx[] BackingAttachments {
            get
            {
                var emails = BackingEmails.GetSnap();
                // Works on a GetSnap snapshot and skips emails whose AttachedDocs is null. Each
                // attachment is paired with its email's subject, date, domains and recipients, so
                // two emails with three attachments between them give three entries.
                var selectMany = emails.Where(email => email.AttachedDocs != null).SelectMany(email => email.AttachedDocs, (email, attachment) => new AttachedDocEx(attachment, email.Subject, email.ReceivedDate, email.EmailDomains, email.EmailRecipients));
                var array = selectMany.ToArray();
                return array;
            }
        }

        internal void AddItems(IEnumerable<EmailArtifact> emails)
        {
            BackingEmails.AddItems(emails);
        }

        internal void FilterUpdate()
        {
            BackingEmails.NotifyFilterUpdate();
        }
    }
}
