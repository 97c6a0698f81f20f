using System;

using Garnero.Services.Rest;

namespace Garnero.Services.ContextStore {

/// <summary>
/// Wraps the system administration endpoints under LORVINIARest/system. Each blocking method returns
/// the parsed reply, and each Async twin returns the started call and delivers the reply through
/// callbacks. Both forms share the same verb and path, so change them in pairs.
/// </summary>
internal class SystemService : LorviniaAuthenticatedService, ISystemService {

/** Constructor. */
public SystemService(LorviniaSession session) : base(session) { }

/// <summary>
/// Add an ArtifactType Object.
/// </summary>
/// <param name="artifactType">The ArtifactType to add.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The newly added ArtifactType, with the generated data.</returns>
public ArtifactType AddArtifactType(ArtifactType artifactType, ImpersonationSettings impersonationSettings = null) {
    // The verb and path must match the server route exactly. The add, delete and update routes all
    // take the whole object as the request body.
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/artifacttypes/add");
    var receiver = new XmlReceiver<ArtifactType>();
    var sender = new XmlSender<ArtifactType>(artifactType);
    // This call returns only after the reply has been read into the receiver, so DataObject is
    // filled on the next line.
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    // This is the server's copy with its generated data, not the object that was passed in.
    return receiver.DataObject;
}

/// <summary>
/// Add an ArtifactType Object asynchronously.
/// </summary>
/// <param name="artifactType">The ArtifactType to add.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall AddArtifactTypeAsync(ArtifactType artifactType, Action<ArtifactType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    // The returned call is already running. The success or error callback fires later, so the
    // caller must not expect a result on return.
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/artifacttypes/add");
    // The callbacks go to the receiver, not to the method call. A null errorCallback is the
    // default, so failures then have no handler here.
    var receiver = new XmlReceiver<ArtifactType>(successCallback, errorCallback);
    var sender = new XmlSender<ArtifactType>(artifactType);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Add an AuditType Object.
/// </summary>
/// <param name="auditType">The AuditType to add.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The newly added AuditType, with the generated data.</returns>
public AuditType AddAuditType(AuditType auditType, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/audittypes/add");
    var receiver = new XmlReceiver<AuditType>();
    var sender = new XmlSender<AuditType>(auditType);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Add an AuditType Object asynchronously.
/// </summary>
/// <param name="auditType">The AuditType to add.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall AddAuditTypeAsync(AuditType auditType, Action<AuditType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/audittypes/add");
    var receiver = new XmlReceiver<AuditType>(successCallback, errorCallback);
    var sender = new XmlSender<AuditType>(auditType);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Add a BondType Object.
/// </summary>
/// <param name="bondType">The BondType to add.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The newly added BondType, with the generated data.</returns>
public BondType AddBondType(BondType bondType, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/bondtypes/add");
    var receiver = new XmlReceiver<BondType>();
    var sender = new XmlSender<BondType>(bondType);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Add a BondType Object asynchronously.
/// </summary>
/// <param name="bondType">The BondType to add.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall AddBondTypeAsync(BondType bondType, Action<BondType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/bondtypes/add");
    var receiver = new XmlReceiver<BondType>(successCallback, errorCallback);
    var sender = new XmlSender<BondType>(bondType);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Add an Category Object.
/// </summary>
/// <param name="category">The Category to add.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The newly added Category, with the generated data.</returns>
public Category AddCategory(Category category, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/categories/add");
    var receiver = new XmlReceiver<Category>();
    var sender = new XmlSender<Category>(category);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Add an Category Object asynchronously.
/// </summary>
/// <param name="category">The Category to add.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall AddCategoryAsync(Category category, Action<Category> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/categories/add");
    var receiver = new XmlReceiver<Category>(successCallback, errorCallback);
    var sender = new XmlSender<Category>(category);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Add a ContainerType Object.
/// </summary>
/// <param name="containerType">The ContainerType to add.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The newly added ContainerType, with the generated data.</returns>
public ContainerType AddContainerType(ContainerType containerType, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/containertypes/add");
    var receiver = new XmlReceiver<ContainerType>();
    var sender = new XmlSender<ContainerType>(containerType);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Add a ContainerType Object asynchronously.
/// </summary>
/// <param name="containerType">The ContainerType to add.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall AddContainerTypeAsync(ContainerType containerType, Action<ContainerType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/containertypes/add");
    var receiver = new XmlReceiver<ContainerType>(successCallback, errorCallback);
    var sender = new XmlSender<ContainerType>(containerType);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Add a ContextType Object.
/// </summary>
/// <param name="contextType">The ContextType to add.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The newly added ContextType, with the generated data.</returns>
public ContextType AddContextType(ContextType contextType, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/contexttypes/add");
    var receiver = new XmlReceiver<ContextType>();
    var sender = new XmlSender<ContextType>(contextType);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Add a ContextType Object asynchronously.
/// </summary>
/// <param name="contextType">The ContextType to add.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall AddContextTypeAsync(ContextType contextType, Action<ContextType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/contexttypes/add");
    var receiver = new XmlReceiver<ContextType>(successCallback, errorCallback);
    var sender = new XmlSender<ContextType>(contextType);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Add a DocumentType Object.
/// </summary>
/// <param name="documentType">The DocumentType to add.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The newly added DocumentType, with the generated data.</returns>
public DocumentType AddDocumentType(DocumentType documentType, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/documenttypes/add");
    var receiver = new XmlReceiver<DocumentType>();
    var sender = new XmlSender<DocumentType>(documentType);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Add a DocumentType Object asynchronously.
/// </summary>
/// <param name="documentType">The DocumentType to add.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall AddDocumentTypeAsync(DocumentType documentType, Action<DocumentType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/documenttypes/add");
    var receiver = new XmlReceiver<DocumentType>(successCallback, errorCallback);
    var sender = new XmlSender<DocumentType>(documentType);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Add an FileType Object.
/// </summary>
/// <param name="fileType">The FileType to add.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The newly added FileType, with the generated data.</returns>
public FileType AddFileType(FileType fileType, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/filetypes/add");
    var receiver = new XmlReceiver<FileType>();
    var sender = new XmlSender<FileType>(fileType);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Add an FileType Object asynchronously.
/// </summary>
/// <param name="fileType">The FileType to add.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall AddFileTypeAsync(FileType fileType, Action<FileType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/filetypes/add");
    var receiver = new XmlReceiver<FileType>(successCallback, errorCallback);
    var sender = new XmlSender<FileType>(fileType);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Add an Language Object.
/// </summary>
/// <param name="language">The Language to add.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The newly added Language, with the generated data.</returns>
public Language AddLanguage(Language language, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/languages/add");
    var receiver = new XmlReceiver<Language>();
    var sender = new XmlSender<Language>(language);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Add an Language Object asynchronously.
/// </summary>
/// <param name="language">The Language to add.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall AddLanguageAsync(Language language, Action<Language> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/languages/add");
    var receiver = new XmlReceiver<Language>(successCallback, errorCallback);
    var sender = new XmlSender<Language>(language);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Add a LifecycleType Object.
/// </summary>
/// <param name="lifecycleType">The LifecycleType to add.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The newly added LifecycleType, with the generated data.</returns>
public LifecycleType AddLifecycleType(LifecycleType lifecycleType, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/lifecycletypes/add");
    var receiver = new XmlReceiver<LifecycleType>();
    var sender = new XmlSender<LifecycleType>(lifecycleType);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Add a LifecycleType Object asynchronously.
/// </summary>
/// <param name="lifecycleType">The LifecycleType to add.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall AddLifecycleTypeAsync(LifecycleType lifecycleType, Action<LifecycleType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/lifecycletypes/add");
    var receiver = new XmlReceiver<LifecycleType>(successCallback, errorCallback);
    var sender = new XmlSender<LifecycleType>(lifecycleType);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Add a ManagedDocGrouping Object.
/// </summary>
/// <param name="managedDocGrouping">The ManagedDocGrouping to add.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The newly added ManagedDocGrouping, with the generated data.</returns>
public ManagedDocGrouping AddManagedDocGrouping(ManagedDocGrouping managedDocGrouping, ImpersonationSettings impersonationSettings = null) {
    // This route segment is camel-cased (managedDocGroupings), unlike the all-lowercase segments
    // of the other types. Keep the exact casing.
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/managedDocGroupings/add");
    var receiver = new XmlReceiver<ManagedDocGrouping>();
    var sender = new XmlSender<ManagedDocGrouping>(managedDocGrouping);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Add a ManagedDocGrouping Object asynchronously.
/// </summary>
/// <param name="managedDocGrouping">The ManagedDocGrouping to add.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall AddManagedDocGroupingAsync(ManagedDocGrouping managedDocGrouping, Action<ManagedDocGrouping> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/managedDocGroupings/add");
    var receiver = new XmlReceiver<ManagedDocGrouping>(successCallback, errorCallback);
    var sender = new XmlSender<ManagedDocGrouping>(managedDocGrouping);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Add an Office Object.
/// </summary>
/// <param name="office">The Office to add.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The newly added Office, with the generated data.</returns>
public Office AddOffice(Office office, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/offices/add");
    var receiver = new XmlReceiver<Office>();
    var sender = new XmlSender<Office>(office);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Add an Office Object asynchronously.
/// </summary>
/// <param name="office">The Office to add.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall AddOfficeAsync(Office office, Action<Office> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/offices/add");
    var receiver = new XmlReceiver<Office>(successCallback, errorCallback);
    var sender = new XmlSender<Office>(office);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Add an Status Object.
/// </summary>
/// <param name="status">The Status to add.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The newly added Status, with the generated data.</returns>
public Status AddStatus(Status status, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/statuses/add");
    var receiver = new XmlReceiver<Status>();
    var sender = new XmlSender<Status>(status);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Add an Status Object asynchronously.
/// </summary>
/// <param name="status">The Status to add.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall AddStatusAsync(Status status, Action<Status> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/statuses/add");
    var receiver = new XmlReceiver<Status>(successCallback, errorCallback);
    var sender = new XmlSender<Status>(status);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Add an StorageTierType Object.
/// </summary>
/// <param name="storageTierType">The StorageTierType to add.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The newly added StorageTierType, with the generated data.</returns>
public StorageTierType AddStorageTierType(StorageTierType storageTierType, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/storagetiertypes/add");
    var receiver = new XmlReceiver<StorageTierType>();
    var sender = new XmlSender<StorageTierType>(storageTierType);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Add an StorageTierType Object asynchronously.
/// </summary>
/// <param name="storageTierType">The StorageTierType to add.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall AddStorageTierTypeAsync(StorageTierType storageTierType, Action<StorageTierType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/storagetiertypes/add");
    var receiver = new XmlReceiver<StorageTierType>(successCallback, errorCallback);
    var sender = new XmlSender<StorageTierType>(storageTierType);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Add an SubGroupingType Object.
/// </summary>
/// <param name="subGroupingType">The SubGroupingType to add.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The newly added SubGroupingType, with the generated data.</returns>
public SubGroupingType AddSubGroupingType(SubGroupingType subGroupingType, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/subgroupingtypes/add");
    var receiver = new XmlReceiver<SubGroupingType>();
    var sender = new XmlSender<SubGroupingType>(subGroupingType);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Add an SubGroupingType Object asynchronously.
/// </summary>
/// <param name="subGroupingType">The SubGroupingType to add.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall AddSubGroupingTypeAsync(SubGroupingType subGroupingType, Action<SubGroupingType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/subgroupingtypes/add");
    var receiver = new XmlReceiver<SubGroupingType>(successCallback, errorCallback);
    var sender = new XmlSender<SubGroupingType>(subGroupingType);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Apply the given template context to the given Context
/// </summary>
/// <param name="contextTemplateContainerId">The ID of the ContextTemplate (not the expanded Context).</param>
/// <param name="contextContainerId">The container ID of a Context.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The newly modified Context.</returns>
public Context ApplyContextTemplate(string contextTemplateContainerId, string contextContainerId, ImpersonationSettings impersonationSettings = null) {
    // The order is fixed by the template: {0} takes the template's container ID and {1} takes the
    // target Context's. Swapping them applies the wrong object.
    string[] args = { contextTemplateContainerId, contextContainerId };
    // A GET with no body is used even though the reply is the modified Context. Keep the verb as
    // the server route expects.
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/contexttemplates/{0}/applytocontext/{1}", args);
    var receiver = new XmlReceiver<Context>();
    // BasicSender is used because every input travels in the path.
    var sender = new BasicSender();
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Apply the given template context to the given Context asynchronously.
/// </summary>
/// <param name="contextTemplateContainerId">The ID of the ContextTemplate (not the expanded Context).</param>
/// <param name="contextContainerId">The container ID of a Context.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall ApplyContextTemplateAsync(string contextTemplateContainerId, string contextContainerId, Action<Context> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    string[] args = { contextTemplateContainerId, contextContainerId };
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/contexttemplates/{0}/applytocontext/{1}", args);
    var receiver = new XmlReceiver<Context>(successCallback, errorCallback);
    var sender = new BasicSender();
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Create a ContextTemplate from a Context.
/// </summary>
/// <param name="contextTemplate">The ContextTemplate Object to create.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The newly create ContextTemplate, with the generated data.</returns>
public ContextTemplate CreateContextTemplate(ContextTemplate contextTemplate, ImpersonationSettings impersonationSettings = null) {
    // Create uses PUT on the bare collection path, and UpdateContextTemplate uses POST on the same
    // path. Only the verb tells the two apart.
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/contexttemplates");
    var receiver = new XmlReceiver<ContextTemplate>();
    var sender = new XmlSender<ContextTemplate>(contextTemplate);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Create a ContextTemplate from a Context asynchronously.
/// </summary>
/// <param name="contextTemplate">The ContextTemplate Object to create.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall CreateContextTemplateAsync(ContextTemplate contextTemplate, Action<ContextTemplate> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/contexttemplates");
    var receiver = new XmlReceiver<ContextTemplate>(successCallback, errorCallback);
    var sender = new XmlSender<ContextTemplate>(contextTemplate);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Add a DbLogMessage Object.
/// </summary>
/// <param name="dbLogMessage">The DbLogMessage to add.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The newly added DbLogMessage, with the generated data.</returns>
public DBLogMessage CreateDbLogMessage(DBLogMessage dbLogMessage, ImpersonationSettings impersonationSettings = null) {
    // This is the same path that GetDbLogMessages reads with GET. Here, PUT with a body adds one
    // message.
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/logging/database");
    var receiver = new XmlReceiver<DBLogMessage>();
    var sender = new XmlSender<DBLogMessage>(dbLogMessage);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Add a DbLogMessage Object asynchronously.
/// </summary>
/// <param name="dbLogMessage">The DbLogMessage to add.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall CreateDbLogMessageAsync(DBLogMessage dbLogMessage, Action<DBLogMessage> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/logging/database");
    var receiver = new XmlReceiver<DBLogMessage>(successCallback, errorCallback);
    var sender = new XmlSender<DBLogMessage>(dbLogMessage);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Add a Lifecycle Object.
/// </summary>
/// <param name="lifecycle">The Lifecycle to add.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The newly added Lifecycle, with the generated data.</returns>
public Lifecycle CreateLifecycle(Lifecycle lifecycle, ImpersonationSettings impersonationSettings = null) {
    // Like context templates, lifecycles are created with PUT and updated with POST on one path,
    // with no /add or /update suffix.
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/lifecycles");
    var receiver = new XmlReceiver<Lifecycle>();
    var sender = new XmlSender<Lifecycle>(lifecycle);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Add a Lifecycle Object asynchronously.
/// </summary>
/// <param name="lifecycle">The Lifecycle to add.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall CreateLifecycleAsync(Lifecycle lifecycle, Action<Lifecycle> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/lifecycles");
    var receiver = new XmlReceiver<Lifecycle>(successCallback, errorCallback);
    var sender = new XmlSender<Lifecycle>(lifecycle);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Delete an ArtifactType Object.
/// </summary>
/// <param name="artifactType">The ArtifactType to delete.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The deleted ArtifactType.</returns>
public ArtifactType DeleteArtifactType(ArtifactType artifactType, ImpersonationSettings impersonationSettings = null) {
    // Delete sends the whole object as the body of a PUT to the /delete route rather than using
    // DELETE. The reply is the removed object.
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/artifacttypes/delete");
    var receiver = new XmlReceiver<ArtifactType>();
    var sender = new XmlSender<ArtifactType>(artifactType);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Delete an ArtifactType Object asynchronously.
/// </summary>
/// <param name="artifactType">The ArtifactType to delete.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall DeleteArtifactTypeAsync(ArtifactType artifactType, Action<ArtifactType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    // This is the same PUT route and body as the blocking DeleteArtifactType.
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/artifacttypes/delete");
    var receiver = new XmlReceiver<ArtifactType>(successCallback, errorCallback);
    var sender = new XmlSender<ArtifactType>(artifactType);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Delete an AuditType Object.
/// </summary>
/// <param name="auditType">The AuditType to delete.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The deleted AuditType.</returns>
public AuditType DeleteAuditType(AuditType auditType, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/audittypes/delete");
    var receiver = new XmlReceiver<AuditType>();
    var sender = new XmlSender<AuditType>(auditType);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Delete an AuditType Object asynchronously.
/// </summary>
/// <param name="auditType">The AuditType to delete.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall DeleteAuditTypeAsync(AuditType auditType, Action<AuditType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/audittypes/delete");
    var receiver = new XmlReceiver<AuditType>(successCallback, errorCallback);
    var sender = new XmlSender<AuditType>(auditType);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Delete a BondType Object.
/// </summary>
/// <param name="bondType">The BondType to delete.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The deleted BondType.</returns>
public BondType DeleteBondType(BondType bondType, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/bondtypes/delete");
    var receiver = new XmlReceiver<BondType>();
    var sender = new XmlSender<BondType>(bondType);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Delete a BondType Object asynchronously.
/// </summary>
/// <param name="bondType">The BondType to delete.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall DeleteBondTypeAsync(BondType bondType, Action<BondType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/bondtypes/delete");
    var receiver = new XmlReceiver<BondType>(successCallback, errorCallback);
    var sender = new XmlSender<BondType>(bondType);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Delete an Category Object.
/// </summary>
/// <param name="category">The Category to delete.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The deleted Category.</returns>
public Category DeleteCategory(Category category, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/categories/delete");
    var receiver = new XmlReceiver<Category>();
    var sender = new XmlSender<Category>(category);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Delete an Category Object asynchronously.
/// </summary>
/// <param name="category">The Category to delete.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall DeleteCategoryAsync(Category category, Action<Category> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/categories/delete");
    var receiver = new XmlReceiver<Category>(successCallback, errorCallback);
    var sender = new XmlSender<Category>(category);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Delete a ContainerType Object.
/// </summary>
/// <param name="containerType">The ContainerType to delete.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The deleted ContainerType.</returns>
public ContainerType DeleteContainerType(ContainerType containerType, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/containertypes/delete");
    var receiver = new XmlReceiver<ContainerType>();
    var sender = new XmlSender<ContainerType>(containerType);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Delete a ContainerType Object asynchronously.
/// </summary>
/// <param name="containerType">The ContainerType to delete.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall DeleteContainerTypeAsync(ContainerType containerType, Action<ContainerType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/containertypes/delete");
    var receiver = new XmlReceiver<ContainerType>(successCallback, errorCallback);
    var sender = new XmlSender<ContainerType>(containerType);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Delete a ContextType Object.
/// </summary>
/// <param name="contextType">The ContextType to delete.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The deleted ContextType.</returns>
public ContextType DeleteContextType(ContextType contextType, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/contexttypes/delete");
    var receiver = new XmlReceiver<ContextType>();
    var sender = new XmlSender<ContextType>(contextType);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Delete a ContextType Object asynchronously.
/// </summary>
/// <param name="contextType">The ContextType to delete.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall DeleteContextTypeAsync(ContextType contextType, Action<ContextType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/contexttypes/delete");
    var receiver = new XmlReceiver<ContextType>(successCallback, errorCallback);
    var sender = new XmlSender<ContextType>(contextType);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Delete a DocumentType Object.
/// </summary>
/// <param name="documentType">The DocumentType to delete.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The deleted DocumentType.</returns>
public DocumentType DeleteDocumentType(DocumentType documentType, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/documenttypes/delete");
    var receiver = new XmlReceiver<DocumentType>();
    var sender = new XmlSender<DocumentType>(documentType);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Delete a DocumentType Object asynchronously.
/// </summary>
/// <param name="documentType">The DocumentType to delete.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall DeleteDocumentTypeAsync(DocumentType documentType, Action<DocumentType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/documenttypes/delete");
    var receiver = new XmlReceiver<DocumentType>(successCallback, errorCallback);
    var sender = new XmlSender<DocumentType>(documentType);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Delete an FileType Object.
/// </summary>
/// <param name="fileType">The FileType to delete.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The deleted FileType.</returns>
public FileType DeleteFileType(FileType fileType, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/filetypes/delete");
    var receiver = new XmlReceiver<FileType>();
    var sender = new XmlSender<FileType>(fileType);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Delete an FileType Object asynchronously.
/// </summary>
/// <param name="fileType">The FileType to delete.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall DeleteFileTypeAsync(FileType fileType, Action<FileType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/filetypes/delete");
    var receiver = new XmlReceiver<FileType>(successCallback, errorCallback);
    var sender = new XmlSender<FileType>(fileType);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Delete an Language Object.
/// </summary>
/// <param name="language">The Language to delete.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The deleted Language.</returns>
public Language DeleteLanguage(Language language, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/languages/delete");
    var receiver = new XmlReceiver<Language>();
    var sender = new XmlSender<Language>(language);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Delete an Language Object asynchronously.
/// </summary>
/// <param name="language">The Language to delete.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall DeleteLanguageAsync(Language language, Action<Language> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/languages/delete");
    var receiver = new XmlReceiver<Language>(successCallback, errorCallback);
    var sender = new XmlSender<Language>(language);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Delete a LifecycleType Object.
/// </summary>
/// <param name="lifecycleType">The LifecycleType to delete.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The deleted LifecycleType.</returns>
public LifecycleType DeleteLifecycleType(LifecycleType lifecycleType, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/lifecycletypes/delete");
    var receiver = new XmlReceiver<LifecycleType>();
    var sender = new XmlSender<LifecycleType>(lifecycleType);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Delete a LifecycleType Object asynchronously.
/// </summary>
/// <param name="lifecycleType">The LifecycleType to delete.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall DeleteLifecycleTypeAsync(LifecycleType lifecycleType, Action<LifecycleType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/lifecycletypes/delete");
    var receiver = new XmlReceiver<LifecycleType>(successCallback, errorCallback);
    var sender = new XmlSender<LifecycleType>(lifecycleType);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Delete a ManagedDocGrouping Object.
/// </summary>
/// <param name="managedDocGrouping">The ManagedDocGrouping to delete.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The deleted ManagedDocGrouping.</returns>
public ManagedDocGrouping DeleteManagedDocGrouping(ManagedDocGrouping managedDocGrouping, ImpersonationSettings impersonationSettings = null) {
    // This uses the camel-cased managedDocGroupings segment, as add and update do.
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/managedDocGroupings/delete");
    var receiver = new XmlReceiver<ManagedDocGrouping>();
    var sender = new XmlSender<ManagedDocGrouping>(managedDocGrouping);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Delete a ManagedDocGrouping Object asynchronously.
/// </summary>
/// <param name="managedDocGrouping">The ManagedDocGrouping to delete.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall DeleteManagedDocGroupingAsync(ManagedDocGrouping managedDocGrouping, Action<ManagedDocGrouping> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/managedDocGroupings/delete");
    var receiver = new XmlReceiver<ManagedDocGrouping>(successCallback, errorCallback);
    var sender = new XmlSender<ManagedDocGrouping>(managedDocGrouping);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Rescind a lock release request given its request id.
/// Note that "rescind," for this function, means simply deleting it.
/// This request data will not be logged anywhere. Only one request data
/// can match a given request id.
/// </summary>
/// <param name="requestId">The ID of the ManagedDocLockReleaseRequest Object.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public void DeleteManagedDocLockReleaseRequest(string requestId, ImpersonationSettings impersonationSettings = null) {
    // The request ID is the only input. It goes into the path, so there is no body.
    string[] args = { requestId };
    // This is the only call here that uses the DELETE verb. The reply carries no object, so a
    // BasicReceiver is enough.
    var methodCall = new LorviniaMethodCall(Session, "DELETE", "LORVINIARest/system/managedDocLockReleaseRequests/requests/{0}", args);
    var receiver = new BasicReceiver();
    var sender = new BasicSender();
    // Nothing is returned; completion without an exception is the only sign of success.
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
}

/// <summary>
/// Rescind a lock release request by its ID asynchronously.
/// Note that "rescind," for this function, means simply deleting it.
/// This request data will not be logged anywhere. Only one request data
/// can match a given request id.
/// </summary>
/// <param name="requestId">The ID of the ManagedDocLockReleaseRequest Object.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>

public RestMethodCall DeleteManagedDocLockReleaseRequestAsync(string requestId, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    // This is the same DELETE route as the blocking form.
    string[] args = { requestId };
    var methodCall = new LorviniaMethodCall(Session, "DELETE", "LORVINIARest/system/managedDocLockReleaseRequests/requests/{0}", args);
    // The success callback takes no argument because the reply has no object to parse.
    var receiver = new BasicReceiver(successCallback, errorCallback);
    var sender = new BasicSender();
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Delete an Office Object.
/// </summary>
/// <param name="office">The Office to delete.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The deleted Office.</returns>
public Office DeleteOffice(Office office, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/offices/delete");
    var receiver = new XmlReceiver<Office>();
    var sender = new XmlSender<Office>(office);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Delete an Office Object asynchronously.
/// </summary>
/// <param name="office">The Office to delete.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall DeleteOfficeAsync(Office office, Action<Office> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/offices/delete");
    var receiver = new XmlReceiver<Office>(successCallback, errorCallback);
    var sender = new XmlSender<Office>(office);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Delete an Status Object.
/// </summary>
/// <param name="status">The Status to delete.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The deleted Status.</returns>
public Status DeleteStatus(Status status, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/statuses/delete");
    var receiver = new XmlReceiver<Status>();
    var sender = new XmlSender<Status>(status);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Delete an Status Object asynchronously.
/// </summary>
/// <param name="status">The Status to delete.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall DeleteStatusAsync(Status status, Action<Status> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/statuses/delete");
    var receiver = new XmlReceiver<Status>(successCallback, errorCallback);
    var sender = new XmlSender<Status>(status);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Delete an StorageTierType Object.
/// </summary>
/// <param name="storageTierType">The StorageTierType to delete.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The deleted StorageTierType.</returns>
public StorageTierType DeleteStorageTierType(StorageTierType storageTierType, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/storagetiertypes/delete");
    var receiver = new XmlReceiver<StorageTierType>();
    var sender = new XmlSender<StorageTierType>(storageTierType);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Delete an StorageTierType Object asynchronously.
/// </summary>
/// <param name="storageTierType">The StorageTierType to delete.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall DeleteStorageTierTypeAsync(StorageTierType storageTierType, Action<StorageTierType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/storagetiertypes/delete");
    var receiver = new XmlReceiver<StorageTierType>(successCallback, errorCallback);
    var sender = new XmlSender<StorageTierType>(storageTierType);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Delete an SubGroupingType Object.
/// </summary>
/// <param name="subGroupingType">The SubGroupingType to delete.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The deleted SubGroupingType.</returns>
public SubGroupingType DeleteSubGroupingType(SubGroupingType subGroupingType, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/subgroupingtypes/delete");
    var receiver = new XmlReceiver<SubGroupingType>();
    var sender = new XmlSender<SubGroupingType>(subGroupingType);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Delete an SubGroupingType Object asynchronously.
/// </summary>
/// <param name="subGroupingType">The SubGroupingType to delete.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall DeleteSubGroupingTypeAsync(SubGroupingType subGroupingType, Action<SubGroupingType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/subgroupingtypes/delete");
    var receiver = new XmlReceiver<SubGroupingType>(successCallback, errorCallback);
    var sender = new XmlSender<SubGroupingType>(subGroupingType);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Get a list of all the lock release requests on a managed document, regardless of approval status.
/// </summary>
/// <param name="managedDocId">The ID of a ManagedDoc.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>A ManagedDocLockReleaseRequestList.</returns>
public ManagedDocLockReleaseRequestList GetAllLockReleaseRequestsOnManagedDoc(string managedDocId, ImpersonationSettings impersonationSettings = null) {
    // This takes the document's ID, not a request ID. Compare the /requests/{0} route used by
    // GetManagedDocLockReleaseRequest.
    string[] args = { managedDocId };
    // The managedDocs segment selects every request on one document, whatever its approval status.
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/managedDocLockReleaseRequests/managedDocs/{0}", args);
    var receiver = new XmlReceiver<ManagedDocLockReleaseRequestList>();
    var sender = new BasicSender();
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Get a list of all the lock release requests on a managed document, regardless of approval status asynchronously.
/// </summary>
/// <param name="managedDocId">The ID of a ManagedDoc.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall GetAllLockReleaseRequestsOnManagedDocAsync(string managedDocId, Action<ManagedDocLockReleaseRequestList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    string[] args = { managedDocId };
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/managedDocLockReleaseRequests/managedDocs/{0}", args);
    var receiver = new XmlReceiver<ManagedDocLockReleaseRequestList>(successCallback, errorCallback);
    var sender = new BasicSender();
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Get a list of ArtifactType Objects.
/// </summary>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>List of ArtifactType Objects.</returns>
public ArtifactTypeList GetArtifactTypes(ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/artifacttypes");
    var receiver = new XmlReceiver<ArtifactTypeList>();
    var sender = new BasicSender();
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Get a list of ArtifactType Objects asynchronously.
/// </summary>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall GetArtifactTypesAsync(Action<ArtifactTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/artifacttypes");
    var receiver = new XmlReceiver<ArtifactTypeList>(successCallback, errorCallback);
    var sender = new BasicSender();
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Get a list of AuditType Objects.
/// </summary>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>List of AuditType Objects.</returns>
public AuditTypeList GetAuditTypes(ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/audittypes");
    var receiver = new XmlReceiver<AuditTypeList>();
    var sender = new BasicSender();
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Get a list of AuditType Objects asynchronously.
/// </summary>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall GetAuditTypesAsync(Action<AuditTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/audittypes");
    var receiver = new XmlReceiver<AuditTypeList>(successCallback, errorCallback);
    var sender = new BasicSender();
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Get a list of CompositeObjectType Objects.
/// </summary>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>List of CompositeObjectType Objects.</returns>
public CompositeObjectTypeList GetCompositeObjectTypes(ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/compositeobjecttypes");
    var receiver = new XmlReceiver<CompositeObjectTypeList>();
    var sender = new BasicSender();
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Get a list of CompositeObjectType Objects asynchronously.
/// </summary>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall GetCompositeObjectTypesAsync(Action<CompositeObjectTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/compositeobjecttypes");
    var receiver = new XmlReceiver<CompositeObjectTypeList>(successCallback, errorCallback);
    var sender = new BasicSender();
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Fetch a ContextTemplate by its ID.
/// </summary>
/// <param name="containerId">The container ID of an Object.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>A ContextTemplate with the specified ID.</returns>
public ContextTemplate GetContextTemplate(string containerId, ImpersonationSettings impersonationSettings = null) {
    string[] args = { containerId };
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/contexttemplates/{0}", args);
    var receiver = new XmlReceiver<ContextTemplate>();
    var sender = new BasicSender();
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Fetch a ContextTemplate by its ID asynchronously.
/// </summary>
/// <param name="containerId">The container ID of an Object.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall GetContextTemplateAsync(string containerId, Action<ContextTemplate> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    string[] args = { containerId };
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/contexttemplates/{0}", args);
    var receiver = new XmlReceiver<ContextTemplate>(successCallback, errorCallback);
    var sender = new BasicSender();
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Get a list of ContextTemplate Objects.
/// </summary>
/// <param name="contextType">An optional specifier for a particular context type.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>List of ContextTemplate Objects.</returns>
public ContextTemplateList GetContextTemplates(string contextType, ImpersonationSettings impersonationSettings = null) {
    // This is the same collection path used for create (PUT) and update (POST). GET lists the
    // templates.
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/contexttemplates");
    // The query name contextType must match the server's parameter name.
    methodCall.SetOptionalParameter("contextType", contextType);
    var receiver = new XmlReceiver<ContextTemplateList>();
    var sender = new BasicSender();
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Get a list of ContextTemplate Objects asynchronously.
/// </summary>
/// <param name="contextType">An optional specifier for a particular context type.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall GetContextTemplatesAsync(string contextType, Action<ContextTemplateList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/contexttemplates");
    methodCall.SetOptionalParameter("contextType", contextType);
    var receiver = new XmlReceiver<ContextTemplateList>(successCallback, errorCallback);
    var sender = new BasicSender();
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Get a list of ContextType Objects.
/// </summary>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>List of ContextType Objects.</returns>
public ContextTypeList GetContextTypes(ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/contexttypes");
    var receiver = new XmlReceiver<ContextTypeList>();
    var sender = new BasicSender();
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Get a list of ContextType Objects asynchronously.
/// </summary>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall GetContextTypesAsync(Action<ContextTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/contexttypes");
    var receiver = new XmlReceiver<ContextTypeList>(successCallback, errorCallback);
    var sender = new BasicSender();
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Get a list of DbLogMessage Objects.
/// </summary>
/// <param name="logLevel">The results will be limited to the given log level.</param>
/// <param name="logComponent">The results will be limited to the given log component.</param>
/// <param name="dateFrom">The results will be date-limited starting at this datetime. Could be yyyy-mm-dd, yyyy-mm-ddTxx:ss, or yyyy-mm-ddTxx:ss:mmm.</param>
/// <param name="dateTo">The results will be date-limited stopping at this datetime. Could be yyyy-mm-dd, yyyy-mm-ddTxx:ss, or yyyy-mm-ddTxx:ss:mmm.</param>
/// <param name="fromResultN">The number of the first result to return.</param>
/// <param name="toResultN">The number of the last result to return.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>List of DbLogMessage Objects.</returns>
public DBLogMessageList GetDbLogMessages(string logLevel, string logComponent, string dateFrom, string dateTo, string fromResultN, string toResultN, ImpersonationSettings impersonationSettings = null) {
    // This is a read on the same path that CreateDbLogMessage writes to with PUT.
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/logging/database");
    // The six filter values are passed through as strings without parsing. Date and number formats
    // are left to the server.
    methodCall.SetOptionalParameter("logLevel", logLevel);
    methodCall.SetOptionalParameter("logComponent", logComponent);
    methodCall.SetOptionalParameter("dateFrom", dateFrom);
    methodCall.SetOptionalParameter("dateTo", dateTo);
    // fromResultN and toResultN pick a result range by position, for example 1 and 50 for the
    // first fifty.
    methodCall.SetOptionalParameter("fromResultN", fromResultN);
    methodCall.SetOptionalParameter("toResultN", toResultN);
    var receiver = new XmlReceiver<DBLogMessageList>();
    var sender = new BasicSender();
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Get a list of DbLogMessage Objects asynchronously.
/// </summary>
/// <param name="logLevel">The results will be limited to the given log level.</param>
/// <param name="logComponent">The results will be limited to the given log component.</param>
/// <param name="dateFrom">The results will be date-limited starting at this datetime. Could be yyyy-mm-dd, yyyy-mm-ddTxx:ss, or yyyy-mm-ddTxx:ss:mmm.</param>
/// <param name="dateTo">The results will be date-limited stopping at this datetime. Could be yyyy-mm-dd, yyyy-mm-ddTxx:ss, or yyyy-mm-ddTxx:ss:mmm.</param>
/// <param name="fromResultN">The number of the first result to return.</param>
/// <param name="toResultN">The number of the last result to return.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall GetDbLogMessagesAsync(string logLevel, string logComponent, string dateFrom, string dateTo, string fromResultN, string toResultN, Action<DBLogMessageList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/logging/database");
    // These are the same six query names as the blocking form. Keep the two lists in step.
    methodCall.SetOptionalParameter("logLevel", logLevel);
    methodCall.SetOptionalParameter("logComponent", logComponent);
    methodCall.SetOptionalParameter("dateFrom", dateFrom);
    methodCall.SetOptionalParameter("dateTo", dateTo);
    methodCall.SetOptionalParameter("fromResultN", fromResultN);
    methodCall.SetOptionalParameter("toResultN", toResultN);
    var receiver = new XmlReceiver<DBLogMessageList>(successCallback, errorCallback);
    var sender = new BasicSender();
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Fetch a Lifecycle by its ID.
/// </summary>
/// <param name="lifecycleId">The ID of a Lifecycle.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>A Lifecycle with the specified ID.</returns>
public Lifecycle GetLifecycle(string lifecycleId, ImpersonationSettings impersonationSettings = null) {
    string[] args = { lifecycleId };
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/lifecycles/{0}", args);
    var receiver = new XmlReceiver<Lifecycle>();
    var sender = new BasicSender();
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Fetch a Lifecycle by its ID asynchronously.
/// </summary>
/// <param name="lifecycleId">The ID of a Lifecycle.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall GetLifecycleAsync(string lifecycleId, Action<Lifecycle> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    string[] args = { lifecycleId };
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/lifecycles/{0}", args);
    var receiver = new XmlReceiver<Lifecycle>(successCallback, errorCallback);
    var sender = new BasicSender();
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Get a list of LifecycleType Objects.
/// </summary>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>List of LifecycleType Objects.</returns>
public LifecycleTypeList GetLifecycleTypes(ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/lifecycletypes");
    var receiver = new XmlReceiver<LifecycleTypeList>();
    var sender = new BasicSender();
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Get a list of LifecycleType Objects asynchronously.
/// </summary>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall GetLifecycleTypesAsync(Action<LifecycleTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/lifecycletypes");
    var receiver = new XmlReceiver<LifecycleTypeList>(successCallback, errorCallback);
    var sender = new BasicSender();
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Get a list of Lifecycle Objects.
/// </summary>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>List of Lifecycle Objects.</returns>
public LifecycleList GetLifecycles(ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/lifecycles");
    var receiver = new XmlReceiver<LifecycleList>();
    var sender = new BasicSender();
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Get a list of Lifecycle Objects asynchronously.
/// </summary>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall GetLifecyclesAsync(Action<LifecycleList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/lifecycles");
    var receiver = new XmlReceiver<LifecycleList>(successCallback, errorCallback);
    var sender = new BasicSender();
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Fetch a ManagedDocLockReleaseRequest by its ID. Gets only this request; does not get any other
/// requests against the same document.
/// </summary>
/// <param name="requestId">The ID of a ManagedDocLockReleaseRequest.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>A ManagedDocLockReleaseRequest with the specified ID.</returns>
public ManagedDocLockReleaseRequest GetManagedDocLockReleaseRequest(string requestId, ImpersonationSettings impersonationSettings = null) {
    string[] args = { requestId };
    // This takes a single request by its ID. Other requests on the same document are not returned.
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/managedDocLockReleaseRequests/requests/{0}", args);
    var receiver = new XmlReceiver<ManagedDocLockReleaseRequest>();
    var sender = new BasicSender();
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Fetch a ManagedDocLockReleaseRequest by its ID asynchronously. Gets only this request; does not get any other
/// requests against the same document.
/// </summary>
/// <param name="requestId">The ID of a ManagedDocLockReleaseRequest.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>

public RestMethodCall GetManagedDocLockReleaseRequestAsync(string requestId, Action<ManagedDocLockReleaseRequest> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    string[] args = { requestId };
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/managedDocLockReleaseRequests/requests/{0}", args);
    var receiver = new XmlReceiver<ManagedDocLockReleaseRequest>(successCallback, errorCallback);
    var sender = new BasicSender();
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Get a list of StorageTierType Objects.
/// </summary>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>List of StorageTierType Objects.</returns>
public StorageTierTypeList GetStorageTierTypes(ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/storagetiertypes");
    var receiver = new XmlReceiver<StorageTierTypeList>();
    var sender = new BasicSender();
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Get a list of StorageTierType Objects asynchronously.
/// </summary>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall GetStorageTierTypesAsync(Action<StorageTierTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/storagetiertypes");
    var receiver = new XmlReceiver<StorageTierTypeList>(successCallback, errorCallback);
    var sender = new BasicSender();
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Purge DB Log Messages.
/// </summary>
/// <param name="logLevel">The log level to use.</param>
/// <param name="logComponent">The log component to use.</param>
/// <param name="dateFrom">The start date for the purge.</param>
/// <param name="dateTo">The end date for the purge.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The list of purged messages after the purge.</returns>
public DBLogMessageList PurgeDbLogMessages(string logLevel, string logComponent, string dateFrom, string dateTo, ImpersonationSettings impersonationSettings = null) {
    // The purge is issued as a GET under /purge. It takes the same level, component and date
    // filters as GetDbLogMessages but no result range.
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/logging/database/purge");
    // These query names are shared with GetDbLogMessages, so a rename on the server affects both.
    methodCall.SetOptionalParameter("logLevel", logLevel);
    methodCall.SetOptionalParameter("logComponent", logComponent);
    methodCall.SetOptionalParameter("dateFrom", dateFrom);
    methodCall.SetOptionalParameter("dateTo", dateTo);
    var receiver = new XmlReceiver<DBLogMessageList>();
    var sender = new BasicSender();
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Purge DB Log Messages asynchronously.
/// </summary>
/// <param name="logLevel">The log level to use.</param>
/// <param name="logComponent">The log component to use.</param>
/// <param name="dateFrom">The start date for the purge.</param>
/// <param name="dateTo">The end date for the purge.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall PurgeDbLogMessagesAsync(string logLevel, string logComponent, string dateFrom, string dateTo, Action<DBLogMessageList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/logging/database/purge");
    methodCall.SetOptionalParameter("logLevel", logLevel);
    methodCall.SetOptionalParameter("logComponent", logComponent);
    methodCall.SetOptionalParameter("dateFrom", dateFrom);
    methodCall.SetOptionalParameter("dateTo", dateTo);
    var receiver = new XmlReceiver<DBLogMessageList>(successCallback, errorCallback);
    var sender = new BasicSender();
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Do a keyword search for ContextTemplates against their code, title, summary, description, and metadata fields. This is an OR
/// style search, meaning that if part of the search term matches one of those fields, that object will be returned. Results will
/// be paged.
/// </summary>
/// <param name="searchTerm">The search term to search for (case-insensitively).</param>
/// <param name="contextType">An optional specifier for a particular context type.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>List of ContextTemplate Objects.</returns>
public ContextTemplateList SearchForContextTemplates(string searchTerm, string contextType, ImpersonationSettings impersonationSettings = null) {
    // The search term goes into the path, not the query string, while contextType below is a query
    // parameter.
    string[] args = { searchTerm };
    // The contexttemplates/search/{0} route sits beside contexttemplates/{0}. The search segment
    // must stay before the term.
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/contexttemplates/search/{0}", args);
    methodCall.SetOptionalParameter("contextType", contextType);
    var receiver = new XmlReceiver<ContextTemplateList>();
    var sender = new BasicSender();
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Do a keyword search for ContextTemplates against their code, title, summary, description, and metadata fields asynchronously. This is an OR
/// style search, meaning that if part of the search term matches one of those fields, that object will be returned. Results will
/// be paged.
/// </summary>
/// <param name="searchTerm">The search term to search for (case-insensitively).</param>
/// <param name="contextType">An optional specifier for a particular context type.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall SearchForContextTemplatesAsync(string searchTerm, string contextType, Action<ContextTemplateList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    string[] args = { searchTerm };
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/contexttemplates/search/{0}", args);
    methodCall.SetOptionalParameter("contextType", contextType);
    var receiver = new XmlReceiver<ContextTemplateList>(successCallback, errorCallback);
    var sender = new BasicSender();
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Do a keyword search for ContextTypes against their code, title, summary, description, and metadata fields. This is an OR
/// style search, meaning that if part of the search term matches one of those fields, that object will be returned. Results will
/// be paged.
/// </summary>
/// <param name="searchTerm">The search term to search for (case-insensitively).</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>List of ContextType Objects.</returns>
public ContextTypeList SearchForContextTypes(string searchTerm, ImpersonationSettings impersonationSettings = null) {
    // The search term is a path segment here as well. This endpoint has no contextType filter.
    string[] args = { searchTerm };
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/contexttypes/search/{0}", args);
    var receiver = new XmlReceiver<ContextTypeList>();
    var sender = new BasicSender();
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Do a keyword search for ContextTypes against their code, title, summary, description, and metadata fields asynchronously. This is an OR
/// style search, meaning that if part of the search term matches one of those fields, that object will be returned. Results will
/// be paged.
/// </summary>
/// <param name="searchTerm">The search term to search for (case-insensitively).</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall SearchForContextTypesAsync(string searchTerm, Action<ContextTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    string[] args = { searchTerm };
    var methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/system/contexttypes/search/{0}", args);
    var receiver = new XmlReceiver<ContextTypeList>(successCallback, errorCallback);
    var sender = new BasicSender();
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Update a AuditType Object.
/// </summary>
/// <param name="auditType">The AuditType to update.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The updated AuditType.</returns>
public AuditType UpdateAuditType(AuditType auditType, ImpersonationSettings impersonationSettings = null) {
    // Audit types are updated with PUT on /update. Check each type's verb separately, because they
    // differ.
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/audittypes/update");
    var receiver = new XmlReceiver<AuditType>();
    var sender = new XmlSender<AuditType>(auditType);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Update a AuditType Object asynchronously.
/// </summary>
/// <param name="auditType">The AuditType to update.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall UpdateAuditTypeAsync(AuditType auditType, Action<AuditType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/audittypes/update");
    var receiver = new XmlReceiver<AuditType>(successCallback, errorCallback);
    var sender = new XmlSender<AuditType>(auditType);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Update a Category Object.
/// </summary>
/// <param name="category">The Category to update.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The updated Category.</returns>
public Category UpdateCategory(Category category, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/categories/update");
    var receiver = new XmlReceiver<Category>();
    var sender = new XmlSender<Category>(category);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Update a Category Object asynchronously.
/// </summary>
/// <param name="category">The Category to update.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall UpdateCategoryAsync(Category category, Action<Category> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/categories/update");
    var receiver = new XmlReceiver<Category>(successCallback, errorCallback);
    var sender = new XmlSender<Category>(category);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Update a CompositeObjectType Object.
/// </summary>
/// <param name="compositeObjectType">The CompositeObjectType to update.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The updated CompositeObjectType.</returns>
public CompositeObjectType UpdateCompositeObjectType(CompositeObjectType compositeObjectType, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/compositeobjecttypes/update");
    var receiver = new XmlReceiver<CompositeObjectType>();
    var sender = new XmlSender<CompositeObjectType>(compositeObjectType);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Update a CompositeObjectType Object asynchronously.
/// </summary>
/// <param name="compositeObjectType">The CompositeObjectType to update.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall UpdateCompositeObjectTypeAsync(CompositeObjectType compositeObjectType, Action<CompositeObjectType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/compositeobjecttypes/update");
    var receiver = new XmlReceiver<CompositeObjectType>(successCallback, errorCallback);
    var sender = new XmlSender<CompositeObjectType>(compositeObjectType);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Update a ContextTemplate from a Context.
/// </summary>
/// <param name="contextTemplate">The ContextTemplate Object to create.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The newly updated ContextTemplate, with the generated data.</returns>
public ContextTemplate UpdateContextTemplate(ContextTemplate contextTemplate, ImpersonationSettings impersonationSettings = null) {
    // Update uses POST on the bare collection path. Sending PUT here would hit the create route.
    var methodCall = new LorviniaMethodCall(Session, "POST", "LORVINIARest/system/contexttemplates");
    var receiver = new XmlReceiver<ContextTemplate>();
    var sender = new XmlSender<ContextTemplate>(contextTemplate);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Update a ContextTemplate from a Context asynchronously.
/// </summary>
/// <param name="contextTemplate">The ContextTemplate Object to create.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall UpdateContextTemplateAsync(ContextTemplate contextTemplate, Action<ContextTemplate> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "POST", "LORVINIARest/system/contexttemplates");
    var receiver = new XmlReceiver<ContextTemplate>(successCallback, errorCallback);
    var sender = new XmlSender<ContextTemplate>(contextTemplate);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Update a DocumentType Object.
/// </summary>
/// <param name="documentType">The DocumentType to update.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The updated DocumentType.</returns>
public DocumentType UpdateDocumentType(DocumentType documentType, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/documenttypes/update");
    var receiver = new XmlReceiver<DocumentType>();
    var sender = new XmlSender<DocumentType>(documentType);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Update a DocumentType Object asynchronously.
/// </summary>
/// <param name="documentType">The DocumentType to update.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall UpdateDocumentTypeAsync(DocumentType documentType, Action<DocumentType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/documenttypes/update");
    var receiver = new XmlReceiver<DocumentType>(successCallback, errorCallback);
    var sender = new XmlSender<DocumentType>(documentType);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Update an FileType Object.
/// </summary>
/// <param name="fileType">The FileType to update.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The updated FileType.</returns>
public FileType UpdateFileType(FileType fileType, ImpersonationSettings impersonationSettings = null) {
    // File types are updated with POST, while document types and languages use PUT on their
    // /update routes.
    var methodCall = new LorviniaMethodCall(Session, "POST", "LORVINIARest/system/filetypes/update");
    var receiver = new XmlReceiver<FileType>();
    var sender = new XmlSender<FileType>(fileType);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Update an FileType Object asynchronously.
/// </summary>
/// <param name="fileType">The FileType to update.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall UpdateFileTypeAsync(FileType fileType, Action<FileType> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "POST", "LORVINIARest/system/filetypes/update");
    var receiver = new XmlReceiver<FileType>(successCallback, errorCallback);
    var sender = new XmlSender<FileType>(fileType);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Update an Language Object.
/// </summary>
/// <param name="language">The Language to update.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The updated Language.</returns>
public Language UpdateLanguage(Language language, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/languages/update");
    var receiver = new XmlReceiver<Language>();
    var sender = new XmlSender<Language>(language);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Update an Language Object asynchronously.
/// </summary>
/// <param name="language">The Language to update.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall UpdateLanguageAsync(Language language, Action<Language> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/languages/update");
    var receiver = new XmlReceiver<Language>(successCallback, errorCallback);
    var sender = new XmlSender<Language>(language);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Update a Lifecycle Object.
/// </summary>
/// <param name="lifecycle">The Lifecycle to update.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The updated Lifecycle.</returns>
public Lifecycle UpdateLifecycle(Lifecycle lifecycle, ImpersonationSettings impersonationSettings = null) {
    // Lifecycles use POST without an /update suffix, matching the create route's path.
    var methodCall = new LorviniaMethodCall(Session, "POST", "LORVINIARest/system/lifecycles");
    var receiver = new XmlReceiver<Lifecycle>();
    var sender = new XmlSender<Lifecycle>(lifecycle);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Update a Lifecycle Object asynchronously.
/// </summary>
/// <param name="lifecycle">The Lifecycle to update.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall UpdateLifecycleAsync(Lifecycle lifecycle, Action<Lifecycle> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "POST", "LORVINIARest/system/lifecycles");
    var receiver = new XmlReceiver<Lifecycle>(successCallback, errorCallback);
    var sender = new XmlSender<Lifecycle>(lifecycle);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Update a ManagedDocGrouping Object.
/// </summary>
/// <param name="managedDocGrouping">The ManagedDocGrouping to update.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The updated ManagedDocGrouping.</returns>
public ManagedDocGrouping UpdateManagedDocGrouping(ManagedDocGrouping managedDocGrouping, ImpersonationSettings impersonationSettings = null) {
    // This is POST on the camel-cased managedDocGroupings/update route.
    var methodCall = new LorviniaMethodCall(Session, "POST", "LORVINIARest/system/managedDocGroupings/update");
    var receiver = new XmlReceiver<ManagedDocGrouping>();
    var sender = new XmlSender<ManagedDocGrouping>(managedDocGrouping);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Update a ManagedDocGrouping Object asynchronously.
/// </summary>
/// <param name="managedDocGrouping">The ManagedDocGrouping to update.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall UpdateManagedDocGroupingAsync(ManagedDocGrouping managedDocGrouping, Action<ManagedDocGrouping> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "POST", "LORVINIARest/system/managedDocGroupings/update");
    var receiver = new XmlReceiver<ManagedDocGrouping>(successCallback, errorCallback);
    var sender = new XmlSender<ManagedDocGrouping>(managedDocGrouping);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Update an Office Object.
/// </summary>
/// <param name="office">The Office to update.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The updated Office.</returns>
public Office UpdateOffice(Office office, ImpersonationSettings impersonationSettings = null) {
    // Offices and statuses are updated with PUT, unlike file types, lifecycles, groupings and
    // templates.
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/offices/update");
    var receiver = new XmlReceiver<Office>();
    var sender = new XmlSender<Office>(office);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Update an Office Object asynchronously.
/// </summary>
/// <param name="office">The Office to update.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall UpdateOfficeAsync(Office office, Action<Office> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/offices/update");
    var receiver = new XmlReceiver<Office>(successCallback, errorCallback);
    var sender = new XmlSender<Office>(office);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}

/// <summary>
/// Update an Status Object.
/// </summary>
/// <param name="status">The Status to update.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
/// <returns>The updated Status.</returns>
public Status UpdateStatus(Status status, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/statuses/update");
    var receiver = new XmlReceiver<Status>();
    var sender = new XmlSender<Status>(status);
    methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);
    return receiver.DataObject;
}

/// <summary>
/// Update an Status Object asynchronously.
/// </summary>
/// <param name="status">The Status to update.</param>
/// <param name="successCallback">Action to be invoked on successful completion of request.</param>
/// <param name="errorCallback">Action to be invoked if the request fails.</param>
/// <param name="impersonationSettings">The impersonation settings to use, if any.</param>
public RestMethodCall UpdateStatusAsync(Status status, Action<Status> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
    var methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/system/statuses/update");
    var receiver = new XmlReceiver<Status>(successCallback, errorCallback);
    var sender = new XmlSender<Status>(status);
    methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    return methodCall;
}
}
}
