/*
 * Keeps a growing list of emails and, after each add or clear, pushes the current state to two Rx
 * subjects: one carrying the emails, the other carrying every attachment paired with its parent
 * email's subject, received date, domains and recipients. Each push is a complete snapshot rather
 * than only the new items, so subscribers can replace what they hold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using Garnero.Services.ContextStore;

namespace ValvaLin.Model.Grid
{
    public class EmailBackingStore2 : IDisposable
    {
        readonly EmailNotifyList _backingEmails;
        readonly FacetBuilder _facetBuilder;

        public Subject<IEnumerable<EmailArtifact>> EmailArtifactSubject;
        public Subject<IEnumerable<AttachedDocEx>> AttachedDocExSubject;

        public EmailBackingStore2()
        {
            EmailArtifactSubject = new Subject<IEnumerable<EmailArtifact>>();
            AttachedDocExSubject = new Subject<IEnumerable<AttachedDocEx>>();
            _backingEmails = new EmailNotifyList();
            _facetBuilder = new FacetBuilder();
        }

        internal void AddItems( IEnumerable<EmailArtifact> emails )
        {
            _backingEmails.AddItems( emails );

            // The snapshot is taken after the add, so it already includes the new emails.
            var snap = _backingEmails.GetSnap();
            EmailArtifactSubject.OnNext( snap );

            // Emails whose AttachedDocs is null are skipped; for example, emails with 2 and 3
            // attachments yield 5 entries.
            var attDocList = snap.Where( email => email.AttachedDocs != null )
                .SelectMany( email => email.AttachedDocs,
                            ( email, attachment ) =>
                                new AttachedDocEx( attachment,
                                    email.Subject,
                                    email.ReceivedDate,
                                    email.EmailDomains,
                                    email.EmailRecipients ) );

            // ToArray runs the query once, so subscribers get a fixed array instead of a deferred
            // query.
            AttachedDocExSubject.OnNext(attDocList.ToArray());

        }
        public void Clear()
        {
            _backingEmails.ClearItems();
            // Empty arrays tell subscribers that both views are now empty.
            EmailArtifactSubject.OnNext( new EmailArtifact[] { });
            AttachedDocExSubject.OnNext( new AttachedDocEx[] { });
        }

        #region IDisposable

        protected virtual void Dispose( bool disposing )
        {
            if (disposing)
            {
                if (EmailArtifactSubject != null) EmailArtifactSubject.Dispose();

                if (AttachedDocExSubject != null) AttachedDocExSubject.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
