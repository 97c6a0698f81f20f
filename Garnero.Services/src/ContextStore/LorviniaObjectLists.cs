// The list types of the wire format: one root element each, a lowerCamel plural, items named after their class.
using ProtoBuf;
using System.Xml.Serialization;

namespace Garnero.Services.ContextStore
{
    /// <summary>
    /// Each XmlRoot here applies only when the list itself is the object given to XmlSerializer;
    /// when the list is a property of another class, that property's own attributes name the
    /// element. With Namespace set to "", an ArtifactList is written as an unqualified
    /// &lt;artifacts&gt;, and it reads back only from a root with that exact name and no namespace.
    /// AnonymousType keeps the list out of a generated schema as a named type, and IsNullable =
    /// false marks the root as not nillable.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "artifacts", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class ArtifactList : LorviniaObjectBaseList<Artifact> { }
    /// <summary>
    /// Reading runs each property setter, so every ArtifactType item with at least one name or
    /// description element ends up with IsDirty true.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "artifactTypes", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class ArtifactTypeList : LorviniaObjectBaseList<ArtifactType> { }
    /// <summary>
    /// XML names are case-sensitive, so a root written as AuditMessages would not be read as this
    /// list.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "auditMessages", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class AuditMessageList : LorviniaObjectBaseList<AuditMessage> { }
    [XmlRoot(Namespace = "", ElementName = "auditTypes", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class AuditTypeList : LorviniaObjectBaseList<AuditType> { }
    /// <summary>
    /// This list is typed over LorviniaObjectBase rather than a concrete class, so it can hold
    /// items of any derived type. XmlSerializer can only write a derived item whose type it has
    /// been told of, for instance through the XmlInclude list on LorviniaObjectBase; any other
    /// derived type makes it throw InvalidOperationException.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "biStatDays", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class BIStatDayList : LorviniaObjectBaseList<LorviniaObjectBase> { }
    /// <summary>
    /// This list has the same open element type as BIStatDayList, and the two differ only in root
    /// name. The root of a payload therefore decides which class can read it.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "biStats", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class BIStatList : LorviniaObjectBaseList<LorviniaObjectBase> { }
    /// <summary>
    /// Each Bond derives from LorviniaObject and links two records through its FromId and ToId
    /// strings. Its kind is held as text in the BondType string property.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "bonds", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class BondList : LorviniaObjectBaseList<Bond> { }
    /// <summary>
    /// The items here are the BondType class, which is a separate type from the string property of
    /// the same name on Bond.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "bondTypes", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class BondTypeList : LorviniaObjectBaseList<BondType> { }
    /// <summary>
    /// The plural is irregular here, so this root cannot be formed by appending s to the item name.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "categories", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class CategoryList : LorviniaObjectBaseList<Category> { }
    [XmlRoot(Namespace = "", ElementName = "comments", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class CommentList : LorviniaObjectBaseList<Comment> { }
    [XmlRoot(Namespace = "", ElementName = "compositeObjectTypes", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class CompositeObjectTypeList : LorviniaObjectBaseList<CompositeObjectType> { }
    [XmlRoot(Namespace = "", ElementName = "confidentialityLevels", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class ConfidentialityLevelList : LorviniaObjectBaseList<ConfidentialityLevel> { }
    [XmlRoot(Namespace = "", ElementName = "containerChangeSets", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class ContainerChangeSetList : LorviniaObjectBaseList<ContainerChangeSet> { }
    [XmlRoot(Namespace = "", ElementName = "containers", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class ContainerList : LorviniaObjectBaseList<Container> { }
    [XmlRoot(Namespace = "", ElementName = "containerTypes", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class ContainerTypeList : LorviniaObjectBaseList<ContainerType> { }
    [XmlRoot(Namespace = "", ElementName = "contextFolders", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class ContextFolderList : LorviniaObjectBaseList<ContextFolder> { }
    [XmlRoot(Namespace = "", ElementName = "contextInvites", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class ContextInviteList : LorviniaObjectBaseList<ContextInvite> { }
    [XmlRoot(Namespace = "", ElementName = "contexts", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class ContextList : LorviniaObjectBaseList<Context> { }
    [XmlRoot(Namespace = "", ElementName = "contextTemplates", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class ContextTemplateList : LorviniaObjectBaseList<ContextTemplate> { }
    /// <summary>
    /// ContextTypeWithCount derives from ContextType, so it can be added to this list.
    /// XmlSerializer writes it here only if that subtype has been made known to it.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "contextTypes", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class ContextTypeList : LorviniaObjectBaseList<ContextType> { }
    /// <summary>
    /// Items add an int count to the name and description of ContextType. The root pluralises the
    /// whole class name, giving contextTypeWithCounts rather than contextsTypeWithCount.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "contextTypeWithCounts", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class ContextTypeWithCountList : LorviniaObjectBaseList<ContextTypeWithCount> { }
    [XmlRoot(Namespace = "", ElementName = "contextWithCounts", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class ContextWithCountList : LorviniaObjectBaseList<ContextWithCount> { }
    /// <summary>
    /// A leading acronym is lowered as a whole: DBLogMessage gives dbLogMessages, and DMSMappingDTO
    /// below gives dmsMappingDTOs, with the trailing DTO kept in capitals.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "dbLogMessages", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class DBLogMessageList : LorviniaObjectBaseList<DBLogMessage> { }
    [XmlRoot(Namespace = "", ElementName = "dmsMappingDTOs", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class DMSMappingDTOList : LorviniaObjectBaseList<DMSMappingDTO> { }
    [XmlRoot(Namespace = "", ElementName = "delegates", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class DelegateList : LorviniaObjectBaseList<Delegate> { }
    [XmlRoot(Namespace = "", ElementName = "denials", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class DenialList : LorviniaObjectBaseList<Denial> { }
    [XmlRoot(Namespace = "", ElementName = "docSeriesAuditMessages", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class DocSeriesAuditMessageList : LorviniaObjectBaseList<DocSeriesAuditMessage> { }
    [XmlRoot(Namespace = "", ElementName = "documentTypes", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class DocumentTypeList : LorviniaObjectBaseList<DocumentType> { }
    /// <summary>
    /// EmailAddressWithCount derives from EmailAddress, so each item of the counted list carries
    /// all of these elements plus count.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "emailAddresses", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class EmailAddressList : LorviniaObjectBaseList<EmailAddress> { }
    [XmlRoot(Namespace = "", ElementName = "emailAddressWithCounts", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class EmailAddressWithCountList : LorviniaObjectBaseList<EmailAddressWithCount> { }
    [XmlRoot(Namespace = "", ElementName = "emailDomains", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class EmailDomainList : LorviniaObjectBaseList<EmailDomain> { }
    /// <summary>
    /// This list is declared between the two email domain lists; the order of declarations here has
    /// no effect on serialisation.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "emailRecipients", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class EmailRecipientList : LorviniaObjectBaseList<EmailRecipient> { }
    /// <summary>
    /// Items are EmailDomain plus an int count. When the count element is absent on read, the
    /// setter is never called, so count stays 0.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "emailDomainWithCounts", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class EmailDomainWithCountList : LorviniaObjectBaseList<EmailDomainWithCount> { }
    [XmlRoot(Namespace = "", ElementName = "errors", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class ErrorList : LorviniaObjectBaseList<Error> { }
    /// <summary>
    /// Each item ties an emailAddress and an exchangeFolderId to a containerId, all three held as
    /// plain strings.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "exchangeFolderAssociations", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class ExchangeFolderAssociationList : LorviniaObjectBaseList<ExchangeFolderAssociation> { }
    [XmlRoot(Namespace = "", ElementName = "extendedAttributes", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class ExtendedAttributeList : LorviniaObjectBaseList<ExtendedAttribute> { }
    [XmlRoot(Namespace = "", ElementName = "fileTypes", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class FileTypeList : LorviniaObjectBaseList<FileType> { }
    [XmlRoot(Namespace = "", ElementName = "groups", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class GroupList : LorviniaObjectBaseList<Group> { }
    /// <summary>
    /// Two-word item names keep their inner capital, so GroupMembership gives groupMemberships.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "groupMemberships", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class GroupMembershipList : LorviniaObjectBaseList<GroupMembership> { }
    [XmlRoot(Namespace = "", ElementName = "groupWithCounts", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class GroupWithCountList : LorviniaObjectBaseList<GroupWithCount> { }
    [XmlRoot(Namespace = "", ElementName = "indexingEmailArtifacts", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class IndexingEmailArtifactList : LorviniaObjectBaseList<IndexingEmailArtifact> { }
    [XmlRoot(Namespace = "", ElementName = "languages", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class LanguageList : LorviniaObjectBaseList<Language> { }
    [XmlRoot(Namespace = "", ElementName = "lifecycles", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class LifecycleList : LorviniaObjectBaseList<Lifecycle> { }
    [XmlRoot(Namespace = "", ElementName = "lifecycleTypes", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class LifecycleTypeList : LorviniaObjectBaseList<LifecycleType> { }
    /// <summary>
    /// Lock derives directly from LorviniaObjectBase, not from LorviniaObject, and carries lockId,
    /// ownerId and an expiryDate DateTime. XmlSerializer writes the date in xs:dateTime form, and a
    /// missing element leaves it at DateTime.MinValue.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "locks", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class LockList : LorviniaObjectBaseList<Lock> { }
    [XmlRoot(Namespace = "", ElementName = "managedDocGroupings", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class ManagedDocGroupingList : LorviniaObjectBaseList<ManagedDocGrouping> { }
    [XmlRoot(Namespace = "", ElementName = "managedDocLockReleaseRequests", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class ManagedDocLockReleaseRequestList : LorviniaObjectBaseList<ManagedDocLockReleaseRequest> { }
    /// <summary>
    /// The class name carries an extra s, but the root element still follows the item name:
    /// MisplacedArtifact gives misplacedArtifacts.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "misplacedArtifacts", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class MisplacedArtifactsList : LorviniaObjectBaseList<MisplacedArtifact> { }
    [XmlRoot(Namespace = "", ElementName = "offices", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class OfficeList : LorviniaObjectBaseList<Office> { }
    [XmlRoot(Namespace = "", ElementName = "permissions", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class PermissionList : LorviniaObjectBaseList<Permission> { }
    [XmlRoot(Namespace = "", ElementName = "principals", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class PrincipalList : LorviniaObjectBaseList<Principal> { }
    [XmlRoot(Namespace = "", ElementName = "savedSearches", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class SavedSearchList : LorviniaObjectBaseList<SavedSearch> { }
    /// <summary>
    /// Items name their queue by the queueName string, whereas QueueMessage points to its queue
    /// through queueId.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "simpleQueueMessages", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class SimpleQueueMessageList : LorviniaObjectBaseList<SimpleQueueMessage> { }
    /// <summary>
    /// This plural takes es, so Status gives statuses.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "statuses", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class StatusList : LorviniaObjectBaseList<Status> { }
    [XmlRoot(Namespace = "", ElementName = "storageTiers", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class StorageTierList : LorviniaObjectBaseList<StorageTier> { }
    /// <summary>
    /// Like Lock, StorageTierType derives directly from LorviniaObjectBase, and it holds only a
    /// name and a description.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "storageTierTypes", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class StorageTierTypeList : LorviniaObjectBaseList<StorageTierType> { }
    [XmlRoot(Namespace = "", ElementName = "subGroupingTypes", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class SubGroupingTypeList : LorviniaObjectBaseList<SubGroupingType> { }
    [XmlRoot(Namespace = "", ElementName = "systemAttributes", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class SystemAttributeList : LorviniaObjectBaseList<SystemAttribute> { }
    /// <summary>
    /// The root element is written for any non-null list, so an empty TagList still produces a tags
    /// element.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "tags", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class TagList : LorviniaObjectBaseList<Tag> { }
    /// <summary>
    /// Theme items pair a name with a double weighting. XmlSerializer writes doubles in invariant
    /// form, so 0.5 is written as 0.5 whatever the server culture.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "themes", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class ThemeList : LorviniaObjectBaseList<Theme> { }
    [XmlRoot(Namespace = "", ElementName = "treeNodes", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class TreeNodeList : LorviniaObjectBaseList<TreeNode> { }
    /// <summary>
    /// The root pluralises the whole class name, giving treeNodeWithWeightings.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "treeNodeWithWeightings", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class TreeNodeWithWeightingList : LorviniaObjectBaseList<TreeNodeWithWeighting> { }
    [XmlRoot(Namespace = "", ElementName = "userDevices", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class UserDeviceList : LorviniaObjectBaseList<UserDevice> { }
    [XmlRoot(Namespace = "", ElementName = "userEmailAddresses", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class UserEmailAddressList : LorviniaObjectBaseList<UserEmailAddress> { }
    [XmlRoot(Namespace = "", ElementName = "users", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class UserList : LorviniaObjectBaseList<User> { }
    /// <summary>
    /// This is the last of the counted lists, and its root follows the same whole-name plural,
    /// giving userWithCounts.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "userWithCounts", IsNullable = false), XmlType(AnonymousType = true), ProtoContract]
    public class UserWithCountList : LorviniaObjectBaseList<UserWithCount> { }
}
