/*
 * Declares the administrative operations of a context store REST client: adding, updating,
 * deleting, listing and searching type definitions, plus context templates, lifecycles, log
 * messages and lock release requests. Each operation comes as a pair. The blocking method returns
 * the server's result. Its Async twin returns a RestMethodCall and hands the result to a required
 * success callback, or a RestException to an optional error callback. Every method ends with an
 * optional ImpersonationSettings that defaults to null, so leaving it out passes null to the
 * implementation.
 */
using System;
using Garnero.Services.Rest;

namespace Garnero.Services.ContextStore
{
    /// <summary>
    /// Extends IRestService, so an implementation must also satisfy that base contract; this
    /// interface adds no properties, only request operations in blocking and Async pairs.
    /// </summary>
    public interface ISystemService : IRestService
    {
		// ReSharper disable once InconsistentNaming
		
		ArtifactType AddArtifactType(ArtifactType artifactType, ImpersonationSettings impersonationSettings = null);
		/// <summary>
		/// The Async form replaces the return value with two callbacks. successCallback receives
		/// the same ArtifactType that the blocking AddArtifactType would return, and errorCallback
		/// receives a RestException and may be left null. The caller gets back a RestMethodCall
		/// rather than the entity, so code moving from one form to the other must move its result
		/// handling into the callback.
		/// </summary>
		RestMethodCall AddArtifactTypeAsync(ArtifactType artifactType, Action<ArtifactType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		
		AuditType AddAuditType(AuditType auditType, ImpersonationSettings impersonationSettings = null);
		/// <summary>
		/// AuditType is one of eight types with Add, Update and Delete here; the others are
		/// Category, DocumentType, FileType, Language, ManagedDocGrouping, Office and Status.
		/// Unlike most of those, it can also be read back as a list with GetAuditTypes.
		/// </summary>
		RestMethodCall AddAuditTypeAsync(AuditType auditType, Action<AuditType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		
		BondType AddBondType(BondType bondType, ImpersonationSettings impersonationSettings = null);
		/// <summary>
		/// BondType can only be added or deleted through this interface; there is no UpdateBondType
		/// and no method that reads bond types back.
		/// </summary>
		RestMethodCall AddBondTypeAsync(BondType bondType, Action<BondType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		
		Category AddCategory(Category category, ImpersonationSettings impersonationSettings = null);
		/// <summary>
		/// Category has Add, Update and Delete but no read method here, so the Category returned by
		/// AddCategory, or passed to its success callback, is the only copy this interface gives
		/// back.
		/// </summary>
		RestMethodCall AddCategoryAsync(Category category, Action<Category> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		
		ContainerType AddContainerType(ContainerType containerType, ImpersonationSettings impersonationSettings = null);
		/// <summary>
		/// Like BondType and SubGroupingType, ContainerType has only Add and Delete here, with no
		/// update and no read.
		/// </summary>
		RestMethodCall AddContainerTypeAsync(ContainerType containerType, Action<ContainerType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		
		ContextType AddContextType(ContextType contextType, ImpersonationSettings impersonationSettings = null);
		/// <summary>
		/// Context types are added and deleted here, listed with GetContextTypes and filtered with
		/// SearchForContextTypes, but never updated. The contextType filters taken by
		/// GetContextTemplates and SearchForContextTemplates are plain strings, not ContextType
		/// objects.
		/// </summary>
		RestMethodCall AddContextTypeAsync(ContextType contextType, Action<ContextType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		
		DocumentType AddDocumentType(DocumentType documentType, ImpersonationSettings impersonationSettings = null);
		/// <summary>
		/// DocumentType has Add, Update and Delete but no read, and each of these takes and returns
		/// a whole DocumentType rather than an id.
		/// </summary>
		RestMethodCall AddDocumentTypeAsync(DocumentType documentType, Action<DocumentType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		
		FileType AddFileType(FileType fileType, ImpersonationSettings impersonationSettings = null);
		/// <summary>
		/// FileType has the same Add, Update and Delete set as DocumentType, again with no method
		/// that reads file types back.
		/// </summary>
		RestMethodCall AddFileTypeAsync(FileType fileType, Action<FileType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		
		Language AddLanguage(Language language, ImpersonationSettings impersonationSettings = null);
		/// <summary>
		/// Language follows the same pattern, with the full entity as input and output and no read
		/// method.
		/// </summary>
		RestMethodCall AddLanguageAsync(Language language, Action<Language> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		
		LifecycleType AddLifecycleType(LifecycleType lifecycleType, ImpersonationSettings impersonationSettings = null);
		/// <summary>
		/// LifecycleType is separate from Lifecycle. Lifecycle types are added, deleted and listed
		/// with GetLifecycleTypes but not updated. Lifecycles are made with CreateLifecycle, read
		/// one at a time or as a list, and updated, but this interface has no method that deletes
		/// them.
		/// </summary>
		RestMethodCall AddLifecycleTypeAsync(LifecycleType lifecycleType, Action<LifecycleType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		
		ManagedDocGrouping AddManagedDocGrouping(ManagedDocGrouping managedDocGrouping, ImpersonationSettings impersonationSettings = null);
		/// <summary>
		/// The lock release request methods take string ids, but every grouping method takes and
		/// returns a whole ManagedDocGrouping.
		/// </summary>
		RestMethodCall AddManagedDocGroupingAsync(ManagedDocGrouping managedDocGrouping, Action<ManagedDocGrouping> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		
		Office AddOffice(Office office, ImpersonationSettings impersonationSettings = null);
		/// <summary>
		/// Office has Add, Update and Delete and no read method, the same as Status.
		/// </summary>
		RestMethodCall AddOfficeAsync(Office office, Action<Office> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		
		Status AddStatus(Status status, ImpersonationSettings impersonationSettings = null);
		RestMethodCall AddStatusAsync(Status status, Action<Status> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		
		StorageTierType AddStorageTierType(StorageTierType storageTierType, ImpersonationSettings impersonationSettings = null);
		/// <summary>
		/// StorageTierType can be added, deleted and listed with GetStorageTierTypes, but it has no
		/// update method.
		/// </summary>
		RestMethodCall AddStorageTierTypeAsync(StorageTierType storageTierType, Action<StorageTierType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		
		SubGroupingType AddSubGroupingType(SubGroupingType subGroupingType, ImpersonationSettings impersonationSettings = null);
		RestMethodCall AddSubGroupingTypeAsync(SubGroupingType subGroupingType, Action<SubGroupingType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		// ReSharper disable once TooManyArguments
		Context ApplyContextTemplate(string contextTemplateContainerId, string contextContainerId, ImpersonationSettings impersonationSettings = null);
		// ReSharper disable once TooManyArguments
		RestMethodCall ApplyContextTemplateAsync(string contextTemplateContainerId, string contextContainerId, Action<Context> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		
		ContextTemplate CreateContextTemplate(ContextTemplate contextTemplate, ImpersonationSettings impersonationSettings = null);
		/// <summary>
		/// Context templates use Create rather than Add, and the created template comes back
		/// through successCallback. GetContextTemplate later fetches a template by its container
		/// id. ApplyContextTemplate takes the template's container id and a context container id
		/// and returns a Context.
		/// </summary>
		RestMethodCall CreateContextTemplateAsync(ContextTemplate contextTemplate, Action<ContextTemplate> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		
		DBLogMessage CreateDbLogMessage(DBLogMessage dbLogMessage, ImpersonationSettings impersonationSettings = null);
		/// <summary>
		/// Creates one DBLogMessage and returns it. Reading and purging go through GetDbLogMessages
		/// and PurgeDbLogMessages, which filter by strings instead of taking message objects.
		/// </summary>
		RestMethodCall CreateDbLogMessageAsync(DBLogMessage dbLogMessage, Action<DBLogMessage> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		
		Lifecycle CreateLifecycle(Lifecycle lifecycle, ImpersonationSettings impersonationSettings = null);
		RestMethodCall CreateLifecycleAsync(Lifecycle lifecycle, Action<Lifecycle> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		/// <summary>
		/// Each Delete method for an entity type takes the whole object rather than an id and
		/// returns the same type. DeleteManagedDocLockReleaseRequest is the only exception: it
		/// takes a string requestId and returns void, and its Async twin takes a parameterless
		/// Action as the success callback because there is no result to pass.
		/// </summary>
		ArtifactType DeleteArtifactType(ArtifactType artifactType, ImpersonationSettings impersonationSettings = null);
		/// <summary>
		/// As with Add, the Async delete passes the returned ArtifactType to successCallback
		/// instead of returning it.
		/// </summary>
		RestMethodCall DeleteArtifactTypeAsync(ArtifactType artifactType, Action<ArtifactType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		AuditType DeleteAuditType(AuditType auditType, ImpersonationSettings impersonationSettings = null);
		RestMethodCall DeleteAuditTypeAsync(AuditType auditType, Action<AuditType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		BondType DeleteBondType(BondType bondType, ImpersonationSettings impersonationSettings = null);
		RestMethodCall DeleteBondTypeAsync(BondType bondType, Action<BondType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		Category DeleteCategory(Category category, ImpersonationSettings impersonationSettings = null);
		RestMethodCall DeleteCategoryAsync(Category category, Action<Category> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		ContainerType DeleteContainerType(ContainerType containerType, ImpersonationSettings impersonationSettings = null);
		RestMethodCall DeleteContainerTypeAsync(ContainerType containerType, Action<ContainerType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		ContextType DeleteContextType(ContextType contextType, ImpersonationSettings impersonationSettings = null);
		RestMethodCall DeleteContextTypeAsync(ContextType contextType, Action<ContextType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		DocumentType DeleteDocumentType(DocumentType documentType, ImpersonationSettings impersonationSettings = null);
		RestMethodCall DeleteDocumentTypeAsync(DocumentType documentType, Action<DocumentType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		FileType DeleteFileType(FileType fileType, ImpersonationSettings impersonationSettings = null);
		RestMethodCall DeleteFileTypeAsync(FileType fileType, Action<FileType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		Language DeleteLanguage(Language language, ImpersonationSettings impersonationSettings = null);
		RestMethodCall DeleteLanguageAsync(Language language, Action<Language> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		LifecycleType DeleteLifecycleType(LifecycleType lifecycleType, ImpersonationSettings impersonationSettings = null);
		RestMethodCall DeleteLifecycleTypeAsync(LifecycleType lifecycleType, Action<LifecycleType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		ManagedDocGrouping DeleteManagedDocGrouping(ManagedDocGrouping managedDocGrouping, ImpersonationSettings impersonationSettings = null);
		RestMethodCall DeleteManagedDocGroupingAsync(ManagedDocGrouping managedDocGrouping, Action<ManagedDocGrouping> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		void DeleteManagedDocLockReleaseRequest(string requestId, ImpersonationSettings impersonationSettings = null);
		// ReSharper disable once InconsistentNaming
		RestMethodCall DeleteManagedDocLockReleaseRequestAsync(string requestId, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		Office DeleteOffice(Office office, ImpersonationSettings impersonationSettings = null);
		RestMethodCall DeleteOfficeAsync(Office office, Action<Office> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		Status DeleteStatus(Status status, ImpersonationSettings impersonationSettings = null);
		RestMethodCall DeleteStatusAsync(Status status, Action<Status> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		StorageTierType DeleteStorageTierType(StorageTierType storageTierType, ImpersonationSettings impersonationSettings = null);
		RestMethodCall DeleteStorageTierTypeAsync(StorageTierType storageTierType, Action<StorageTierType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		SubGroupingType DeleteSubGroupingType(SubGroupingType subGroupingType, ImpersonationSettings impersonationSettings = null);
		RestMethodCall DeleteSubGroupingTypeAsync(SubGroupingType subGroupingType, Action<SubGroupingType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		ManagedDocLockReleaseRequestList GetAllLockReleaseRequestsOnManagedDoc(string managedDocId, ImpersonationSettings impersonationSettings = null);
		// ReSharper disable once InconsistentNaming
		RestMethodCall GetAllLockReleaseRequestsOnManagedDocAsync(string managedDocId, Action<ManagedDocLockReleaseRequestList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		/// <summary>
		/// List reads like this take no filter, only the optional impersonation settings, and
		/// return a dedicated list type such as ArtifactTypeList rather than a general collection.
		/// </summary>
		ArtifactTypeList GetArtifactTypes(ImpersonationSettings impersonationSettings = null);
		/// <summary>
		/// With no filter parameters, successCallback is the first and only required argument of
		/// this Async form.
		/// </summary>
		RestMethodCall GetArtifactTypesAsync(Action<ArtifactTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		
		AuditTypeList GetAuditTypes(ImpersonationSettings impersonationSettings = null);
		RestMethodCall GetAuditTypesAsync(Action<AuditTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		/// <summary>
		/// Composite object types can only be listed here and changed with
		/// UpdateCompositeObjectType; no method adds or deletes them.
		/// </summary>
		CompositeObjectTypeList GetCompositeObjectTypes(ImpersonationSettings impersonationSettings = null);
		RestMethodCall GetCompositeObjectTypesAsync(Action<CompositeObjectTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		/// <summary>
		/// Looks a template up by the id of its container, which is the same kind of id that
		/// ApplyContextTemplate takes as contextTemplateContainerId.
		/// </summary>
		ContextTemplate GetContextTemplate(string containerId, ImpersonationSettings impersonationSettings = null);
		RestMethodCall GetContextTemplateAsync(string containerId, Action<ContextTemplate> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		
		ContextTemplateList GetContextTemplates(string contextType, ImpersonationSettings impersonationSettings = null);
		/// <summary>
		/// contextType is a plain string here. SearchForContextTemplates takes the same filter and
		/// adds a searchTerm before it.
		/// </summary>
		RestMethodCall GetContextTemplatesAsync(string contextType, Action<ContextTemplateList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		ContextTypeList GetContextTypes(ImpersonationSettings impersonationSettings = null);
		RestMethodCall GetContextTypesAsync(Action<ContextTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		/// <summary>
		/// All six filters are strings, including both dates and both result bounds, so the
		/// interface sets no date format and no numeric type; any parsing or range checking lies
		/// outside this contract. PurgeDbLogMessages takes the first four filters in the same
		/// order, without the result bounds, and also returns a DBLogMessageList.
		/// </summary>
		DBLogMessageList GetDbLogMessages(string logLevel, string logComponent, string dateFrom, string dateTo, string fromResultN, string toResultN, ImpersonationSettings impersonationSettings = null);
		/// <summary>
		/// In the Async form the six filters come first, in the same order, and are followed by the
		/// callbacks and the impersonation settings. They are all strings, so passing two of them
		/// in the wrong order still compiles.
		/// </summary>
		RestMethodCall GetDbLogMessagesAsync(string logLevel, string logComponent, string dateFrom, string dateTo, string fromResultN, string toResultN, Action<DBLogMessageList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		/// <summary>
		/// Fetches one lifecycle by its string id, while GetLifecycles returns all lifecycles with
		/// no filter.
		/// </summary>
		Lifecycle GetLifecycle(string lifecycleId, ImpersonationSettings impersonationSettings = null);
		RestMethodCall GetLifecycleAsync(string lifecycleId, Action<Lifecycle> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		LifecycleTypeList GetLifecycleTypes(ImpersonationSettings impersonationSettings = null);
		RestMethodCall GetLifecycleTypesAsync(Action<LifecycleTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		LifecycleList GetLifecycles(ImpersonationSettings impersonationSettings = null);
		RestMethodCall GetLifecyclesAsync(Action<LifecycleList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		ManagedDocLockReleaseRequest GetManagedDocLockReleaseRequest(string requestId, ImpersonationSettings impersonationSettings = null); 
		// ReSharper disable once InconsistentNaming
		RestMethodCall GetManagedDocLockReleaseRequestAsync(string requestId, Action<ManagedDocLockReleaseRequest> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		StorageTierTypeList GetStorageTierTypes(ImpersonationSettings impersonationSettings = null);
		RestMethodCall GetStorageTierTypesAsync(Action<StorageTierTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		DBLogMessageList PurgeDbLogMessages(string logLevel, string logComponent, string dateFrom, string dateTo, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		RestMethodCall PurgeDbLogMessagesAsync(string logLevel, string logComponent, string dateFrom, string dateTo, Action<DBLogMessageList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		ContextTemplateList SearchForContextTemplates(string searchTerm, string contextType, ImpersonationSettings impersonationSettings = null);
		// ReSharper disable once InconsistentNaming
		RestMethodCall SearchForContextTemplatesAsync(string searchTerm, string contextType, Action<ContextTemplateList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		ContextTypeList SearchForContextTypes(string searchTerm, ImpersonationSettings impersonationSettings = null);
		// ReSharper disable once InconsistentNaming
		RestMethodCall SearchForContextTypesAsync(string searchTerm, Action<ContextTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		// ReSharper disable once InconsistentNaming
		AuditType UpdateAuditType(AuditType auditType, ImpersonationSettings impersonationSettings = null);
		// ReSharper disable once InconsistentNaming
		RestMethodCall UpdateAuditTypeAsync(AuditType auditType, Action<AuditType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		/// <summary>
		/// Like Add and Delete, each Update method takes and returns the full entity, and its Async
		/// twin passes the updated object to successCallback.
		/// </summary>
		Category UpdateCategory(Category category, ImpersonationSettings impersonationSettings = null);
		RestMethodCall UpdateCategoryAsync(Category category, Action<Category> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		CompositeObjectType UpdateCompositeObjectType(CompositeObjectType compositeObjectType, ImpersonationSettings impersonationSettings = null);
		RestMethodCall UpdateCompositeObjectTypeAsync(CompositeObjectType compositeObjectType, Action<CompositeObjectType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		/// <summary>
		/// Context templates can be created, read, searched, updated and applied here, but no
		/// method deletes them.
		/// </summary>
		ContextTemplate UpdateContextTemplate(ContextTemplate contextTemplate, ImpersonationSettings impersonationSettings = null);
		RestMethodCall UpdateContextTemplateAsync(ContextTemplate contextTemplate, Action<ContextTemplate> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		DocumentType UpdateDocumentType(DocumentType documentType, ImpersonationSettings impersonationSettings = null);
		RestMethodCall UpdateDocumentTypeAsync(DocumentType documentType, Action<DocumentType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		FileType UpdateFileType(FileType fileType, ImpersonationSettings impersonationSettings = null);
		RestMethodCall UpdateFileTypeAsync(FileType fileType, Action<FileType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		Language UpdateLanguage(Language language, ImpersonationSettings impersonationSettings = null);
		RestMethodCall UpdateLanguageAsync(Language language, Action<Language> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		Lifecycle UpdateLifecycle(Lifecycle lifecycle, ImpersonationSettings impersonationSettings = null);
		RestMethodCall UpdateLifecycleAsync(Lifecycle lifecycle, Action<Lifecycle> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		ManagedDocGrouping UpdateManagedDocGrouping(ManagedDocGrouping managedDocGrouping, ImpersonationSettings impersonationSettings = null);
		RestMethodCall UpdateManagedDocGroupingAsync(ManagedDocGrouping managedDocGrouping, Action<ManagedDocGrouping> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		Office UpdateOffice(Office office, ImpersonationSettings impersonationSettings = null);
		RestMethodCall UpdateOfficeAsync(Office office, Action<Office> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

		
		Status UpdateStatus(Status status, ImpersonationSettings impersonationSettings = null);
		/// <summary>
		/// The Async update matches its blocking signature, with the Status result moved into
		/// Action&lt;Status&gt; and the errorCallback and impersonation settings left optional.
		/// </summary>
		RestMethodCall UpdateStatusAsync(Status status, Action<Status> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
	}
}
