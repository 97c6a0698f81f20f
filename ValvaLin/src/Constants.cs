/*
 * Holds compile-time string constants: MAPI property schema names in the DASL URL form that
 * Outlook's PropertyAccessor takes, plus plain values for actions, statuses, glyphs, supersede
 * choices and two-letter type codes. Proptag URLs address a property by its tag, string URLs name
 * it inside a GUID property set, and the id URL gives a numeric id inside a set. Because each
 * member is const, its value is copied into every assembly that compiles against it, so a changed
 * value takes effect only after callers are rebuilt.
 */
using System.Reactive.Linq;

namespace ValvaLin
{
    /// <summary>
    /// Define properties and string constants
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Addressed by property tag rather than by name; the tag's last four hex digits give the
        /// property type.
        /// </summary>
        public const string PR_SMTP_ADDRESS = "http://schemas.microsoft.com/mapi/proptag/0x39FE001E";
        /// <summary>
        /// All LORVINIA names are named properties in one shared property set, keyed by the text after
        /// the final slash. Renaming a key leaves values already stamped on items unreachable.
        /// </summary>
        public const string MAPI_LORVINIA_CONTAINER_IDS = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIAContainerIDs";
        /// <summary>
        /// These LORVINIA keys differ only by their suffix word (ContainerIDs, LastContainerID,
        /// ParentContainerID and so on), so each must be spelled exactly to reach its own property.
        /// </summary>
        public const string MAPI_LORVINIA_LAST_CONTAINER_ID = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIALastContainerID";
        public const string MAPI_LORVINIA_LAST_CONTEXT_ID = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIALastContextID";
        /// <summary>
        /// Its key, LORVINIA Context, is the leading part of the LORVINIA Context Code key below;
        /// they are separate properties because names are matched whole.
        /// </summary>
        public const string MAPI_LORVINIA_LAST_CONTEXT_NAME = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIA Context";
        public const string MAPI_LORVINIA_LAST_FOLDER_PATH = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIA FolderPath";
        public const string MAPI_LORVINIA_FAILED_CONTAINERS = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIAFailedContainerIDs";
        public const string MAPI_LORVINIA_ACTION_TYPE = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIAActionType";
        public const string MAPI_LORVINIA_PARENT_CONTAINER_ID = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIAParentContainerID";
        public const string MAPI_LORVINIA_SEND_AS_ATTACHMENT_IDS = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIASendAsAttachmentIDs";
        public const string MAPI_LORVINIA_EMAIL_DETAILS_DOC_ID = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIAEmailDetailsDocID";
        /// <summary>
        /// Carries a type suffix after its name and uses an LL_ name rather than the LORVINIA
        /// prefix, so it is a separate property from every LORVINIA key.
        /// </summary>
        public const string PR_NODEID = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LL_NODEID/0x00000003";
        /// <summary>
        /// Named with PR_ but built as an id URL: the property is found by numeric id in a
        /// different GUID set, not by tag or by name.
        /// </summary>
        public const string PR_TESTID = "http://schemas.microsoft.com/mapi/id/{00062008-0000-0000-C000-000000000046}/8580001F";
        /// <summary>
        /// Action values are plain words with no URL; SaveAs and Print further down belong to the
        /// same set of names.
        /// </summary>
        public const string LORVINIA_ACTION_REPLY = "Reply";
        public const string LORVINIA_ACTION_REPLYALL = "ReplyAll";
        public const string LORVINIA_ACTION_FORWARD = "Forward";
        public const string LORVINIA_ACTION_EMAIL_DETAILS = "EmailDetails";
        public const string LORVINIA_ACTION_LINK = "Link";
        public const string LORVINIA_ACTION_KMR = "KMR";
        public const string LORVINIA_ACTION_ATTACHMENT = "Attachment";
        public const string LORVINIA_ACTION_PDF = "Pdf";

        /// <summary>
        /// Two supersede choices, held as upper-case words separate from the action values.
        /// </summary>
        public const string SUPERSEDE_REPLACE_WORKING_COPY = "REPLACE";
        public const string SUPERSEDE_IMPORT_MANAGED_DOC = "IMPORT";

        public const string LORVINIA_ACTION_SAVEAS = "SaveAs";
        public const string LORVINIA_ACTION_PRINT = "Print";
        /// <summary>
        /// This key contains spaces and must be matched exactly, like the other LORVINIA keys that have
        /// spaces.
        /// </summary>
        public const string MAPI_LORVINIA_LAST_CONTEXT_CODE = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIA Context Code";
        public const string MAPI_LORVINIA_COMMITTED_CONTAINER_IDS = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIACommittedContainerIDs";

        /// <summary>
        /// The key is the bare prefix LORVINIA with nothing after it, yet it is still a full
        /// property name, separate from every longer LORVINIA key.
        /// </summary>
        public const string MAPI_LORVINIA_ICON = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIA";
        public const string MAPI_LORVINIA_STATUS = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIAStatus";

        public const string MAPI_LORVINIA_ARCHIVE_ID = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIAArchiveContainerID";

        public const string MAPI_LORVINIA_ASSOCIATIVE_IDS = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIAAssociatedContainerIDs";

        public const string MAPI_LORVINIA_ARTIFACTID = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIAArtifactID";

        public const string MAPI_CONTAINER_LOOKUP_XML = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIALookupXML";

        /// <summary>
        /// Standard tagged properties; the two entry ID tags share a type suffix that differs from
        /// the string tags beside them.
        /// </summary>
        public const string PR_INTERNET_MESSAGE_ID = "http://schemas.microsoft.com/mapi/proptag/0x1035001F";
        public const string PR_INTERNET_REFERENCES_W = "http://schemas.microsoft.com/mapi/proptag/0x1039001F";
        public const string PR_ENTRYID = "http://schemas.microsoft.com/mapi/proptag/0x0FFF0102";
        public const string PR_LAST_MODIFIER_ENTRYID = "http://schemas.microsoft.com/mapi/proptag/0x3FFB0102";

        /// <summary>
        /// Three status words; nothing in this class maps them to the glyphs below.
        /// </summary>
        public const string LORVINIA_STATUS_DIRTY = "Dirty";
        public const string LORVINIA_STATUS_SUCCESS = "Success";
        public const string LORVINIA_STATUS_ERROR = "Error";
        /// <summary>
        /// Each glyph is one non-ASCII character, so this file must stay saved in an encoding that
        /// keeps them.
        /// </summary>
        public const string ICON_COMPLETE = "✓";
        public const string ICON_PENDING = "҉";
        public const string ICON_FAIL = "✗";

        /// <summary>
        /// Two-letter type codes, all distinct, so comparing a code picks out exactly one constant.
        /// </summary>
        public const string CONTEXT_TYPE = "CT";
        public const string CONTEXT_FOLDER_TYPE = "CF";
        public const string STORAGE_TIER_TYPE = "ST";
        public const string EMAIL_TYPE = "EM";
        public const string MANAGEDDOC_TYPE = "MD";
        public const string USER_TYPE = "US";
        public const string GROUP_TYPE = "GR";
        public const string EMAIL_ADDR_TYPE = "EA";
        public const string EMAIL_DOMAIN_TYPE = "ED";
        public const string PR_EMS_AB_PROXY_ADDRESSES = "http://schemas.microsoft.com/mapi/proptag/0x800F101E";
        public const string PR_SENDER_SMTP_ADDRESS_A = "http://schemas.microsoft.com/mapi/proptag/0x5D01001E";
        public const string PR_SENDER_NAME = "http://schemas.microsoft.com/mapi/proptag/0x0C1A001E";
        public const string EMAIL_ARTIFACT = "EMAIL_ARTIFACT";
        public const string MANAGED_DOC = "MANAGED_DOC";
    }
}
