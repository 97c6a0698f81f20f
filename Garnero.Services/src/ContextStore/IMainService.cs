/*
 * Declares the contract for a client that works with containers, contexts, artifacts, managed
 * documents, users, groups, tags, attributes, saved searches, storage tiers, audit entries and DMS
 * mappings. Almost every operation is declared twice. The blocking form returns the result type
 * directly, or nothing. The paired form takes a success callback typed to that same result, an
 * optional error callback receiving a RestException, and returns a RestMethodCall. Every member
 * takes an optional ImpersonationSettings defaulting to null, and many flags, ranges, counts and
 * dates are plain strings, so the compiler cannot catch swapped or mistyped values.
 */
using System;
using System.Collections.Generic;
using Garnero.Services.Rest;

namespace Garnero.Services.ContextStore
{
    /// <summary>
    /// Extends IRestService, so an implementing class must supply those members as well as every
    /// pair below, and adding a parameter or member here forces each implementer to change. C#
    /// takes the default values of optional parameters from the declaration the caller compiles
    /// against. When a caller's variable is typed IMainService, changing a default here only
    /// reaches that caller after it is recompiled.
    /// </summary>
    public interface IMainService : IRestService
    {
        /// <summary>
        /// Takes an artifact id and returns the ManagedDocArtifact. The force option is a string
        /// rather than a bool, so the interface puts no limit on its text, and callers must pass
        /// whatever values the implementation recognises. ReleaseLockOnManagedDoc has the same
        /// shape. RequestToReleaseLockOnManagedDoc takes no force option and returns a
        /// ManagedDocLockReleaseRequest instead.
        /// </summary>
        ManagedDocArtifact AcquireLockOnManagedDoc(string artifactId, string aquireLockWithForce, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// The success callback receives the same ManagedDocArtifact the blocking form returns, and
        /// errorCallback defaults to null when omitted. Optional parameters must follow required
        /// ones, so in every callback signature here successCallback comes before errorCallback and
        /// impersonationSettings.
        /// </summary>
        RestMethodCall AcquireLockOnManagedDocAsync(string artifactId, string aquireLockWithForce, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes a containerId and an ArtifactList and returns a Container, not the artifacts.
        /// CopyArtifactsToContainer returns an ArtifactList instead, and MoveArtifactsToContainer
        /// returns nothing. The ArtifactList returned by GetContainerArtifacts or by the search
        /// calls is the type accepted here.
        /// </summary>
        Container AddArtifactsToContainer(string containerId, ArtifactList artifacts, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AddArtifactsToContainerAsync(string containerId, ArtifactList artifacts, Action<Container> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes sourceContainerId ahead of containerId, and both are strings, so swapping them
        /// still compiles: AddArtifactsToContainerNEW("A", "B", list) treats A as the source and B
        /// as the target. Its callback form is named with Async before NEW rather than the usual
        /// Async suffix.
        /// </summary>
        Container AddArtifactsToContainerNEW(string sourceContainerId, string containerId, ArtifactList artifacts, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AddArtifactsToContainerAsyncNEW(string sourceContainerId, string containerId, ArtifactList artifacts, Action<Container> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Authors are passed as a UserList, the type GetLorviniaObjectAuthors returns. A list read
        /// there can be edited and sent here or to RemoveAuthorsFromLorviniaObject. The id is a
        /// plain string, and nothing in the signature restricts what kind of object it names.
        /// </summary>
        void AddAuthorsToLorviniaObject(string id, UserList authors, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// The success callback is a parameterless Action because the blocking form returns void,
        /// so there is no result to hand over. The same holds for every void pair in this
        /// interface.
        /// </summary>
        RestMethodCall AddAuthorsToLorviniaObjectAsync(string id, UserList authors, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Works from the object's side: one id, many categories. AddLorviniaObjectsToCategory
        /// works from the category's side, one category name and many objects. Pick the call whose
        /// fixed side you already hold.
        /// </summary>
        void AddCategoriesToLorviniaObject(string id, CategoryList categories, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AddCategoriesToLorviniaObjectAsync(string id, CategoryList categories, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Reverse direction of AddArtifactsToContainer: one artifact, many containers. It returns
        /// the Artifact rather than a Container. GetContainersFromArtifact returns a ContainerList,
        /// the type taken here.
        /// </summary>
        Artifact AddContainersToArtifact(string artifactId, ContainerList containers, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AddContainersToArtifactAsync(string artifactId, ContainerList containers, Action<Artifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Delegate is resolved by C# name lookup. A type named Delegate in this namespace or an
        /// enclosing one takes precedence over System.Delegate, which the using directive at the
        /// top imports; otherwise this parameter is System.Delegate. GetDelegates returns a
        /// DelegateList, and RemoveDelegate takes only a targetId string.
        /// </summary>
        void AddDelegate(Delegate theDelegate, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AddDelegateAsync(Delegate theDelegate, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes a category by name plus a LorviniaObjectList. GetCategoryLorviniaObjects returns
        /// that list type for the same name, and RemoveLorviniaObjectsFromCategory has an identical
        /// parameter list.
        /// </summary>
        void AddLorviniaObjectsToCategory(string name, LorviniaObjectList lorviniaObjects, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AddLorviniaObjectsToCategoryAsync(string name, LorviniaObjectList lorviniaObjects, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes a whole Tag object, as RemoveTag does. The tag lookups GetTagArtifacts and
        /// GetTagLorviniaObjects take only a name string.
        /// </summary>
        void AddTag(Tag tag, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AddTagAsync(Tag tag, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// The billing, favourite and recent context calls share one shape: a containerId goes in
        /// and a Context comes out. The billing and favourite lists also have Remove and Clear
        /// calls. The recent list has a Clear call which, unlike the other two, takes no
        /// targetUserId.
        /// </summary>
        Context AddToBillingContexts(string containerId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AddToBillingContextsAsync(string containerId, Action<Context> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        Context AddToFavouriteContexts(string containerId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AddToFavouriteContextsAsync(string containerId, Action<Context> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        Context AddToRecentContexts(string containerId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AddToRecentContextsAsync(string containerId, Action<Context> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes three strings in fixed order: artifactType, simpleAqs, aqsStr.
        /// GeneralSearchForArtifacts has the identical parameter list, so only the method name
        /// selects which search runs. Both return an ArtifactList.
        /// </summary>
        ArtifactList AdvancedSearchForArtifacts(string artifactType, string simpleAqs, string aqsStr, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AdvancedSearchForArtifactsAsync(string artifactType, string simpleAqs, string aqsStr, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Container-scoped form with containerId first, followed by the same three strings as
        /// AdvancedSearchForArtifacts. All four are required, so a call that leaves out the
        /// container id fails to compile rather than shifting the arguments.
        /// </summary>
        ArtifactList AdvancedSearchForArtifactsInCtnr(string containerId, string artifactType, string simpleAqs, string aqsStr, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AdvancedSearchForArtifactsInCtnrAsync(string containerId, string artifactType, string simpleAqs, string aqsStr, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes the user as targetUserId. ClearFavouriteContexts has the same shape, while
        /// ClearRecentContexts takes no user id at all.
        /// </summary>
        void ClearBillingContexts(string targetUserId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall ClearBillingContextsAsync(string targetUserId, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void ClearFavouriteContexts(string targetUserId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall ClearFavouriteContextsAsync(string targetUserId, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void ClearRecentContexts(ImpersonationSettings impersonationSettings = null);
        RestMethodCall ClearRecentContextsAsync(Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes no clone flag and returns the target Container. CopyArtifactsToContainer has a
        /// deepCloneManagedDocs string instead and returns an ArtifactList.
        /// </summary>
        Container CloneAndAddManagedDocsToContainer(string containerId, ArtifactList artifacts, ImpersonationSettings impersonationSettings = null);
        RestMethodCall CloneAndAddManagedDocsToContainerAsync(string containerId, ArtifactList artifacts, Action<Container> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// deepCloneManagedDocs sits between containerId and the list. It is a string, so the
        /// caller's text decides its meaning. Unlike the Add and CloneAndAdd calls, this returns an
        /// ArtifactList rather than a Container.
        /// </summary>
        ArtifactList CopyArtifactsToContainer(string containerId, string deepCloneManagedDocs, ArtifactList artifacts, ImpersonationSettings impersonationSettings = null);
        RestMethodCall CopyArtifactsToContainerAsync(string containerId, string deepCloneManagedDocs, ArtifactList artifacts, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Four positional strings: artifactId, filename, contentHash, targetContainerId. They
        /// share one type, so passing them in the wrong order, such as the container id second, is
        /// not caught by the compiler. The result is a ManagedDocArtifact.
        /// </summary>
        ManagedDocArtifact CopyAttachedDocToManagedDoc(string artifactId, string filename, string contentHash, string targetContainerId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall CopyAttachedDocToManagedDocAsync(string artifactId, string filename, string contentHash, string targetContainerId, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes the source artifactId and a versionLabel string and returns a ManagedDocArtifact.
        /// GetManagedDocVersionFromSeries also takes a versionLabel, but with a seriesId.
        /// </summary>
        ManagedDocArtifact CopyManagedDocToAnotherVersion(string artifactId, string versionLabel, ImpersonationSettings impersonationSettings = null);
        RestMethodCall CopyManagedDocToAnotherVersionAsync(string artifactId, string versionLabel, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns a string rather than an Artifact object. CopyArtifactsToContainer is the
        /// list-based call and returns an ArtifactList.
        /// </summary>
        string CreateArtifactCopy(string artifactId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall CreateArtifactCopyAsync(string artifactId, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Writes one built AuditMessage. GetAuditHistory returns an AuditMessageList. The Audit
        /// calls near the end of the interface take their details as separate arguments instead of
        /// a built AuditMessage.
        /// </summary>
        void CreateAuditMessage(AuditMessage auditMessage, ImpersonationSettings impersonationSettings = null);
        RestMethodCall CreateAuditMessageAsync(AuditMessage auditMessage, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Creates one Bond at a time, while DeleteBonds takes a BondList. GetLorviniaObjectBonds
        /// returns a BondList, so bonds read there can be passed straight to DeleteBonds.
        /// </summary>
        void CreateBond(Bond bond, ImpersonationSettings impersonationSettings = null);
        RestMethodCall CreateBondAsync(Bond bond, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Comments are created and updated in batches as a CommentList. GetLorviniaObjectComments
        /// returns that type for a single objectId.
        /// </summary>
        void CreateComments(CommentList comments, ImpersonationSettings impersonationSettings = null);
        RestMethodCall CreateCommentsAsync(CommentList comments, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Besides the Context, takes a dmsIdentifier string. It is required, so a caller without
        /// one must still pass a value, such as null, explicitly.
        /// </summary>
        Context CreateContext(Context context, string dmsIdentifier, ImpersonationSettings impersonationSettings = null);
        RestMethodCall CreateContextAsync(Context context, string dmsIdentifier, Action<Context> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// source comes after impersonationSettings, and both are optional. To pass source without
        /// impersonation, name it, as in CreateContextFolder(folder, source: "x"), because the
        /// second position belongs to ImpersonationSettings.
        /// </summary>
        ContextFolder CreateContextFolder(ContextFolder contextfolder, ImpersonationSettings impersonationSettings = null, string source = null);
        /// <summary>
        /// Same ordering in the callback form: successCallback, errorCallback,
        /// impersonationSettings, then source. A caller passing source by position must supply all
        /// three earlier arguments first.
        /// </summary>
        RestMethodCall CreateContextFolderAsync(ContextFolder contextfolder, Action<ContextFolder> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null, string source = null);
        /// <summary>
        /// Takes a containerId and a contextFolderPath string and returns one ContextFolder.
        /// GetContainerFolderPath goes the other way, returning a path string for a containerId.
        /// </summary>
        ContextFolder CreateContextFolderPath(string containerId, string contextFolderPath, ImpersonationSettings impersonationSettings = null);
        RestMethodCall CreateContextFolderPathAsync(string containerId, string contextFolderPath, Action<ContextFolder> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Like CreateContextFolder, has an optional source after impersonationSettings.
        /// UpdateContextFolder is the third member with this trailing source parameter, and the
        /// same named-argument rule applies to all three.
        /// </summary>
        EmailArtifact CreateEmailArtifact(EmailArtifact emailArtifact, ImpersonationSettings impersonationSettings = null, string source = null);
        RestMethodCall CreateEmailArtifactAsync(EmailArtifact emailArtifact, Action<EmailArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null, string source = null);
        /// <summary>
        /// Takes and returns the association object. The delete call takes the whole object rather
        /// than an id. The three lookup calls find associations by mailbox address plus folder id,
        /// by mailbox address alone, or with no argument.
        /// </summary>
        ExchangeFolderAssociation CreateExchangeFolderAssociation(ExchangeFolderAssociation exchangeFolderAssociation, ImpersonationSettings impersonationSettings = null);
        RestMethodCall CreateExchangeFolderAssociationAsync(ExchangeFolderAssociation exchangeFolderAssociation, Action<ExchangeFolderAssociation> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// CreateGroup and UpdateGroup both take and return a whole Group. Lookups go by groupId
        /// through GetGroup or by groupName through GetGroupByName.
        /// </summary>
        Group CreateGroup(Group group, ImpersonationSettings impersonationSettings = null);
        RestMethodCall CreateGroupAsync(Group group, Action<Group> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// applyLock comes before the document and is a string, so the lock choice is whatever text
        /// the implementation accepts. CreateManagedDocArtifactNew adds a requestSource string
        /// after the document.
        /// </summary>
        ManagedDocArtifact CreateManagedDocArtifact(string applyLock, ManagedDocArtifact managedDocArtifact, ImpersonationSettings impersonationSettings = null);
        RestMethodCall CreateManagedDocArtifactAsync(string applyLock, ManagedDocArtifact managedDocArtifact, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Same as CreateManagedDocArtifact plus a required requestSource placed before
        /// impersonationSettings. Its callback form is named CreateManagedDocArtifactAsyncNew, with
        /// Async before New.
        /// </summary>
        ManagedDocArtifact CreateManagedDocArtifactNew(string applyLock, ManagedDocArtifact managedDocArtifact, string requestSource, ImpersonationSettings impersonationSettings = null);
        RestMethodCall CreateManagedDocArtifactAsyncNew(string applyLock, ManagedDocArtifact managedDocArtifact, string requestSource, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Saved searches are created and read as whole SavedSearch objects and changed through
        /// ModifySavedSearch. Fetching and deleting one goes by savedSearchId, and
        /// MoveSavedSearches takes a SavedSearchList.
        /// </summary>
        SavedSearch CreateSavedSearch(SavedSearch savedSearch, ImpersonationSettings impersonationSettings = null);
        RestMethodCall CreateSavedSearchAsync(SavedSearch savedSearch, Action<SavedSearch> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Storage tiers are created and updated as whole StorageTier objects, fetched by tierId
        /// and listed with GetStorageTiers. GetPrimaryStorageTier and GetStorageTierTypes take no
        /// id.
        /// </summary>
        StorageTier CreateStorageTier(StorageTier storageTier, ImpersonationSettings impersonationSettings = null);
        RestMethodCall CreateStorageTierAsync(StorageTier storageTier, Action<StorageTier> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes and returns a whole User, as UpdateUser does. SetCredentials is a separate call
        /// taking a targetId and a password string.
        /// </summary>
        User CreateUser(User user, ImpersonationSettings impersonationSettings = null);
        RestMethodCall CreateUserAsync(User user, Action<User> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// The singular and plural forms both take targetId first. The singular returns one
        /// UserEmailAddress, and the plural returns a UserEmailAddressList, which is also what
        /// GetUserEmailAddresses returns and DeleteUserEmailAddresses takes.
        /// </summary>
        UserEmailAddress CreateUserEmailAddress(string targetId, UserEmailAddress userEmailAddress, ImpersonationSettings impersonationSettings = null);
        RestMethodCall CreateUserEmailAddressAsync(string targetId, UserEmailAddress userEmailAddress, Action<UserEmailAddress> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        UserEmailAddressList CreateUserEmailAddresses(string targetId, UserEmailAddressList userEmailAddresses, ImpersonationSettings impersonationSettings = null);
        RestMethodCall CreateUserEmailAddressesAsync(string targetId, UserEmailAddressList userEmailAddresses, Action<UserEmailAddressList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns a Container, matching AddArtifactsToContainer, so adding and deleting can share
        /// result handling.
        /// </summary>
        Container DeleteArtifactsFromContainer(string containerId, ArtifactList artifacts, ImpersonationSettings impersonationSettings = null);
        RestMethodCall DeleteArtifactsFromContainerAsync(string containerId, ArtifactList artifacts, Action<Container> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void DeleteBonds(BondList bonds, ImpersonationSettings impersonationSettings = null);
        RestMethodCall DeleteBondsAsync(BondList bonds, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Owners are a LorviniaObjectList, the type GetContainerOwners returns. SetContainerOwners
        /// takes the same list type, while this call takes the owners to delete.
        /// </summary>
        void DeleteContainerOwners(string containerId, LorviniaObjectList owners, ImpersonationSettings impersonationSettings = null);
        RestMethodCall DeleteContainerOwnersAsync(string containerId, LorviniaObjectList owners, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes the whole association object rather than an id, such as one taken from a list
        /// returned by the association lookups.
        /// </summary>
        void DeleteExchangeFolderAssociation(ExchangeFolderAssociation exchangeFolderAssociation, ImpersonationSettings impersonationSettings = null);
        RestMethodCall DeleteExchangeFolderAssociationAsync(ExchangeFolderAssociation exchangeFolderAssociation, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes an object id plus an ExtendedAttributeList. These are the same types
        /// SetExtendedAttributes takes and GetExtendedAttributes returns.
        /// </summary>
        void DeleteExtendedAttributes(string id, ExtendedAttributeList extendedAttributes, ImpersonationSettings impersonationSettings = null);
        RestMethodCall DeleteExtendedAttributesAsync(string id, ExtendedAttributeList extendedAttributes, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes objects as a LorviniaObjectList rather than ids, so a list from
        /// GetCategoryLorviniaObjects, GetTagLorviniaObjects or
        /// GetLorviniaObjectsByExtendedAttribute fits directly.
        /// </summary>
        void DeleteLorviniaObjects(LorviniaObjectList lorviniaObjects, ImpersonationSettings impersonationSettings = null);
        RestMethodCall DeleteLorviniaObjectsAsync(LorviniaObjectList lorviniaObjects, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes a seriesId, the same key used by GetManagedDocsFromSeries,
        /// GetManagedDocWorkingCopyFromSeries, GetManagedDocVersionFromSeries and the next-version
        /// calls.
        /// </summary>
        void DeleteManagedDocSeries(string seriesId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall DeleteManagedDocSeriesAsync(string seriesId, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// DeletePrincipal and RemovePrincipal have identical signatures taking only targetId.
        /// HidePrincipal and UnhidePrincipal name their parameter principalUserId instead. Only the
        /// method name tells these four apart.
        /// </summary>
        void DeletePrincipal(string targetId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall DeletePrincipalAsync(string targetId, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes targetUserId and applicationName, the same pair of strings
        /// GetRecentManagedDocArtifacts takes.
        /// </summary>
        void DeleteRecentArtifacts(string targetUserId, string applicationName, ImpersonationSettings impersonationSettings = null);
        RestMethodCall DeleteRecentArtifactsAsync(string targetUserId, string applicationName, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void DeleteSavedSearch(string savedSearchId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall DeleteSavedSearchAsync(string savedSearchId, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// System attribute calls take no object id, unlike extended attribute calls. This one
        /// takes the SystemAttributeList that GetSystemAttributes returns.
        /// </summary>
        void DeleteSystemAttributes(SystemAttributeList systemAttributes, ImpersonationSettings impersonationSettings = null);
        RestMethodCall DeleteSystemAttributesAsync(SystemAttributeList systemAttributes, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void DeleteUserEmailAddresses(string targetId, UserEmailAddressList userEmailAddresses, ImpersonationSettings impersonationSettings = null);
        RestMethodCall DeleteUserEmailAddressesAsync(string targetId, UserEmailAddressList userEmailAddresses, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes a single string that the method name allows to be either form.
        /// GetManagedDocArtifactFromDocID takes only a docId.
        /// </summary>
        ManagedDocArtifact FindManagedDocArtifactFromDocIdOrNum(string docIdOrNum, ImpersonationSettings impersonationSettings = null);
        RestMethodCall FindManagedDocArtifactFromDocIdOrNumAsync(string docIdOrNum, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Same three strings as AdvancedSearchForArtifacts, in the same order.
        /// PartitionedGeneralSearchForArtifacts adds a date window and a direction string.
        /// </summary>
        ArtifactList GeneralSearchForArtifacts(string artifactType, string simpleAqs, string aqsStr, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GeneralSearchForArtifactsAsync(string artifactType, string simpleAqs, string aqsStr, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Adds DateTime fromDate and toDate plus a direction string to the general search, and
        /// returns a PartitionedSearchResult instead of an ArtifactList. It is the only member pair
        /// here with DateTime parameters; GetAuditHistory passes its dates as strings.
        /// </summary>
        PartitionedSearchResult PartitionedGeneralSearchForArtifacts(string artifactType, string simpleAqs, string aqsStr, DateTime fromDate, DateTime toDate, string direction, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns a PrincipalList, while GetPrincipals returns a UserList. The two results are
        /// different types even though both names refer to principals.
        /// </summary>
        PrincipalList GetAllPrincipals(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetAllPrincipalsAsync(Action<PrincipalList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns an Artifact. GetEmailArtifact and GetManagedDocArtifact take the same artifactId
        /// string and return EmailArtifact and ManagedDocArtifact objects.
        /// </summary>
        Artifact GetArtifact(string artifactId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetArtifactAsync(string artifactId, Action<Artifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns a ThemeList for one artifact, the type GetContainerArtifactsThemeFilter takes as
        /// its filter.
        /// </summary>
        ThemeList GetArtifactThemes(string artifactId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetArtifactThemesAsync(string artifactId, Action<ThemeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// One of the parameterless reference lists: artifact, bond, container, context, document,
        /// file, lifecycle, storage tier and sub-grouping types, plus languages, statuses, offices
        /// and confidentiality levels. Each takes only impersonationSettings.
        /// </summary>
        ArtifactTypeList GetArtifactTypes(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetArtifactTypesAsync(Action<ArtifactTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Reads one AttachedDoc by attachedDocId. UpdateAttachedDocs writes a
        /// List&lt;AttachedDoc&gt; for an artifact.
        /// </summary>
        AttachedDoc GetAttachedDoc(string attachedDocId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetAttachedDocAsync(string attachedDocId, Action<AttachedDoc> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// All five filters are strings, including both dates, so the date format comes from the
        /// caller's text rather than a type. GetAuditHistoryForSeries adds a version string and
        /// returns a DocSeriesAuditMessageList.
        /// </summary>
        AuditMessageList GetAuditHistory(string id, string fromDate, string toDate, string auditUserId, string auditType, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetAuditHistoryAsync(string id, string fromDate, string toDate, string auditUserId, string auditType, Action<AuditMessageList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Same filters as GetAuditHistory, with seriesid first and version last. The parameter is
        /// spelled seriesid here but seriesId elsewhere, which matters only to callers using named
        /// arguments.
        /// </summary>
        DocSeriesAuditMessageList GetAuditHistoryForSeries(string seriesid, string fromDate, string toDate, string auditUserId, string auditType, string version, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetAuditHistoryForSeriesAsync(string seriesid, string fromDate, string toDate, string auditUserId, string auditType, string version, Action<DocSeriesAuditMessageList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes a full EmailArtifact rather than an id and returns a TreeNodeList.
        /// GetPredictedTreeNodesForEmail takes the same input but returns a
        /// TreeNodeWithWeightingList.
        /// </summary>
        TreeNodeList GetAutofileContTreeNodesForEmail(EmailArtifact emailArtifact, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetAutofileContTreeNodesForEmailAsync(EmailArtifact emailArtifact, Action<TreeNodeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        ContextList GetBillingContexts(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetBillingContextsAsync(Action<ContextList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        BondTypeList GetBondTypes(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetBondTypesAsync(Action<BondTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes a compositeObjectType string. GetLorviniaObjectCategories lists one object's
        /// categories by id instead.
        /// </summary>
        CategoryList GetCategories(string compositeObjectType, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetCategoriesAsync(string compositeObjectType, Action<CategoryList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        LorviniaObjectList GetCategoryLorviniaObjects(string name, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetCategoryLorviniaObjectsAsync(string name, Action<LorviniaObjectList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Reads one Container by containerId, the same string most container-scoped calls below
        /// take.
        /// </summary>
        Container GetContainer(string containerId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetContainerAsync(string containerId, Action<Container> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        ArtifactList GetContainerArtifacts(string containerId, string artifactType, string idOnly, string newerThanId, string fromResultN, string toResultN, string application, string @extension, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Callback form keeps all eight strings and puts the callbacks after them. The
        /// ArtifactList it delivers is the type the Add, Delete, Move and Copy container calls
        /// accept.
        /// </summary>
        RestMethodCall GetContainerArtifactsAsync(string containerId, string artifactType, string idOnly, string newerThanId, string fromResultN, string toResultN, string application, string @extension, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Batch form of GetContainerChangeSet: takes a ContainerList of states and returns a
        /// ContainerChangeSetList. The single form takes one Container plus an artifactTypes
        /// string.
        /// </summary>
        ContainerChangeSetList GetContainerArtifactsChangeSet(ContainerList containerStates, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetContainerArtifactsChangeSetAsync(ContainerList containerStates, Action<ContainerChangeSetList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns the count as a string, so callers parse it themselves. A result of "42" gives 42
        /// through int.Parse, while an empty or non-numeric string would make int.Parse throw,
        /// which int.TryParse avoids. Takes the first four arguments of GetContainerArtifacts;
        /// GetContextsCount and GetSearchForContextsCount also return strings.
        /// </summary>
        string GetContainerArtifactsCount(string containerId, string artifactType, string idOnly, string newerThanId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetContainerArtifactsCountAsync(string containerId, string artifactType, string idOnly, string newerThanId, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// The four filter calls share containerId, artifactType and idOnly and differ only in the
        /// typed list at the end: EmailAddressList here, then EmailDomainList, ThemeList or
        /// UserList. The list type picks the filter. SearchForEmailAddresses returns an
        /// EmailAddressList that fits this slot.
        /// </summary>
        ArtifactList GetContainerArtifactsEmailAddressFilter(string containerId, string artifactType, string idOnly, EmailAddressList emailAddresses, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetContainerArtifactsEmailAddressFilterAsync(string containerId, string artifactType, string idOnly, EmailAddressList emailAddresses, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes an EmailDomainList, the type SearchForEmailDomains returns.
        /// </summary>
        ArtifactList GetContainerArtifactsEmailDomainFilter(string containerId, string artifactType, string idOnly, EmailDomainList emailDomains, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetContainerArtifactsEmailDomainFilterAsync(string containerId, string artifactType, string idOnly, EmailDomainList emailDomains, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        ArtifactList GetContainerArtifactsThemeFilter(string containerId, string artifactType, string idOnly, ThemeList themes, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetContainerArtifactsThemeFilterAsync(string containerId, string artifactType, string idOnly, ThemeList themes, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes a UserList, the type returned by SearchForUsers, GetUsers and GetGroupUsers.
        /// </summary>
        ArtifactList GetContainerArtifactsUserFilter(string containerId, string artifactType, string idOnly, UserList users, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetContainerArtifactsUserFilterAsync(string containerId, string artifactType, string idOnly, UserList users, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// artifactTypes is a single string placed before the Container. The call takes a whole
        /// Container object rather than a containerId.
        /// </summary>
        ContainerChangeSet GetContainerChangeSet(string artifactTypes, Container container, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetContainerChangeSetAsync(string artifactTypes, Container container, Action<ContainerChangeSet> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns the path as a plain string. CreateContextFolderPath takes a path string together
        /// with a containerId.
        /// </summary>
        string GetContainerFolderPath(string containerId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetContainerFolderPathAsync(string containerId, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        LorviniaObjectList GetContainerOwners(string containerId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetContainerOwnersAsync(string containerId, Action<LorviniaObjectList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        ContainerTypeList GetContainerTypes(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetContainerTypesAsync(Action<ContainerTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes artifactId plus restrict and containerType strings and returns a ContainerList,
        /// the type AddContainersToArtifact accepts.
        /// </summary>
        ContainerList GetContainersFromArtifact(string artifactId, string restrict, string containerType, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetContainersFromArtifactAsync(string artifactId, string restrict, string containerType, Action<ContainerList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes all its tags as one string argument and returns a ContainerList.
        /// </summary>
        ContainerList GetContainersFromExternalTags(string externalTags, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetContainersFromExternalTagsAsync(string externalTags, Action<ContainerList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// GetContext and GetContextFromRootContainerId have identical signatures, taking a
        /// containerId and returning a Context, so only the name selects the behaviour.
        /// </summary>
        Context GetContext(string containerId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetContextAsync(string containerId, Action<Context> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        Context GetContextFromRootContainerId(string containerId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetContextFromRootContainerIdAsync(string containerId, Action<Context> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns a ContextFolder, but its key is named containerId, as in
        /// GetContextFoldersFromCtxt.
        /// </summary>
        ContextFolder GetContextFolder(string containerId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetContextFolderAsync(string containerId, Action<ContextFolder> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns a ContextFolderList, the type MoveContextFolders takes.
        /// </summary>
        ContextFolderList GetContextFoldersFromCtxt(string containerId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetContextFoldersFromCtxtAsync(string containerId, Action<ContextFolderList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// GetContextFromCode and GetContextFromCodeOld have identical parameter lists, so
        /// switching between them changes only the name, not the call shape.
        /// </summary>
        Context GetContextFromCode(string code, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetContextFromCodeAsync(string code, Action<Context> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        Context GetContextFromCodeOld(string code, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetContextFromCodeOldAsync(string code, Action<Context> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns a TreeNodeList for one containerId. GetTree, GetLiteTree and GetTreeOldStyle
        /// return TreeNodeLists without a container argument.
        /// </summary>
        TreeNodeList GetContextTree(string containerId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetContextTreeAsync(string containerId, Action<TreeNodeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        ContextTypeList GetContextTypes(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetContextTypesAsync(Action<ContextTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// fromResultN and toResultN are strings placed between contextType and subGroupingType.
        /// GetContextsCount takes only contextType and returns the total as a string.
        /// </summary>
        ContextList GetContexts(string contextType, string fromResultN, string toResultN, string subGroupingType, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetContextsAsync(string contextType, string fromResultN, string toResultN, string subGroupingType, Action<ContextList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        string GetContextsCount(string contextType, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetContextsCountAsync(string contextType, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Order here is fromResultN, toResultN, subGroupCode, while the Old form puts subGroupCode
        /// first. With three strings, using one method's order on the other compiles and shifts
        /// every meaning: ("0", "50", "X") passed to the Old form treats "0" as the code.
        /// </summary>
        TreeNodeList GetContextsForSubGroupAsTreeNodes(string fromResultN, string toResultN, string subGroupCode, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetContextsForSubGroupAsTreeNodesAsync(string fromResultN, string toResultN, string subGroupCode, Action<TreeNodeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        TreeNodeList GetContextsForSubGroupAsTreeNodesOld(string subGroupCode, string fromResultN, string toResultN, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetContextsForSubGroupAsTreeNodesOldAsync(string subGroupCode, string fromResultN, string toResultN, Action<TreeNodeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns a DelegateList. AddDelegate takes a Delegate object, while RemoveDelegate takes
        /// a targetId string.
        /// </summary>
        DelegateList GetDelegates(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetDelegatesAsync(Action<DelegateList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        DocumentTypeList GetDocumentTypes(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetDocumentTypesAsync(Action<DocumentTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Reads one EmailArtifact by artifactId. GetEmailArtifactByHashes reads one by two hash
        /// strings instead.
        /// </summary>
        EmailArtifact GetEmailArtifact(string artifactId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetEmailArtifactAsync(string artifactId, Action<EmailArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// headerHash comes before contentHash, and both are strings, so swapping them is not
        /// caught by the compiler.
        /// </summary>
        EmailArtifact GetEmailArtifactByHashes(string headerHash, string contentHash, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetEmailArtifactByHashesAsync(string headerHash, string contentHash, Action<EmailArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes a verbosity string and an ArtifactList and returns an EmailArtifactList.
        /// GetRecentEmailArtifacts also takes a verbosity string.
        /// </summary>
        EmailArtifactList GetEmailArtifactsFromArtifacts(string verbosity, ArtifactList artifacts, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetEmailArtifactsFromArtifactsAsync(string verbosity, ArtifactList artifacts, Action<EmailArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Looks up by both emailAddress and a folder id. The mailbox form takes only emailAddress,
        /// and the user form takes neither.
        /// </summary>
        ExchangeFolderAssociationList GetExchangeFolderAssociationsForFolder(string emailAddress, string exchangeFolderId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetExchangeFolderAssociationsForFolderAsync(string emailAddress, string exchangeFolderId, Action<ExchangeFolderAssociationList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        ExchangeFolderAssociationList GetExchangeFolderAssociationsForMailbox(string emailAddress, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetExchangeFolderAssociationsForMailboxAsync(string emailAddress, Action<ExchangeFolderAssociationList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        ExchangeFolderAssociationList GetExchangeFolderAssociationsForUser(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetExchangeFolderAssociationsForUserAsync(Action<ExchangeFolderAssociationList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Reads one extended attribute by object id and attribute name. GetExtendedAttributes
        /// returns the whole list for the id.
        /// </summary>
        ExtendedAttribute GetExtendedAttribute(string id, string name, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetExtendedAttributeAsync(string id, string name, Action<ExtendedAttribute> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        ExtendedAttributeList GetExtendedAttributes(string id, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetExtendedAttributesAsync(string id, Action<ExtendedAttributeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        ContextList GetFavouriteContexts(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetFavouriteContextsAsync(Action<ContextList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        FileTypeList GetFileTypes(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetFileTypesAsync(Action<FileTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// GetGroup takes groupId. GetGroupByName and GetGroupByNameOld take groupName and have
        /// identical signatures.
        /// </summary>
        Group GetGroup(string groupId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetGroupAsync(string groupId, Action<Group> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        Group GetGroupByName(string groupName, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetGroupByNameAsync(string groupName, Action<Group> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        Group GetGroupByNameOld(string groupName, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetGroupByNameOldAsync(string groupName, Action<Group> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns a UserList, the type AddAuthorsToLorviniaObject and
        /// GetContainerArtifactsUserFilter accept.
        /// </summary>
        UserList GetGroupUsers(string groupId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetGroupUsersAsync(string groupId, Action<UserList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        GroupList GetGroups(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetGroupsAsync(Action<GroupList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Reads one LorviniaObject by lorviniaObjectId. The per-object reads that follow name
        /// their key id or objectId, which matters only for named arguments.
        /// </summary>
        LorviniaObject GetLorviniaObject(string lorviniaObjectId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetLorviniaObjectAsync(string lorviniaObjectId, Action<LorviniaObject> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        UserList GetLorviniaObjectAuthors(string id, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetLorviniaObjectAuthorsAsync(string id, Action<UserList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        BondList GetLorviniaObjectBonds(string id, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetLorviniaObjectBondsAsync(string id, Action<BondList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        CategoryList GetLorviniaObjectCategories(string id, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetLorviniaObjectCategoriesAsync(string id, Action<CategoryList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        CommentList GetLorviniaObjectComments(string objectId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetLorviniaObjectCommentsAsync(string objectId, Action<CommentList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes an ExtendedAttribute object as its search input and returns a LorviniaObjectList.
        /// </summary>
        LorviniaObjectList GetLorviniaObjectsByExtendedAttribute(ExtendedAttribute extendedAttribute, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetLorviniaObjectsByExtendedAttributeAsync(ExtendedAttribute extendedAttribute, Action<LorviniaObjectList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        LanguageList GetLanguages(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetLanguagesAsync(Action<LanguageList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        ConfidentialityLevelList GetConfidentialityLevels(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetConfidentialityLevelsAsync(Action<ConfidentialityLevelList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        LifecycleTypeList GetLifecycleTypes(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetLifecycleTypesAsync(Action<LifecycleTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Reads a ManagedDocArtifact by artifactId. GetManagedDocArtifactFromDocID and
        /// FindManagedDocArtifactFromDocIdOrNum take other keys.
        /// </summary>
        ManagedDocArtifact GetManagedDocArtifact(string artifactId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetManagedDocArtifactAsync(string artifactId, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        ManagedDocArtifact GetManagedDocArtifactFromDocID(string docId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetManagedDocArtifactFromDocIDAsync(string docId, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes an ArtifactList and returns a ManagedDocArtifactList.
        /// GetEmailArtifactsFromArtifacts is the email counterpart and also takes a verbosity
        /// string.
        /// </summary>
        ManagedDocArtifactList GetManagedDocArtifactsFromArtifacts(ArtifactList artifacts, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetManagedDocArtifactsFromArtifactsAsync(ArtifactList artifacts, Action<ManagedDocArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes a fileType string. GetFileTypes returns the FileTypeList.
        /// </summary>
        ManagedDocGroupingList GetManagedDocGroupings(string fileType, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetManagedDocGroupingsAsync(string fileType, Action<ManagedDocGroupingList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// GetManagedDocNextVersion and GetManagedDocNextVersionLabel take the same seriesId and
        /// versionDepth strings. The first returns a ManagedDocArtifact and the second only a label
        /// string.
        /// </summary>
        ManagedDocArtifact GetManagedDocNextVersion(string seriesId, string versionDepth, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetManagedDocNextVersionAsync(string seriesId, string versionDepth, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        string GetManagedDocNextVersionLabel(string seriesId, string versionDepth, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetManagedDocNextVersionLabelAsync(string seriesId, string versionDepth, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Starts from one artifactId rather than a seriesId and returns a ManagedDocArtifact.
        /// </summary>
        ManagedDocArtifact GetManagedDocPrecedingVersion(string artifactId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetManagedDocPrecedingVersionAsync(string artifactId, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes a seriesId and a versionLabel. GetManagedDocWorkingCopyFromSeries takes only the
        /// seriesId, and GetManagedDocsFromSeries returns the whole series as a
        /// ManagedDocArtifactList.
        /// </summary>
        ManagedDocArtifact GetManagedDocVersionFromSeries(string seriesId, string versionLabel, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetManagedDocVersionFromSeriesAsync(string seriesId, string versionLabel, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        ManagedDocArtifact GetManagedDocWorkingCopyFromSeries(string seriesId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetManagedDocWorkingCopyFromSeriesAsync(string seriesId, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        ManagedDocArtifactList GetManagedDocsFromSeries(string seriesId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetManagedDocsFromSeriesAsync(string seriesId, Action<ManagedDocArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        ContextList GetMandatoryContexts(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetMandatoryContextsAsync(Action<ContextList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        OfficeList GetOffices(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetOfficesAsync(Action<OfficeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        TreeNodeWithWeightingList GetPredictedTreeNodesForEmail(EmailArtifact emailArtifact, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetPredictedTreeNodesForEmailAsync(EmailArtifact emailArtifact, Action<TreeNodeWithWeightingList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        StorageTier GetPrimaryStorageTier(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetPrimaryStorageTierAsync(Action<StorageTier> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        UserList GetPrincipals(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetPrincipalsAsync(Action<UserList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        ContextList GetRecentContexts(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetRecentContextsAsync(Action<ContextList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes targetUserId and verbosity, both strings, and returns an EmailArtifactList. The
        /// managed-document counterpart takes targetUserId and applicationName instead.
        /// </summary>
        EmailArtifactList GetRecentEmailArtifacts(string targetUserId, string verbosity, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetRecentEmailArtifactsAsync(string targetUserId, string verbosity, Action<EmailArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        ManagedDocArtifactList GetRecentManagedDocArtifacts(string targetUserId, string applicationName, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetRecentManagedDocArtifactsAsync(string targetUserId, string applicationName, Action<ManagedDocArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        SavedSearch GetSavedSearch(string savedSearchId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetSavedSearchAsync(string savedSearchId, Action<SavedSearch> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        SavedSearchList GetSavedSearches(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetSavedSearchesAsync(Action<SavedSearchList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Parameters are contextType then searchTerm, while GetSearchForContextsCountOld reverses
        /// them. Both are strings, so GetSearchForContextsCountOld("A", "B") reads A as searchTerm
        /// where this form would read A as contextType. Returns the count as a string.
        /// </summary>
        string GetSearchForContextsCount(string contextType, string searchTerm, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetSearchForContextsCountAsync(string contextType, string searchTerm, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        string GetSearchForContextsCountOld(string searchTerm, string contextType, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetSearchForContextsCountOldAsync(string searchTerm, string contextType, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        StatusList GetStatuses(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetStatusesAsync(Action<StatusList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        StorageTier GetStorageTier(string tierId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetStorageTierAsync(string tierId, Action<StorageTier> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        StorageTierTypeList GetStorageTierTypes(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetStorageTierTypesAsync(Action<StorageTierTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        StorageTierList GetStorageTiers(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetStorageTiersAsync(Action<StorageTierList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        SubGroupingTypeList GetSubGroupingTypes(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetSubGroupingTypesAsync(Action<SubGroupingTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Reads one system attribute by name alone, with no object id, unlike
        /// GetExtendedAttribute.
        /// </summary>
        SystemAttribute GetSystemAttribute(string name, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetSystemAttributeAsync(string name, Action<SystemAttribute> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        SystemAttributeList GetSystemAttributes(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetSystemAttributesAsync(Action<SystemAttributeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Tag reads take a tag name. This one returns an ArtifactList, and GetTagLorviniaObjects
        /// returns a LorviniaObjectList.
        /// </summary>
        ArtifactList GetTagArtifacts(string name, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetTagArtifactsAsync(string name, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        LorviniaObjectList GetTagLorviniaObjects(string name, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetTagLorviniaObjectsAsync(string name, Action<LorviniaObjectList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns a TagList for one id. GetTagsForLorviniaObjects returns a single TagList for a
        /// whole LorviniaObjectList.
        /// </summary>
        TagList GetTagsForLorviniaObject(string id, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetTagsForLorviniaObjectAsync(string id, Action<TagList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        TagList GetTagsForLorviniaObjects(LorviniaObjectList lorviniaObjects, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetTagsForLorviniaObjectsAsync(LorviniaObjectList lorviniaObjects, Action<TagList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// GetTree takes a savedSearches string, GetLiteTree adds incPublicWorkspaces, and
        /// GetTreeOldStyle takes nothing. All three return a TreeNodeList.
        /// </summary>
        TreeNodeList GetTree(string savedSearches, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetTreeAsync(string savedSearches, Action<TreeNodeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        TreeNodeList GetLiteTree(string savedSearches, string incPublicWorkspaces, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetLiteTreeAsync(string savedSearches, string incPublicWorkspaces, Action<TreeNodeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        TreeNodeList GetTreeOldStyle(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetTreeOldStyleAsync(Action<TreeNodeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Looks up a User by targetUserId. GetUserFromLogonId and GetUserFromSessionToken use
        /// other string keys, and GetUsersByEmailAddress returns a UserList.
        /// </summary>
        User GetUser(string targetUserId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetUserAsync(string targetUserId, Action<User> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// GetUserDevices returns a UserDeviceList for a userId, while UpdateUserDevices takes a
        /// single UserDevice despite its plural name.
        /// </summary>
        UserDeviceList GetUserDevices(string userId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetUserDevicesAsync(string userId, Action<UserDeviceList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void UpdateUserDevices(UserDevice userDevice, ImpersonationSettings impersonationSettings = null);
        RestMethodCall UpdateUserDevicesAsync(UserDevice userDevice, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns a Context for the user given by targetId.
        /// </summary>
        Context GetUserArchiveContext(string targetId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetUserArchiveContextAsync(string targetId, Action<Context> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        UserEmailAddressList GetUserEmailAddresses(string targetId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetUserEmailAddressesAsync(string targetId, Action<UserEmailAddressList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        User GetUserFromLogonId(string logonId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetUserFromLogonIdAsync(string logonId, Action<User> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        User GetUserFromSessionToken(string sessionToken, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetUserFromSessionTokenAsync(string sessionToken, Action<User> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns a user's groups as a GroupList. GetGroupUsers goes the other way, from a groupId
        /// to a UserList.
        /// </summary>
        GroupList GetUserGroups(string targetId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetUserGroupsAsync(string targetId, Action<GroupList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        UserList GetUsers(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetUsersAsync(Action<UserList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes a whole UserEmailAddress rather than a string and returns a UserList, so the
        /// result type allows several users for one address.
        /// </summary>
        UserList GetUsersByEmailAddress(UserEmailAddress userEmailAddress, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetUsersByEmailAddressAsync(UserEmailAddress userEmailAddress, Action<UserList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void HidePrincipal(string principalUserId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall HidePrincipalAsync(string principalUserId, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Three strings in order: targetUserId, applicationName, appVersionNumber. The version is
        /// plain text, not a version type.
        /// </summary>
        void LogApplicationVersion(string targetUserId, string applicationName, string appVersionNumber, ImpersonationSettings impersonationSettings = null);
        RestMethodCall LogApplicationVersionAsync(string targetUserId, string applicationName, string appVersionNumber, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns nothing, while CreateSavedSearch returns the SavedSearch.
        /// </summary>
        void ModifySavedSearch(SavedSearch savedSearch, ImpersonationSettings impersonationSettings = null);
        RestMethodCall ModifySavedSearchAsync(SavedSearch savedSearch, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Source first, then destination, both strings, so swapping them reverses the move without
        /// any compile error. Returns nothing, whereas the Add and Delete container calls return a
        /// Container.
        /// </summary>
        void MoveArtifactsToContainer(string sourceContainerId, string destinationContainerId, ArtifactList artifacts, ImpersonationSettings impersonationSettings = null);
        RestMethodCall MoveArtifactsToContainerAsync(string sourceContainerId, string destinationContainerId, ArtifactList artifacts, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Target id first, then the folders, the same order MoveSavedSearches uses.
        /// MoveArtifactsToContainer instead names both a source and a destination.
        /// </summary>
        void MoveContextFolders(string targetContextFolderId, ContextFolderList contextFolders, ImpersonationSettings impersonationSettings = null);
        RestMethodCall MoveContextFoldersAsync(string targetContextFolderId, ContextFolderList contextFolders, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void MoveSavedSearches(string targetContainerId, SavedSearchList savedSearches, ImpersonationSettings impersonationSettings = null);
        RestMethodCall MoveSavedSearchesAsync(string targetContainerId, SavedSearchList savedSearches, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Mirrors AcquireLockOnManagedDoc: an artifactId, a string force option, and the
        /// ManagedDocArtifact as the result.
        /// </summary>
        ManagedDocArtifact ReleaseLockOnManagedDoc(string artifactId, string releaseLockWithForce, ImpersonationSettings impersonationSettings = null);
        RestMethodCall ReleaseLockOnManagedDocAsync(string artifactId, string releaseLockWithForce, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void RemoveAuthorsFromLorviniaObject(string id, UserList authors, ImpersonationSettings impersonationSettings = null);
        RestMethodCall RemoveAuthorsFromLorviniaObjectAsync(string id, UserList authors, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void RemoveCategoriesFromLorviniaObject(string id, CategoryList categories, ImpersonationSettings impersonationSettings = null);
        RestMethodCall RemoveCategoriesFromLorviniaObjectAsync(string id, CategoryList categories, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void RemoveDelegate(string targetId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall RemoveDelegateAsync(string targetId, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        Context RemoveFromBillingContexts(string containerId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall RemoveFromBillingContextsAsync(string containerId, Action<Context> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        Context RemoveFromFavouriteContexts(string containerId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall RemoveFromFavouriteContextsAsync(string containerId, Action<Context> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void RemoveLorviniaObjectsFromCategory(string name, LorviniaObjectList lorviniaObjects, ImpersonationSettings impersonationSettings = null);
        RestMethodCall RemoveLorviniaObjectsFromCategoryAsync(string name, LorviniaObjectList lorviniaObjects, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void RemovePrincipal(string targetId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall RemovePrincipalAsync(string targetId, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void RemoveTag(Tag tag, ImpersonationSettings impersonationSettings = null);
        RestMethodCall RemoveTagAsync(Tag tag, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes only artifactId and returns a ManagedDocLockReleaseRequest rather than the
        /// ManagedDocArtifact the acquire and release calls return.
        /// </summary>
        ManagedDocLockReleaseRequest RequestToReleaseLockOnManagedDoc(string artifactId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall RequestToReleaseLockOnManagedDocAsync(string artifactId, Action<ManagedDocLockReleaseRequest> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Parameters are artifactType, idOnly, fromResultN, toResultN, searchTerm, while
        /// SearchForArtifactsOld puts searchTerm first. SearchForArtifactsWithBooleanSupport has
        /// exactly this list, so switching between those two changes only the name.
        /// </summary>
        ArtifactList SearchForArtifacts(string artifactType, string idOnly, string fromResultN, string toResultN, string searchTerm, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SearchForArtifactsAsync(string artifactType, string idOnly, string fromResultN, string toResultN, string searchTerm, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Container-scoped form with containerId first and searchTerm last. The Old form moves
        /// searchTerm to second place, so a call ported between them must reorder its strings:
        /// (ctr, type, idOnly, from, to, term) becomes (ctr, term, type, idOnly, from, to).
        /// </summary>
        ArtifactList SearchForArtifactsInCtnr(string containerId, string artifactType, string idOnly, string fromResultN, string toResultN, string searchTerm, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SearchForArtifactsInCtnrAsync(string containerId, string artifactType, string idOnly, string fromResultN, string toResultN, string searchTerm, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        ArtifactList SearchForArtifactsInCtnrOld(string containerId, string searchTerm, string artifactType, string idOnly, string fromResultN, string toResultN, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SearchForArtifactsInCtnrOldAsync(string containerId, string searchTerm, string artifactType, string idOnly, string fromResultN, string toResultN, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        ArtifactList SearchForArtifactsInCtnrWithBooleanSupport(string containerId, string artifactType, string idOnly, string fromResultN, string toResultN, string searchTerm, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SearchForArtifactsInCtnrWithBooleanSupportAsync(string containerId, string artifactType, string idOnly, string fromResultN, string toResultN, string searchTerm, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        ArtifactList SearchForArtifactsOld(string searchTerm, string artifactType, string idOnly, string fromResultN, string toResultN, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SearchForArtifactsOldAsync(string searchTerm, string artifactType, string idOnly, string fromResultN, string toResultN, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        ArtifactList SearchForArtifactsWithBooleanSupport(string artifactType, string idOnly, string fromResultN, string toResultN, string searchTerm, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SearchForArtifactsWithBooleanSupportAsync(string artifactType, string idOnly, string fromResultN, string toResultN, string searchTerm, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Same paging strings as GetContexts, with searchTerm at the end. SearchForContextsOld
        /// moves searchTerm to the front.
        /// </summary>
        ContextList SearchForContexts(string contextType, string fromResultN, string toResultN, string searchTerm, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SearchForContextsAsync(string contextType, string fromResultN, string toResultN, string searchTerm, Action<ContextList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Adds an includeArchived string after searchTerm. The Old form has no such parameter and
        /// begins with searchTerm.
        /// </summary>
        TreeNodeList SearchForContextsAsTreeNodes(string contextType, string fromResultN, string toResultN, string searchTerm, string includeArchived, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SearchForContextsAsTreeNodesAsync(string contextType, string fromResultN, string toResultN, string searchTerm, string includeArchived, Action<TreeNodeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        TreeNodeList SearchForContextsAsTreeNodesOld(string searchTerm, string contextType, string fromResultN, string toResultN, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SearchForContextsAsTreeNodesOldAsync(string searchTerm, string contextType, string fromResultN, string toResultN, Action<TreeNodeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes contextType, fromResultN, toResultN, subGroupingType and subInfo. The Old form
        /// moves subInfo from last to first and keeps the other four in order.
        /// </summary>
        TreeNodeList SearchForContextsAsTreeNodesViaSubInfo(string contextType, string fromResultN, string toResultN, string subGroupingType, string subInfo, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SearchForContextsAsTreeNodesViaSubInfoAsync(string contextType, string fromResultN, string toResultN, string subGroupingType, string subInfo, Action<TreeNodeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        TreeNodeList SearchForContextsAsTreeNodesViaSubInfoOld(string subInfo, string contextType, string fromResultN, string toResultN, string subGroupingType, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SearchForContextsAsTreeNodesViaSubInfoOldAsync(string subInfo, string contextType, string fromResultN, string toResultN, string subGroupingType, Action<TreeNodeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        ContextList SearchForContextsOld(string searchTerm, string contextType, string fromResultN, string toResultN, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SearchForContextsOldAsync(string searchTerm, string contextType, string fromResultN, string toResultN, Action<ContextList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// SearchForEmailAddresses and its Old form share one signature. Both return the
        /// EmailAddressList taken by GetContainerArtifactsEmailAddressFilter.
        /// </summary>
        EmailAddressList SearchForEmailAddresses(string searchTerm, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SearchForEmailAddressesAsync(string searchTerm, Action<EmailAddressList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        EmailAddressList SearchForEmailAddressesOld(string searchTerm, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SearchForEmailAddressesOldAsync(string searchTerm, Action<EmailAddressList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns an EmailDomainList, and the Old form has the same signature.
        /// </summary>
        EmailDomainList SearchForEmailDomains(string searchTerm, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SearchForEmailDomainsAsync(string searchTerm, Action<EmailDomainList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        EmailDomainList SearchForEmailDomainsOld(string searchTerm, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SearchForEmailDomainsOldAsync(string searchTerm, Action<EmailDomainList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns a GroupList, the type GetGroups and GetUserGroups also return. The Old form has
        /// the same signature.
        /// </summary>
        GroupList SearchForGroups(string searchTerm, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SearchForGroupsAsync(string searchTerm, Action<GroupList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        GroupList SearchForGroupsOld(string searchTerm, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SearchForGroupsOldAsync(string searchTerm, Action<GroupList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Order is subGroupType, fromResultN, toResultN, searchTerm. The Old form starts with
        /// searchTerm and shifts the rest right by one.
        /// </summary>
        TreeNodeList SearchForSubGroupsAsTreeNodes(string subGroupType, string fromResultN, string toResultN, string searchTerm, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SearchForSubGroupsAsTreeNodesAsync(string subGroupType, string fromResultN, string toResultN, string searchTerm, Action<TreeNodeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        TreeNodeList SearchForSubGroupsAsTreeNodesOld(string searchTerm, string subGroupType, string fromResultN, string toResultN, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SearchForSubGroupsAsTreeNodesOldAsync(string searchTerm, string subGroupType, string fromResultN, string toResultN, Action<TreeNodeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// SearchForUsers and SearchForUsersOld have the same signature, and both return a
        /// UserList.
        /// </summary>
        UserList SearchForUsers(string searchTerm, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SearchForUsersAsync(string searchTerm, Action<UserList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        UserList SearchForUsersOld(string searchTerm, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SearchForUsersOldAsync(string searchTerm, Action<UserList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Sends artifact content as a System.IO.Stream together with a contentHash string. The
        /// stream type is fully qualified because System.IO is not imported.
        /// SetArtifactBinaryContentForIndexing takes a stream without a hash.
        /// </summary>
        void SetArtifactBinaryContent(string artifactId, string contentHash, System.IO.Stream uploadStream, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SetArtifactBinaryContentAsync(string artifactId, string contentHash, System.IO.Stream uploadStream, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes the same LorviniaObjectList type as DeleteContainerOwners, which is also the type
        /// GetContainerOwners returns.
        /// </summary>
        void SetContainerOwners(string containerId, LorviniaObjectList owners, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SetContainerOwnersAsync(string containerId, LorviniaObjectList owners, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes targetId and the password value, both strings, in that order.
        /// </summary>
        void SetCredentials(string targetId, string base64password, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SetCredentialsAsync(string targetId, string base64password, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns an ExtendedAttribute for the single form. SetExtendedAttributes takes and
        /// returns an ExtendedAttributeList for the same id.
        /// </summary>
        ExtendedAttribute SetExtendedAttribute(string id, ExtendedAttribute extendedAttribute, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SetExtendedAttributeAsync(string id, ExtendedAttribute extendedAttribute, Action<ExtendedAttribute> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        ExtendedAttributeList SetExtendedAttributes(string id, ExtendedAttributeList extendedAttributes, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SetExtendedAttributesAsync(string id, ExtendedAttributeList extendedAttributes, Action<ExtendedAttributeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// System attributes are set as whole objects with no id argument. The list form takes and
        /// returns a SystemAttributeList.
        /// </summary>
        SystemAttribute SetSystemAttribute(SystemAttribute systemAttribute, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SetSystemAttributeAsync(SystemAttribute systemAttribute, Action<SystemAttribute> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        SystemAttributeList SetSystemAttributes(SystemAttributeList systemAttributes, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SetSystemAttributesAsync(SystemAttributeList systemAttributes, Action<SystemAttributeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes artifactId, then the optionalDateCheck and saveWithForceUnlock strings it shares
        /// with UpdateManagedDocArtifact, then an AttachedDoc. Returns a ManagedDocArtifact.
        /// </summary>
        ManagedDocArtifact SupersedeWorkingCopyWithAttachedDoc(string artifactId, string optionalDateCheck, string saveWithForceUnlock, AttachedDoc attachedDoc, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SupersedeWorkingCopyWithAttachedDocAsync(string artifactId, string optionalDateCheck, string saveWithForceUnlock, AttachedDoc attachedDoc, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void UnhidePrincipal(string principalUserId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall UnhidePrincipalAsync(string principalUserId, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void UpdateComments(CommentList comments, ImpersonationSettings impersonationSettings = null);
        RestMethodCall UpdateCommentsAsync(CommentList comments, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes and returns a Context and, unlike CreateContext, takes no dmsIdentifier.
        /// </summary>
        Context UpdateContext(Context context, ImpersonationSettings impersonationSettings = null);
        RestMethodCall UpdateContextAsync(Context context, Action<Context> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        ContextFolder UpdateContextFolder(ContextFolder contextfolder, ImpersonationSettings impersonationSettings = null, string source = null);
        RestMethodCall UpdateContextFolderAsync(ContextFolder contextfolder, Action<ContextFolder> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null, string source = null);
        Group UpdateGroup(Group group, ImpersonationSettings impersonationSettings = null);
        RestMethodCall UpdateGroupAsync(Group group, Action<Group> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// optionalDateCheck and saveWithForceUnlock come before the document, and both are
        /// strings. The New form adds requestSource after the document, as
        /// CreateManagedDocArtifactNew does.
        /// </summary>
        ManagedDocArtifact UpdateManagedDocArtifact(string optionalDateCheck, string saveWithForceUnlock, ManagedDocArtifact managedDocArtifact, ImpersonationSettings impersonationSettings = null);
        RestMethodCall UpdateManagedDocArtifactAsync(string optionalDateCheck, string saveWithForceUnlock, ManagedDocArtifact managedDocArtifact, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// The callback form is named UpdateManagedDocArtifactAsyncNew, with Async before New, so
        /// searching for the usual Async suffix will not find it.
        /// </summary>
        ManagedDocArtifact UpdateManagedDocArtifactNew(string optionalDateCheck, string saveWithForceUnlock, ManagedDocArtifact managedDocArtifact, string requestSource, ImpersonationSettings impersonationSettings = null);
        RestMethodCall UpdateManagedDocArtifactAsyncNew(string optionalDateCheck, string saveWithForceUnlock, ManagedDocArtifact managedDocArtifact, string requestSource, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        StorageTier UpdateStorageTier(StorageTier storageTier, ImpersonationSettings impersonationSettings = null);
        RestMethodCall UpdateStorageTierAsync(StorageTier storageTier, Action<StorageTier> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        User UpdateUser(User user, ImpersonationSettings impersonationSettings = null);
        RestMethodCall UpdateUserAsync(User user, Action<User> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Most DMS mapping calls take a DMSMappingDTO. The void ones return nothing, the lookups
        /// return a DMSMappingDTO, the deletes return a string, and the parameterless bulk reads
        /// return a DMSMappingDTOList.
        /// </summary>
        void DMSArtifactMapping(DMSMappingDTO dmsObject, ImpersonationSettings impersonationSettings = null);
        RestMethodCall DMSArtifactMappingAsync(DMSMappingDTO dmsObject, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void DMSContainerMapping(DMSMappingDTO dmsObject, ImpersonationSettings impersonationSettings = null);
        RestMethodCall DMSContainerMappingAsync(DMSMappingDTO dmsObject, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// This call, its ByDMSID and New forms and
        /// GetDMSArtifactMappingUsingArtifactIdAndFullFolder all take and return a DMSMappingDTO,
        /// so only the method name distinguishes them at compile time.
        /// </summary>
        DMSMappingDTO GetDMSArtifactMapping(DMSMappingDTO dmsObject, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetDMSArtifactMappingAsync(DMSMappingDTO dmsObject, Action<DMSMappingDTO> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        DMSMappingDTO GetDMSArtifactMappingByDMSID(DMSMappingDTO dmsObject, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetDMSArtifactMappingByDMSIDAsync(DMSMappingDTO dmsObject, Action<DMSMappingDTO> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns a string rather than nothing, the same return type as
        /// DeleteDMSArtifactMappingNew and DeleteDMSContainerMapping.
        /// </summary>
        string DeleteDMSArtifactMapping(DMSMappingDTO dmsObject, ImpersonationSettings impersonationSettings = null);
        RestMethodCall DeleteDMSArtifactMappingAsync(DMSMappingDTO dmsObject, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        DMSMappingDTO GetDMSContainerMappingByDMSID(DMSMappingDTO dmsObject, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetDMSContainerMappingByDMSIDAsync(DMSMappingDTO dmsObject, Action<DMSMappingDTO> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes no DTO and returns a DMSMappingDTOList, as GetDMSIdsFromTemp and
        /// GetDMSBlankRecords do.
        /// </summary>
        DMSMappingDTOList GetDMSContainerMapping(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetDMSContainerMappingAsync(Action<DMSMappingDTOList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes no input besides impersonation and returns a pstMigration object. The type name is
        /// lower-case as declared.
        /// </summary>
        pstMigration GetIdsForAttachedDocFix(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetIdsForAttachedDocFixAsync(Action<pstMigration> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// The only member pair using List&lt;AttachedDoc&gt;, which is why
        /// System.Collections.Generic is imported. The callback form has the same name with no
        /// Async suffix, so the two are overloads. UpdateAttachedDocs(id, docs) and
        /// UpdateAttachedDocs(id, docs, null) both bind to this blocking form, which needs no
        /// default arguments filled in, while a success callback selects the other.
        /// </summary>
        string UpdateAttachedDocs(string artifactId, List<AttachedDoc> attachedDocList, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Callback overload, selected by a lambda such as s =&gt; ... in the third position. Its
        /// success callback receives the same string the blocking form returns.
        /// </summary>
        RestMethodCall UpdateAttachedDocs(string artifactId, List<AttachedDoc> attachedDocList, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        DMSMappingDTO GetDMSArtifactMappingNew(DMSMappingDTO dmsObject, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetDMSArtifactMappingNewAsync(DMSMappingDTO dmsObject, Action<DMSMappingDTO> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        string DeleteDMSArtifactMappingNew(DMSMappingDTO dmsObject, ImpersonationSettings impersonationSettings = null);
        RestMethodCall DeleteDMSArtifactMappingNewAsync(DMSMappingDTO dmsObject, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes a failure-log object rather than a DMSMappingDTO, though its parameter is named
        /// dmsObject like the mapping calls, and returns nothing.
        /// </summary>
        void AddDMSArtifactFailureLog(RabbitMQMessageFailureLog dmsObject, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AddDMSArtifactFailureLogAsync(RabbitMQMessageFailureLog dmsObject, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// The callback form shares this name with no Async suffix. GetFailedEmailArtifactList()
        /// and GetFailedEmailArtifactList(null) both bind to this blocking form, and a lambda
        /// argument selects the callback form. GetFailedFolderArtifactList follows the same
        /// pattern.
        /// </summary>
        void GetFailedEmailArtifactList(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetFailedEmailArtifactList(Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        DMSMappingDTOList GetDMSIdsFromTemp(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetDMSIdsFromTempAsync(Action<DMSMappingDTOList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes a MisplacedArtifactsList and returns one of the same type.
        /// GetKMServerDeletedArtifacts returns that type with no input.
        /// </summary>
        MisplacedArtifactsList GetMisplacedArtifactsList(MisplacedArtifactsList misplacedArtifactsList, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetMisplacedArtifactsListAsync(MisplacedArtifactsList misplacedArtifactsList, Action<MisplacedArtifactsList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        DMSMappingDTO GetDMSArtifactMappingUsingArtifactIdAndFullFolder(DMSMappingDTO dmsObject, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetDMSArtifactMappingUsingArtifactIdAndFullFolderAsync(DMSMappingDTO dmsObject, Action<DMSMappingDTO> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void AddDMSArtifactMappingWithFullPath(DMSMappingDTO dmsObject, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AddDMSArtifactMappingWithFullPathAsync(DMSMappingDTO dmsObject, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        DMSMappingDTOList GetDMSBlankRecords(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetDMSBlankRecordsAsync(Action<DMSMappingDTOList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        MisplacedArtifactsList GetKMServerDeletedArtifacts(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetKMServerDeletedArtifactsAsync(Action<MisplacedArtifactsList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        string DeleteDMSContainerMapping(DMSMappingDTO dmsObject, ImpersonationSettings impersonationSettings = null);
        RestMethodCall DeleteDMSContainerMappingAsync(DMSMappingDTO dmsObject, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void GetFailedFolderArtifactList(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetFailedFolderArtifactList(Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// parentArtifactId sits between sourceContainer and action here. In AuditCopyAs,
        /// AuditSaveAsPrint and AuditSendAs, action follows sourceContainer directly, so arguments
        /// ported between these calls must be reordered. All of these audit calls return nothing.
        /// </summary>
        void AuditReplyReplyAllForwardEmailArtifact(string sourceContainer, string parentArtifactId, string action, EmailArtifact emailArtifact, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AuditReplyReplyAllForwardEmailArtifactAsync(string sourceContainer, string parentArtifactId, string action, EmailArtifact emailArtifact, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void AuditCopyAs(string sourceContainer, string action, ArtifactList artifactList, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AuditCopyAsAsync(string sourceContainer, string action, ArtifactList artifactList, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Same as AuditCopyAs, with an extra type string after the ArtifactList.
        /// </summary>
        void AuditSaveAsPrint(string sourceContainer, string action, ArtifactList artifactList, string type, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AuditSaveAsPrintAsync(string sourceContainer, string action, ArtifactList artifactList, string type, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void AuditSendAs(string sourceContainer, string action, EmailArtifact emailArtifact, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AuditSendAsAsync(string sourceContainer, string action, EmailArtifact emailArtifact, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// AuditMDCopyDetails and AuditMDPrintDetails take the ManagedDocArtifact itself.
        /// AuditMDEmailDetails takes an EmailArtifact plus a documentId string instead.
        /// </summary>
        void AuditMDCopyDetails(ManagedDocArtifact managedDocArtifact, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AuditMDCopyDetailsAsync(ManagedDocArtifact managedDocArtifact, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void AuditMDPrintDetails(ManagedDocArtifact managedDocArtifact, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AuditMDPrintDetailsAsync(ManagedDocArtifact managedDocArtifact, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void AuditMDEmailDetails(EmailArtifact emailArtifact, string documentId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AuditMDEmailDetailsAsync(EmailArtifact emailArtifact, string documentId, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes containerId, exportType and outputFormat, three strings in that order.
        /// </summary>
        void AuditExportContainer(string containerId, string exportType, string outputFormat, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AuditExportContainerAsync(string containerId, string exportType, string outputFormat, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns a plain string for a contextFolderId.
        /// </summary>
        string GetOpportunityIdFromContextFolderId(string contextFolderId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetOpportunityIdFromContextFolderIdAsync(string contextFolderId, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Lead and opportunity creation each take one object and return nothing. The status and
        /// stage reads return the same response-list type, and GetOrgCurrency returns a plain
        /// string.
        /// </summary>
        void CreateLead(SalesforceLead lead, ImpersonationSettings impersonationSettings = null);
        RestMethodCall CreateLeadAsync(SalesforceLead lead, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void CreateOpportunity(SalesforceOpportunity opportunity, ImpersonationSettings impersonationSettings = null);
        RestMethodCall CreateOpportunityAsync(SalesforceOpportunity opportunity, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        SalesForceAccounts GetSalesForceAccountNames(SalesforceAccountDetails accountDetails, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetSalesForceAccountNamesAsync(SalesforceAccountDetails accountDetails, Action<SalesForceAccounts> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        SalesforceResponseList GetLeadStatuses(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetLeadStatusesAsync(Action<SalesforceResponseList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        SalesforceResponseList GetOpportunityStages(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetOpportunityStagesAsync(Action<SalesforceResponseList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        string GetOrgCurrency(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetOrgCurrencyAsync(Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns an EmailArtifactList for a containerId. GetManagedDocArtifactsFromContainer is
        /// the managed-document counterpart. Neither has the filters and paging strings of
        /// GetContainerArtifacts.
        /// </summary>
        EmailArtifactList GetEmailArtifactsFromContainer(string containerId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetEmailArtifactsFromContainerAsync(string containerId, Action<EmailArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        ManagedDocArtifactList GetManagedDocArtifactsFromContainer(string containerId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetManagedDocArtifactsFromContainerAsync(string containerId, Action<ManagedDocArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Stream-only variant with no contentHash, otherwise shaped like SetArtifactBinaryContent.
        /// </summary>
        void SetArtifactBinaryContentForIndexing(string artifactId, System.IO.Stream uploadStream, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SetArtifactBinaryContentForIndexingAsync(string artifactId, System.IO.Stream uploadStream, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// The parameter is named categories, but its type is a single EmailCategory.
        /// </summary>
        void UpdateCategories(EmailCategory categories, ImpersonationSettings impersonationSettings = null);
        RestMethodCall UpdateCategoriesAsync(EmailCategory categories, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes a whole Container object rather than a containerId, as GetContainerChangeSet does.
        /// </summary>
        void SetContainerChangeSetIntoRedis(Container container, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SetContainerChangeSetIntoRedisAsync(Container container, Action<ContainerChangeSet> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes and returns a DMSMappingDTO, the same shape as GetDMSContainerMappingByDMSID. The
        /// two differ only by name, so the DTO's contents must suit whichever one is called.
        /// </summary>
        DMSMappingDTO GetDMSContainerMappingByKMID(DMSMappingDTO dmsObject, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetDMSContainerMappingByKMIDAsync(DMSMappingDTO dmsObject, Action<DMSMappingDTO> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
    }
}
