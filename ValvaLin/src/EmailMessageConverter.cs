/*
 * Converts a Redemption RDOMail message into an EmailArtifact, filling in sender and recipient
 * lists, attachment entries and two SHA-512 hashes. SetUpArtifactFromEmail drives the conversion.
 * It reads one MAPI property once and passes that value to the attachment builder, the header hash
 * and the content hash. Attachments and embedded messages are walked recursively, so a nested
 * message adds both attachment entries and text to the content hash. Most helpers catch exceptions
 * and fall back to null, empty or default values, so a partly readable message still yields an
 * artifact; GetDate instead rethrows its failure, which ends the conversion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Data;
using Garnero.Client.Common.Util;
using Redemption;
using ZetaLongPaths;
using Garnero.Services.ContextStore;
using System.Text.RegularExpressions;

namespace ValvaLin
{
    internal class EmailMessageConverter
    {
        public int HeaderHashAlgorithmVersion;
        /// <summary>
        /// Read by ResolveOptionTreatEmailAsAttachedDoc: when true, each embedded message also
        /// becomes an AttachedDoc entry of its own.
        /// </summary>
        public bool TreatEmbeddedEmailsAsAttachments;
        /// <summary>
        /// Read by GetAttachmentContentHash: when true, an attachment whose data read fails with
        /// the "could not be opened" message keeps the default hash instead of throwing.
        /// </summary>
        public bool AllowCoruptAttachments;
        /// <summary>
        /// Values compared against RDORecipient.Type in CreateRecipientList; a recipient whose type
        /// is none of these three is left out of the list.
        /// </summary>
        private const int MailRecipientTypeTo = 1;
        private const int MailRecipientTypeCc = 2;
        private const int MailRecipientTypeBcc = 3;
        /// <summary>
        /// Matches any single character outside the 7-bit ASCII range. It is built once and
        /// compiled because every artifact's thread subject passes through it.
        /// </summary>
        private static Regex _compiledUnicodeRegex = new Regex(@"[^\u0000-\u007F]", RegexOptions.Compiled);

        public static string StripUnicodeCharactersFromString(string inputValue)
        {
            // Null and empty input are returned unchanged rather than run through the regex.
            // Otherwise every non-ASCII character is dropped, so "Café" becomes "Caf".
            if (!string.IsNullOrEmpty(inputValue))
            {
                return _compiledUnicodeRegex.Replace(inputValue, string.Empty);
            }
            else
            {
                return inputValue;
            }
        }
     
        public EmailMessageConverter(int headerHashAlgorithmVersion, bool treatEmbeddedEmailsAsAttachments, bool allowCoruptAttachments)
        {
            this.HeaderHashAlgorithmVersion = headerHashAlgorithmVersion;
            this.TreatEmbeddedEmailsAsAttachments = treatEmbeddedEmailsAsAttachments;
            this.AllowCoruptAttachments = allowCoruptAttachments;
        }

        /// <summary>
        /// Reads a MAPI property through the RDOMail string indexer. Any failure, such as a missing
        /// property or a non-string value that fails the cast, becomes an empty string. A null from
        /// the indexer passes through the cast as null, which is why callers test with
        /// IsNullOrEmpty.
        /// </summary>
        public static string GetMAPIProperty(RDOMail mailItem, string propName)
        {
            try
            {
                string sb = (string)mailItem[propName];
                return sb;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Builds the artifact in one pass. The property read first is reused as the internet
        /// message id for attachments and hashing, so it is fetched from COM only once. Note that
        /// the headerHashAlgorithmVersion parameter is what reaches GetHeaderHash, not the field of
        /// the same name.
        /// </summary>
        public EmailArtifact SetUpArtifactFromEmail(RDOMail email, List<string> containerIds, int headerHashAlgorithmVersion)
        {
            // Returns an empty string when the property cannot be read. That sends GetHeaderHash
            // down its fallback format built from sender and recipient fields.
            string flagDescription = GetMAPIProperty(email, "http://schemas.microsoft.com/mapi/proptag/0x1035001F");

            var containers = new List<Container>(containerIds.Count);
            foreach (var id in containerIds)
            {
                containers.Add(new Container { Id = id });
            }

            // To and Cc are capped at 2000 characters, so a 2500-character To keeps its first
            // 2000. AttachedDocs is null if attachment listing failed. The thread subject has
            // non-ASCII characters stripped.
            EmailArtifact artifact = new EmailArtifact
            {
                AttachedDocs = CreateAttachedDocList(email, flagDescription),
                ArtifactType = "EMAIL",
                Format = "EML",
                From = GetFromName(email),
                SentDate = GetDate(email),
                ReceivedDate = email.ReceivedTime,
                EmailRecipients = CreateRecipientList(email),
                To = (email.To?.Length ?? 0) > 2000 ? email.To.Substring(0, 2000) : email.To,
                Cc = (email.CC?.Length ?? 0) > 2000 ? email.CC.Substring(0, 2000) : email.CC,
                Bcc = email.BCC,
                Subject = email.Subject, 
                ThreadSubject = StripUnicodeCharactersFromString(email.ConversationTopic),
                ConversationId = email.ConversationIndex, 
                Sensitivity = email.Sensitivity.ToString(),
                Importance = email.Importance.ToString(),              
                Size = email.Size,
                Containers=containers.ToArray(),                                                
                HasAttachment=email.Attachments.Count > 0
            };
            // IsPrivate is true only when the Sensitivity enum's name is exactly "Private"; every
            // other sensitivity gives false.
            if (email.Sensitivity.ToString().Equals("Private"))
            {
                artifact.IsPrivate = true;
            }
            else
            {
                artifact.IsPrivate = false;
            }

            // Both hashes are computed after the initializer and return null on failure rather
            // than throwing.
            artifact.HeaderHash = GetHeaderHash(email, headerHashAlgorithmVersion, flagDescription);
            artifact.ContentHash = GetContentHash(flagDescription, email);

            return artifact;

        }

        /// <summary>
        /// Flattens every attachment, including those inside embedded messages, into one array. Any
        /// exception that escapes AddAttachedDocs, such as an unreadable by-value attachment with
        /// AllowCoruptAttachments off, makes the whole result null rather than a partial list.
        /// </summary>
        private AttachedDoc[] CreateAttachedDocList(RDOMail email, string internetMessageId)
        {
            try
            {
                var list = new List<AttachedDoc>();

                foreach (RDOAttachment attachment in email.Attachments)
                {
                    AddAttachedDocs(internetMessageId, attachment, list);
                    // Each attachment's COM wrapper is released right after AddAttachedDocs has
                    // finished with it, so wrappers do not pile up across large attachment
                    // collections.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(attachment);
                }

                return list.ToArray();
            }
            catch (Exception) { }

            return null;
        }

        /// <summary>
        /// Handles two attachment types and skips all others. An embedded message may add its own
        /// entry and is then searched recursively for its attachments. A by-value attachment always
        /// adds one entry.
        /// </summary>
        private void AddAttachedDocs(string internetMessageId, RDOAttachment attachment, List<AttachedDoc> attachedDocs)
        {
            if (attachment.Type == rdoAttachmentType.olEmbeddedItem)
            {
                var embeddedMessage = attachment.EmbeddedMsg;

                if (embeddedMessage != null)
                {
                    // A failure anywhere in an embedded message is swallowed here. Entries already
                    // added for that message stay in the list, and the outer loop continues with
                    // the next attachment.
                    try
                    {
                        ResolveOptionTreatEmailAsAttachedDoc(internetMessageId, embeddedMessage, ref attachedDocs);

                        foreach (RDOAttachment att in attachment.EmbeddedMsg.Attachments)
                        {
                            // Recursing with the same list flattens any depth of nesting. For
                            // example, a file inside a message inside a message still lands in the
                            // top-level array.
                            AddAttachedDocs(internetMessageId, att, attachedDocs);
                        }

                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else if (attachment.Type == rdoAttachmentType.olByValue)
            {
                var attachedDoc = new AttachedDoc();
                attachedDoc.Filename = GetAttachmentFileName(attachment);
                // Extension and Name both come from the cleaned filename, so the characters
                // GetAttachmentFileName removes never reach them.
                attachedDoc.Extension = GetAttachmentExtension(attachedDoc);
                attachedDoc.Name = attachedDoc.Filename;
                attachedDoc.Author = "";
                attachedDoc.ContentType = GetMimeType(attachedDoc.Filename);
                // Can throw for unreadable data, which ends attachment listing unless the call is
                // inside an embedded message's catch.
                attachedDoc.ContentHash = GetAttachmentContentHash(internetMessageId, attachment);
                attachedDocs.Add(attachedDoc);
            }
        }

        /// <summary>
        /// Looks up the lower-cased extension under HKEY_CLASSES_ROOT and uses its "Content Type"
        /// value, so ".PDF" is looked up as ".pdf". If there is no key or no value, the result is
        /// "application/unknown". The result depends on the machine's registry.
        /// </summary>
        private  string GetMimeType(string fileName)
        {
            string mimeType = "application/unknown";
            string ext = Path.GetExtension(fileName)?.ToLower();
            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(ext);
            if (regKey != null && regKey.GetValue("Content Type") != null)
                mimeType = regKey.GetValue("Content Type").ToString();
            return mimeType;
        }

        private string GetAttachmentContentHash(string internetMessageId, RDOAttachment attachment)
        {
            // The fallback is whatever a fresh AttachedDoc holds for ContentHash. It is kept when
            // the data is empty or when a tolerated open failure occurs.
            string attachedDocHash = new AttachedDoc().ContentHash;
            try
            {
                // Held as dynamic so that the Hashing overload is chosen at run time from the
                // actual type of the attachment data.
                dynamic attachmentData =  attachment.AsArray;
                if (attachmentData.Length > 0)
                {
                    attachedDocHash = Hashing.CalculateSHA512Hash(attachmentData);
                }
            }
            catch (Exception e)
            {
                // Attachments that cannot be opened are tolerated when the settings flag allows it.
                if (AllowCoruptAttachments && e.Message.Contains("The attachment could not be opened"))
                {
                }
                else
                {
                    // Any error other than the tolerated one, or every error when the flag is off,
                    // is rethrown to the caller.
                    throw e;
                }
            }

            return attachedDocHash;
            
        }

        private string GetAttachmentFileName(RDOAttachment attachment)
        {
            // Falls back to DisplayName when FileName is null, empty or whitespace.
            var fileName = string.IsNullOrWhiteSpace(attachment.FileName)
                ? attachment.DisplayName
                : attachment.FileName;
            // Removes the characters ? : / * " < > | so the name can be used as a file name. For
            // example, "a:b?.txt" becomes "ab.txt".
            fileName = Regex.Replace(fileName, @"[?:\/*""<>|]", "");

            return fileName;
        }

        private string GetAttachmentExtension(AttachedDoc attachedDoc)
        {
            string ext = "";
            try
            {
                if (!string.IsNullOrWhiteSpace(attachedDoc.Filename))
                {
                    // Returns the extension with its dot, lower-cased, so "Report.PDF" gives
                    // ".pdf". A name with no extension gives "", and any exception also leaves "".
                    ext = System.IO.Path.GetExtension(attachedDoc.Filename).ToLower();
                }
            }
            catch (Exception e) { }

            return ext;
        }

        /// <summary>
        /// Adds an entry for the embedded message only when TreatEmbeddedEmailsAsAttachments is
        /// set. Its attachments are still walked by the caller either way.
        /// </summary>
        private void ResolveOptionTreatEmailAsAttachedDoc(string internetMessageId, RDOMail embeddedMsg,
            ref List<AttachedDoc> attachedDocs)
        {
            if (TreatEmbeddedEmailsAsAttachments)
            {
                var attachedDoc = new AttachedDoc();
                // The subject serves as the file name, with a blank subject giving "". The same
                // character removal as for file attachments follows.
                attachedDoc.Filename =
                    string.IsNullOrWhiteSpace(embeddedMsg.Subject) ? "" : embeddedMsg.Subject;
                attachedDoc.Filename = Regex.Replace(attachedDoc.Filename, @"[?:\/*""<>|]", "");
                attachedDoc.Extension = "MESSAGE";
                attachedDoc.Name = attachedDoc.Filename;
                attachedDoc.Author = "";
                attachedDoc.ContentType = "message/rfc822";
                // Uses the same content hash routine as the top-level message: the embedded body
                // plus the bodies of any messages nested inside it.
                attachedDoc.ContentHash = GetContentHash(internetMessageId, embeddedMsg);
                attachedDoc.Size = (long)embeddedMsg.Size;
                attachedDocs.Add(attachedDoc);
            }
        }

        /// <summary>
        /// Prefers SenderName and otherwise reads a fallback MAPI property. Any exception leaves
        /// the result null, which becomes the artifact's From.
        /// </summary>
        private string GetFromName(RDOMail email)
        {
            string fromName = null;

            try
            {
                if (!string.IsNullOrEmpty(email.SenderName))
                {
                    fromName = email.SenderName;
                }
                else
                {
                    fromName = GetMAPIProperty(email, "http://schemas.microsoft.com/mapi/proptag/0x0C1A001E");
                }
            }
            catch (Exception e)
            {
            }

            return fromName;
        }

        /// <summary>
        /// Failure to read SentOn is turned into an exception whose text describes the message as a
        /// draft. It is the one failure here that ends the whole conversion.
        /// </summary>
        private static DateTime GetDate(RDOMail email)
        {
            try
            {
                return email.SentOn;
            }
            catch
            {
                string isdraft = "";
                // Only the wording of the message depends on whether Recipients is null; both
                // branches throw.
                if (null == email.Recipients)
                {
                    isdraft = ", more info: email.ReceivedBy = null (recieved by no-one)";
                }
                else
                {
                    isdraft = ", more info: email.ReceivedBy is populated";
                }
                throw new Exception("Could not get sent date from email, appears to be a draft. Email isDraft is set to : " + isdraft);
            }
        }

        /// <summary>
        /// Builds up to two header entries, then one entry per addressed recipient. The FROM
        /// section, the SENDER section and each recipient run in separate try blocks, so a COM
        /// failure in one leaves the entries already added and lets the rest continue.
        /// </summary>
        private static EmailRecipient[] CreateRecipientList(RDOMail emailItem)
        {
            EmailRecipientList recipientList = new EmailRecipientList();
            try
            {
                
                // FROM
                if (emailItem.SentOnBehalfOf != null)
                {
                    var recipient = new EmailRecipient();
                    // FROM uses the on-behalf-of name and address only when both are present.
                    // Otherwise it falls back to the sender's values but is still labelled FROM.
                    if (!string.IsNullOrEmpty(emailItem.SentOnBehalfOfEmailAddress) && !string.IsNullOrEmpty(emailItem.SentOnBehalfOfName))
                    {
                        recipient.DisplayName = emailItem.SentOnBehalfOfName;
                        // Exchange ("EX") addresses are not SMTP, so a chain of sources is tried
                        // in order: two message properties, the address entry's SMTPAddress, a
                        // property on the address entry, and finally the raw on-behalf-of address.
                        // Each step runs only if the ones before it left the address empty.
                        if (emailItem.SentOnBehalfOfEmailType == "EX")
                        {
                            recipient.SmtpAddress = GetMAPIProperty(emailItem, "http://schemas.microsoft.com/mapi/proptag/0x5D01001E");

                            if (string.IsNullOrEmpty(recipient.SmtpAddress))
                            {
                                recipient.SmtpAddress = GetMAPIProperty(emailItem, "http://schemas.microsoft.com/mapi/proptag/0x800F101E");
                            }

                            if (string.IsNullOrEmpty(recipient.SmtpAddress))
                            {
                                if (!string.IsNullOrEmpty(emailItem.SentOnBehalfOf.SMTPAddress))
                                {
                                    recipient.SmtpAddress = emailItem.SentOnBehalfOf.SMTPAddress;
                                }
                            }
                            if (string.IsNullOrEmpty(recipient.SmtpAddress))
                            {
                                RDOAddressEntry objAddressEntry = emailItem.SentOnBehalfOf;
                                recipient.SmtpAddress = objAddressEntry["http://schemas.microsoft.com/mapi/proptag/0x39FE001E"];
                            }
                            if (string.IsNullOrEmpty(recipient.SmtpAddress))
                            {
                                recipient.SmtpAddress = emailItem.SentOnBehalfOfEmailAddress;
                            }
                        }
                        else
                        {
                            recipient.SmtpAddress = emailItem.SentOnBehalfOfEmailAddress;
                        }
                    }
                    else
                    {
                        recipient.DisplayName = emailItem.SenderName;
                        // Same fallback chain as above, but using the Sender address entry and
                        // ending at Sender.Address.
                        if (emailItem.SenderEmailType == "EX")
                        {
                            recipient.SmtpAddress = GetMAPIProperty(emailItem,
                                "http://schemas.microsoft.com/mapi/proptag/0x5D01001E");

                            if (string.IsNullOrEmpty(recipient.SmtpAddress))
                            {
                                recipient.SmtpAddress = GetMAPIProperty(emailItem, "http://schemas.microsoft.com/mapi/proptag/0x800F101E");
                            }

                            if (string.IsNullOrEmpty(recipient.SmtpAddress))
                            {
                                if (!string.IsNullOrEmpty(emailItem.Sender.SMTPAddress))
                                {
                                    recipient.SmtpAddress = emailItem.Sender.SMTPAddress;
                                }
                            }
                            if (string.IsNullOrEmpty(recipient.SmtpAddress))
                            {
                                RDOAddressEntry objAddressEntry = emailItem.Sender;
                                recipient.SmtpAddress = objAddressEntry["http://schemas.microsoft.com/mapi/proptag/0x39FE001E"];
                            }
                            if (string.IsNullOrEmpty(recipient.SmtpAddress))
                            {
                                recipient.SmtpAddress = emailItem.Sender.Address;
                            }
                        }
                        else
                        {
                            recipient.SmtpAddress = emailItem.Sender.Address;
                        }
                    }
                    recipient.Field = "FROM";
                    recipientList.Add(recipient);
                }
            }
            catch (Exception e)
            {
            }

            try
            {
                // Sender
                if (emailItem.Sender != null)
                {
                    var recipient = new EmailRecipient();
                    recipient.DisplayName = emailItem.SenderName;
                    if (emailItem.SenderEmailType == "EX")
                    {
                        recipient.SmtpAddress = GetMAPIProperty(emailItem,
                            "http://schemas.microsoft.com/mapi/proptag/0x5D01001E");

                        if (string.IsNullOrEmpty(recipient.SmtpAddress))
                        {
                            recipient.SmtpAddress = GetMAPIProperty(emailItem, "http://schemas.microsoft.com/mapi/proptag/0x800F101E");
                        }

                        if (string.IsNullOrEmpty(recipient.SmtpAddress))
                        {
                            if (!string.IsNullOrEmpty(emailItem.Sender.SMTPAddress))
                            {
                                recipient.SmtpAddress = emailItem.Sender.SMTPAddress;
                            }
                        }
                        if (string.IsNullOrEmpty(recipient.SmtpAddress))
                        {
                            RDOAddressEntry objAddressEntry = emailItem.Sender;
                            recipient.SmtpAddress = objAddressEntry["http://schemas.microsoft.com/mapi/proptag/0x39FE001E"];
                        }
                        if (string.IsNullOrEmpty(recipient.SmtpAddress))
                        {
                            recipient.SmtpAddress = emailItem.Sender.Address;
                        }
                    }
                    else
                    {
                        recipient.SmtpAddress = emailItem.Sender.Address;
                    }
                    recipient.Field = "SENDER";
                    recipientList.Add(recipient);
                }
            }
            catch (Exception e)
            {
            }

            foreach (RDORecipient recip in emailItem.Recipients)
            {
                try
                {
                    // For each type, SMTPAddress is preferred over Address. A recipient with
                    // neither is dropped rather than added with an empty address.
                    if (recip.Type == MailRecipientTypeTo)
                    {
                        var toRecipient = new EmailRecipient();
                        toRecipient.DisplayName = recip.Name;
                        if (!string.IsNullOrEmpty(recip.SMTPAddress))
                        {
                            toRecipient.SmtpAddress = recip.SMTPAddress;
                        }
                        else if (!string.IsNullOrEmpty(recip.Address))
                        {
                            toRecipient.SmtpAddress = recip.Address;
                        }
                        if (!string.IsNullOrEmpty(toRecipient.SmtpAddress))
                        {
                            toRecipient.Field = "TO";
                            recipientList.Add(toRecipient);
                        }
                    }

                    if (recip.Type == MailRecipientTypeCc)
                    {
                        var ccRecipient = new EmailRecipient();
                        ccRecipient.DisplayName = recip.Name;
                        if (!string.IsNullOrEmpty(recip.SMTPAddress))
                        {
                            ccRecipient.SmtpAddress = recip.SMTPAddress;
                        }
                        else if (!string.IsNullOrEmpty(recip.Address))
                        {
                            ccRecipient.SmtpAddress = recip.Address;
                        }
                        if (!string.IsNullOrEmpty(ccRecipient.SmtpAddress))
                        {
                            ccRecipient.Field = "CC";
                            recipientList.Add(ccRecipient);
                        }
                    }

                    if (recip.Type == MailRecipientTypeBcc)
                    {
                        var bccRecipient = new EmailRecipient();
                        bccRecipient.DisplayName = recip.Name;
                        if (!string.IsNullOrEmpty(recip.SMTPAddress))
                        {
                            bccRecipient.SmtpAddress = recip.SMTPAddress;
                        }
                        else if (!string.IsNullOrEmpty(recip.Address))
                        {
                            bccRecipient.SmtpAddress = recip.Address;
                        }
                        if (!string.IsNullOrEmpty(bccRecipient.SmtpAddress))
                        {
                            bccRecipient.Field = "BCC";
                            recipientList.Add(bccRecipient);
                        }
                    }
                }
                catch (Exception e)
                {
                }
            }

            return recipientList.ToArray();
        }

        /// <summary>
        /// Hashes a semicolon-separated summary of header fields with SHA-512. Any exception, for
        /// example while reading SentOn, gives null. Changing the format strings, the date format
        /// or the address joining changes every hash produced.
        /// </summary>
        private static string GetHeaderHash(RDOMail emailMessage, int HeaderHashAlgorithmVersion, string InternetMessageId)
        {
            string headerHash = null;
            try
            {

                string hashtarget = null;

                // Without a message id, sender, subject, sent time and all three recipient lines
                // are hashed. With one, only subject, sent time, Bcc and the id are hashed.
                if (string.IsNullOrEmpty(InternetMessageId))
                {
                    // Each address list is split on ';' and joined by Aggregate, which adds a
                    // space after every element except the first. "a;b;c" becomes "ab c ". Empty
                    // lists become "".
                    hashtarget = string.Format("From:{0};Subject:{1};Sent:{2};To:{3};CC:{4};BCC:{5}",
                        emailMessage.SenderName,
                        (emailMessage.Subject == null) ? "" : emailMessage.Subject,
                                                emailMessage.SentOn.ToString("dd/MM/yyyy hh:mm:ss:FFF"),                                                                                        
                        string.IsNullOrEmpty(emailMessage.To) ? "" : emailMessage.To.Split(';')
                               .ToList()
                               .Select(emailAddress => emailAddress)
                               .Aggregate((accum, smtpAddress) => accum + smtpAddress + " "),
                        string.IsNullOrEmpty(emailMessage.CC) ? "" : emailMessage.CC.Split(';')
                               .ToList()
                               .Select(emailAddress => emailAddress)
                               .Aggregate((accum, smtpAddress) => accum + smtpAddress + " "),
                        string.IsNullOrEmpty(emailMessage.BCC) ? "" : emailMessage.BCC.Split(';')
                               .ToList()
                               .Select(emailAddress => emailAddress)
                               .Aggregate((accum, smtpAddress) => accum + smtpAddress + " ")
                        );
                }
                else
                {
                    hashtarget = string.Format("Subject:{0};Sent:{1};BCC:{2};InternetMessageID:{3}",
                        (emailMessage.Subject == null) ? "" : emailMessage.Subject,
                                                emailMessage.SentOn.ToString("dd/MM/yyyy hh:mm:ss:FFF"),                                                                                        
                        string.IsNullOrEmpty(emailMessage.BCC) ? "" : emailMessage.BCC.Split(';')
                               .ToList()
                               .Select(emailAddress => emailAddress)
                               .Aggregate((accum, smtpAddress) => accum + smtpAddress + " "),
                        InternetMessageId == null ? "" : InternetMessageId
                        );
                }

                headerHash = Hashing.CalculateSHA512Hash(hashtarget);
            }
            catch (Exception e) { }
            return headerHash;
        }

        /// <summary>
        /// Hashes the text gathered by BuildContentHashVector. Any exception gives null instead of
        /// a partial hash.
        /// </summary>
        private string GetContentHash(string migrationUniqueTrackingId, RDOMail emailMessage)
        {
            string contentHash = null;
            try
            {
                var contentHashVector = new StringBuilder();
                BuildContentHashVector(migrationUniqueTrackingId, emailMessage, contentHashVector);

                contentHash = Hashing.CalculateSHA512Hash(contentHashVector.ToString());
            }
            catch (Exception e) { }
            return contentHash;
        }

        /// <summary>
        /// Appends the body, then recurses depth-first into each embedded message in attachment
        /// order. By-value attachments add no text.
        /// </summary>
        private void BuildContentHashVector(string migrationUniqueTrackingId, RDOMail emailItem, StringBuilder contentHashVector)
        {
            contentHashVector.Append(emailItem.Body);

            if (emailItem.Attachments != null && emailItem.Attachments.Count > 0)
            {
                // A failure partway through the attachment loop stops the loop but keeps the text
                // already appended, so the hash then covers only part of the nested bodies.
                try
                {
                    foreach (object att in emailItem.Attachments)
                    {

                        RDOMail embeddedMessage;

                        RDOAttachment attachment = (RDOAttachment)att;

                        if (attachment.Type == rdoAttachmentType.olEmbeddedItem)
                        {
                            embeddedMessage = attachment.EmbeddedMsg;
                            if (embeddedMessage != null)
                            {
                                BuildContentHashVector(migrationUniqueTrackingId, embeddedMessage, contentHashVector);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                }
            }
        }
    }
}
