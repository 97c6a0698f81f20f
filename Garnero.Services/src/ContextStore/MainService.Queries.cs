using System;
using Garnero.Services.Rest;

namespace Garnero.Services.ContextStore {

    internal partial class MainService: LorviniaAuthenticatedService, IMainService, IRestService {
        /// <summary>
        /// Returns an EmailArtifact.
        /// </summary>
        /// <param name="artifactId"></param>
        /// <param name="impersonationSettings"></param>
        public EmailArtifact GetEmailArtifact(String artifactId, ImpersonationSettings impersonationSettings = null) {
            // Every method in this class fills the {0} segment of its route with this same fixed
            // user id. Per-call identity is carried only by the session and the optional
            // impersonation settings. A change to this value must be made in every copy, since
            // each method declares its own.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // The route is a format template: {0} takes the user id and {1} takes artifactId, in
            // argument order.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifacts/emails/{1}", kmDomainUserId, artifactId);
            // A receiver built without callbacks is the blocking form; the parsed object is read
            // from DataObject once the call has run.
            XmlReceiver<EmailArtifact> receiver = new XmlReceiver<EmailArtifact>();
            // A GET carries no payload, so a BasicSender is paired with it here and in the other
            // GET methods.
            BasicSender sender = new BasicSender();
            // This call blocks until the response is handled, so DataObject is read only after the
            // request has finished. Reading it before this line would give the receiver's unfilled
            // value.
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            // This returns whatever the receiver parsed. Failure handling is left to
            // ExecuteSynchronous and the receiver; this method adds none of its own.
            return receiver.DataObject;
        }

        /// <summary>
        /// Returns an EmailArtifact asynchronously.
        /// </summary>
        /// <param name="artifactId"></param>
        /// <param name="successCallback"></param>
        /// <param name="errorCallback"></param>
        /// <param name="impersonationSettings"></param>
        public RestMethodCall GetEmailArtifactAsync(String artifactId, Action<EmailArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            // This must match the id used by the blocking form, so both forms reach the same
            // resource.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifacts/emails/{1}", kmDomainUserId, artifactId);
            // The callbacks go to the receiver rather than the call, so results and errors arrive
            // through it. errorCallback defaults to null, so a caller that omits it supplies no
            // error handler of its own.
            XmlReceiver<EmailArtifact> receiver = new XmlReceiver<EmailArtifact>(successCallback, errorCallback);
            BasicSender sender = new BasicSender();
            // This starts the request and does not wait for it, so the result is available only
            // inside successCallback.
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            // The call object is returned so the caller keeps a handle on the request in flight;
            // no result data is returned here.
            return call;
        }

        /// <summary>
        /// Returns an EmailArtifact.
        /// </summary>
        /// <param name="headerHash"></param>
        /// <param name="contentHash"></param>
        /// <param name="impersonationSettings"></param>
        public EmailArtifact GetEmailArtifactByHashes(String headerHash, String contentHash, ImpersonationSettings impersonationSettings = null) {
            // The same fixed user id fills {0} in the hash lookup route.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // The argument order matters: headerHash fills {1} and contentHash fills {2}. Swapping
            // them sends each hash into the other's path segment.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifacts/emails/hashes/{1}/{2}", kmDomainUserId, headerHash, contentHash);
            XmlReceiver<EmailArtifact> receiver = new XmlReceiver<EmailArtifact>();
            BasicSender sender = new BasicSender();
            // This runs the request in the blocking form, so the artifact is taken from DataObject
            // once it finishes.
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Returns an EmailArtifact asynchronously.
        /// </summary>
        /// <param name="headerHash"></param>
        /// <param name="contentHash"></param>
        /// <param name="successCallback"></param>
        /// <param name="errorCallback"></param>
        /// <param name="impersonationSettings"></param>
        public RestMethodCall GetEmailArtifactByHashesAsync(String headerHash, String contentHash, Action<EmailArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            // This keeps the async route in step with GetEmailArtifactByHashes.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // headerHash goes before contentHash, as in the blocking form; both routes must stay
            // identical.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifacts/emails/hashes/{1}/{2}", kmDomainUserId, headerHash, contentHash);
            XmlReceiver<EmailArtifact> receiver = new XmlReceiver<EmailArtifact>(successCallback, errorCallback);
            BasicSender sender = new BasicSender();
            // The request runs without blocking, and the artifact is delivered to successCallback.
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Retrieves an EmailArtifactList given an array of artifactIds.
        /// </summary>
        /// <param name="verbosity">The verbosity of the serviceEndpointUrl({artifactId}).</param>
        /// <param name="artifacts">An ArtifactList of artifactIDs.</param>
        /// <param name="impersonationSettings">ImpersonationSettings.</param>
        public EmailArtifactList GetEmailArtifactsFromArtifacts(String verbosity, ArtifactList artifacts, ImpersonationSettings impersonationSettings = null) {
            // The same fixed user id fills {0}; the ids being looked up travel in the request body
            // rather than the path.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // This is a POST because the list of artifact ids is sent as an XML body rather than
            // in the path, so the route has no {1}.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/artifacts/emails/array", kmDomainUserId);
            // verbosity is passed as an optional parameter of the call, not as a path segment, so
            // it is not part of the route template.
            call.SetOptionalParameter("verbosity", verbosity);
            XmlReceiver<EmailArtifactList> receiver = new XmlReceiver<EmailArtifactList>();
            // The XmlSender serialises the ArtifactList as the request body. This is the only
            // place the requested ids reach the server.
            XmlSender<ArtifactList> sender = new XmlSender<ArtifactList>(artifacts);
            // The call blocks until the EmailArtifactList has been parsed into the receiver.
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Retrieves an EmailArtifactList given an array of artifactIds asynchronously.
        /// </summary>
        /// <param name="verbosity">The verbosity of the serviceEndpointUrl({artifactId}).</param>
        /// <param name="artifacts">An ArtifactList of artifactIDs.</param>
        /// <param name="successCallback"></param>
        /// <param name="errorCallback"></param>
        /// <param name="impersonationSettings"></param>
        public RestMethodCall GetEmailArtifactsFromArtifactsAsync(String verbosity, ArtifactList artifacts, Action<EmailArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            // This must match the id used by GetEmailArtifactsFromArtifacts.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // The verb and route mirror the blocking form: a POST with the ids in the body.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/artifacts/emails/array", kmDomainUserId);
            // The optional parameter must be set before execution, because the request starts on
            // the next lines.
            call.SetOptionalParameter("verbosity", verbosity);
            XmlReceiver<EmailArtifactList> receiver = new XmlReceiver<EmailArtifactList>(successCallback, errorCallback);
            // The body sender is paired with the callback receiver; the ArtifactList is serialised
            // as XML as in the blocking form.
            XmlSender<ArtifactList> sender = new XmlSender<ArtifactList>(artifacts);
            // The request runs without blocking; the result or error reaches the callbacks held by
            // the receiver.
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Returns the ExchangeFolderAssociations for a particular Exchange folder and user.
        /// </summary>
        /// <param name="emailAddress">User's email address.</param>
        /// <param name="exchangeFolderId">The Exchange folder ID.</param>
        /// <param name="impersonationSettings">ImpersonationSettings.</param>
        public ExchangeFolderAssociationList GetExchangeFolderAssociationsForFolder(String emailAddress, String exchangeFolderId, ImpersonationSettings impersonationSettings = null) {
            // The same fixed user id fills {0}; the mailbox is chosen by emailAddress instead.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // emailAddress fills {1} and exchangeFolderId fills {2}. Dropping the folder segment
            // turns this into the whole-mailbox route used by
            // GetExchangeFolderAssociationsForMailbox.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/exchangefolderassociations/{1}/{2}", kmDomainUserId, emailAddress, exchangeFolderId);
            XmlReceiver<ExchangeFolderAssociationList> receiver = new XmlReceiver<ExchangeFolderAssociationList>();
            BasicSender sender = new BasicSender();
            // This runs the request in the blocking form.
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Returns the ExchangeFolderAssociations for a particular Exchange folder and user asynchronously.
        /// </summary>
        /// <param name="emailAddress">User's email address.</param>
        /// <param name="exchangeFolderId">The Exchange folder ID.</param>
        /// <param name="successCallback"></param>
        /// <param name="errorCallback"></param>
        /// <param name="impersonationSettings"></param>
        public RestMethodCall GetExchangeFolderAssociationsForFolderAsync(String emailAddress, String exchangeFolderId, Action<ExchangeFolderAssociationList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            // This must match the id used by GetExchangeFolderAssociationsForFolder.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // The route is the same two-segment folder route as the blocking form.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/exchangefolderassociations/{1}/{2}", kmDomainUserId, emailAddress, exchangeFolderId);
            XmlReceiver<ExchangeFolderAssociationList> receiver = new XmlReceiver<ExchangeFolderAssociationList>(successCallback, errorCallback);
            BasicSender sender = new BasicSender();
            // The request runs without blocking, and the list is delivered to successCallback.
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Returns all the ExchangeFolderAssociations for a particular user.
        /// </summary>
        /// <param name="emailAddress">User's email address.</param>
        /// <param name="impersonationSettings">ImpersonationSettings.</param>
        public ExchangeFolderAssociationList GetExchangeFolderAssociationsForMailbox(String emailAddress, ImpersonationSettings impersonationSettings = null) {
            // The same fixed user id fills {0}.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // With only emailAddress after the collection name, the route covers every folder
            // association of that mailbox rather than a single folder.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/exchangefolderassociations/{1}", kmDomainUserId, emailAddress);
            XmlReceiver<ExchangeFolderAssociationList> receiver = new XmlReceiver<ExchangeFolderAssociationList>();
            BasicSender sender = new BasicSender();
            // This runs the request in the blocking form.
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Returns all ExchangeFolderAssociations for a particular user asynchronously.
        /// </summary>
        /// <param name="emailAddress">User's email address.</param>
        /// <param name="successCallback"></param>
        /// <param name="errorCallback"></param>
        /// <param name="impersonationSettings"></param>
        public RestMethodCall GetExchangeFolderAssociationsForMailboxAsync(String emailAddress, Action<ExchangeFolderAssociationList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            // This must match the id used by GetExchangeFolderAssociationsForMailbox.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // The route is the same single-segment mailbox route as the blocking form.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/exchangefolderassociations/{1}", kmDomainUserId, emailAddress);
            XmlReceiver<ExchangeFolderAssociationList> receiver = new XmlReceiver<ExchangeFolderAssociationList>(successCallback, errorCallback);
            BasicSender sender = new BasicSender();
            // The request runs without blocking.
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Returns all the ExchangeFolderAssociations for the currently logged-in user.
        /// </summary>
        /// <param name="impersonationSettings">ImpersonationSettings.</param>
        public ExchangeFolderAssociationList GetExchangeFolderAssociationsForUser(ImpersonationSettings impersonationSettings = null) {
            // This route has no mailbox segment, so the fixed id in {0} is the only user value in
            // the path. Which user's associations come back rests on the session and impersonation
            // settings.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // Of the three association routes, this one is the shortest, with no {1}.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/exchangefolderassociations", kmDomainUserId);
            XmlReceiver<ExchangeFolderAssociationList> receiver = new XmlReceiver<ExchangeFolderAssociationList>();
            BasicSender sender = new BasicSender();
            // This runs the request in the blocking form.
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Returns all ExchangeFolderAssociations for the currently logged-in user asynchronously.
        /// </summary>
        /// <param name="successCallback"></param>
        /// <param name="errorCallback"></param>
        /// <param name="impersonationSettings"></param>
        public RestMethodCall GetExchangeFolderAssociationsForUserAsync(Action<ExchangeFolderAssociationList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            // This must match the id used by GetExchangeFolderAssociationsForUser.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/exchangefolderassociations", kmDomainUserId);
            XmlReceiver<ExchangeFolderAssociationList> receiver = new XmlReceiver<ExchangeFolderAssociationList>(successCallback, errorCallback);
            BasicSender sender = new BasicSender();
            // The request runs without blocking.
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Returns the extended attribute with the specific Id and name.
        /// </summary>
        /// <param name="id">ID of the LorviniaObject.</param>
        /// <param name="name">The attribute name.</param>
        /// <param name="impersonationSettings">ImpersonationSettings.</param>
        public ExtendedAttribute GetExtendedAttribute(String id, String name, ImpersonationSettings impersonationSettings = null) {
            // The same fixed user id fills {0}.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // id fills {1} and name fills {2}. Without the trailing name segment, the route is the
            // list form used by GetExtendedAttributes.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/kmcsobjects/{1}/extendedattributes/{2}", kmDomainUserId, id, name);
            XmlReceiver<ExtendedAttribute> receiver = new XmlReceiver<ExtendedAttribute>();
            BasicSender sender = new BasicSender();
            // This runs the request in the blocking form.
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Returns the extended attribute asynchronously with the specific Id and name.
        /// </summary>
        /// <param name="id">ID of the LorviniaObject.</param>
        /// <param name="name">The attribute name.</param>
        /// <param name="successCallback"></param>
        /// <param name="errorCallback"></param>
        /// <param name="impersonationSettings"></param>
        public RestMethodCall GetExtendedAttributeAsync(String id, String name, Action<ExtendedAttribute> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            // This must match the id used by GetExtendedAttribute.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // The route matches the blocking form: object id first, then the attribute name.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/kmcsobjects/{1}/extendedattributes/{2}", kmDomainUserId, id, name);
            XmlReceiver<ExtendedAttribute> receiver = new XmlReceiver<ExtendedAttribute>(successCallback, errorCallback);
            BasicSender sender = new BasicSender();
            // The request runs without blocking.
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Returns the list of extended attributes for the LorviniaObject specified by Id.
        /// </summary>
        /// <param name="id">ID of the LorviniaObject.</param>
        /// <param name="impersonationSettings">ImpersonationSettings.</param>
        public ExtendedAttributeList GetExtendedAttributes(String id, ImpersonationSettings impersonationSettings = null) {
            // The same fixed user id fills {0}.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // This is the collection route, which returns every extended attribute of object id in
            // one list.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/kmcsobjects/{1}/extendedattributes", kmDomainUserId, id);
            XmlReceiver<ExtendedAttributeList> receiver = new XmlReceiver<ExtendedAttributeList>();
            BasicSender sender = new BasicSender();
            // This runs the request in the blocking form.
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Returns the list of extended attributes for the LorviniaObject specified by Id asynchronously.
        /// </summary>
        /// <param name="id">ID of the LorviniaObject.</param>
        /// <param name="successCallback"></param>
        /// <param name="errorCallback"></param>
        /// <param name="impersonationSettings"></param>
        public RestMethodCall GetExtendedAttributesAsync(String id, Action<ExtendedAttributeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            // This must match the id used by GetExtendedAttributes.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/kmcsobjects/{1}/extendedattributes", kmDomainUserId, id);
            XmlReceiver<ExtendedAttributeList> receiver = new XmlReceiver<ExtendedAttributeList>(successCallback, errorCallback);
            BasicSender sender = new BasicSender();
            // The request runs without blocking.
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Retrieves the user's favourite contexts.
        /// </summary>
        /// <param name="impersonationSettings">ImpersonationSettings.</param>
        public ContextList GetFavouriteContexts(ImpersonationSettings impersonationSettings = null) {
            // The same fixed user id fills {0}; the route takes no other argument.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // The favourites route needs no parameters beyond the user segment.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/favourites", kmDomainUserId);
            XmlReceiver<ContextList> receiver = new XmlReceiver<ContextList>();
            BasicSender sender = new BasicSender();
            // This runs the request in the blocking form.
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Retrieves the user's favourite contexts asynchronously.
        /// </summary>
        /// <param name="successCallback"></param>
        /// <param name="errorCallback"></param>
        /// <param name="impersonationSettings"></param>
        public RestMethodCall GetFavouriteContextsAsync(Action<ContextList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            // This must match the id used by GetFavouriteContexts.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/favourites", kmDomainUserId);
            XmlReceiver<ContextList> receiver = new XmlReceiver<ContextList>(successCallback, errorCallback);
            BasicSender sender = new BasicSender();
            // The request runs without blocking.
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Retrieves the supported Garnero file types.
        /// </summary>
        /// <param name="impersonationSettings">ImpersonationSettings.</param>
        public FileTypeList GetFileTypes(ImpersonationSettings impersonationSettings = null) {
            // The same fixed user id fills {0}.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // The "fileTypes" segment is camel-cased, unlike the lower-case segments of the other
            // routes; the path must match exactly as written here.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/fileTypes", kmDomainUserId);
            XmlReceiver<FileTypeList> receiver = new XmlReceiver<FileTypeList>();
            BasicSender sender = new BasicSender();
            // This runs the request in the blocking form.
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Retrieves the supported Garnero file types asynchronously.
        /// </summary>
        /// <param name="successCallback"></param>
        /// <param name="errorCallback"></param>
        /// <param name="impersonationSettings"></param>
        public RestMethodCall GetFileTypesAsync(Action<FileTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            // This must match the id used by GetFileTypes, including the camel-cased segment in
            // the route.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/fileTypes", kmDomainUserId);
            XmlReceiver<FileTypeList> receiver = new XmlReceiver<FileTypeList>(successCallback, errorCallback);
            BasicSender sender = new BasicSender();
            // The request runs without blocking.
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Retrieves a group by ID.
        /// </summary>
        /// <param name="groupId">The Group Id.</param>
        /// <param name="impersonationSettings">ImpersonationSettings.</param>
        public Group GetGroup(String groupId, ImpersonationSettings impersonationSettings = null) {
            // The same fixed user id fills {0}.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // groupId fills {1}. The same prefix followed by "/users" is the membership route in
            // GetGroupUsers.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/groups/{1}", kmDomainUserId, groupId);
            XmlReceiver<Group> receiver = new XmlReceiver<Group>();
            BasicSender sender = new BasicSender();
            // This runs the request in the blocking form.
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Retrieves a group by ID asynchronously.
        /// </summary>
        /// <param name="groupId">The Group Id.</param>
        /// <param name="successCallback"></param>
        /// <param name="errorCallback"></param>
        /// <param name="impersonationSettings"></param>
        public RestMethodCall GetGroupAsync(String groupId, Action<Group> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            // This must match the id used by GetGroup.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/groups/{1}", kmDomainUserId, groupId);
            XmlReceiver<Group> receiver = new XmlReceiver<Group>(successCallback, errorCallback);
            BasicSender sender = new BasicSender();
            // The request runs without blocking.
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Retrieves a group by Name.
        /// </summary>
        /// <param name="groupName">The Group name.</param>
        /// <param name="impersonationSettings">ImpersonationSettings.</param>
        public Group GetGroupByName(String groupName, ImpersonationSettings impersonationSettings = null) {
            // The same fixed user id fills {0}; the group name is not part of the path.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // This is a POST with the name in the body, so a name containing path characters such
            // as a slash does not change the route. The Old variant below puts the name in the
            // path instead.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/groups/byname", kmDomainUserId);
            XmlReceiver<Group> receiver = new XmlReceiver<Group>();
            // The TextSender sends groupName as the raw request body.
            TextSender sender = new TextSender(groupName);
            // This runs the request in the blocking form.
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Retrieves a group by Name asynchronously.
        /// </summary>
        /// <param name="groupName">The Group name.</param>
        /// <param name="successCallback"></param>
        /// <param name="errorCallback"></param>
        /// <param name="impersonationSettings"></param>
        public RestMethodCall GetGroupByNameAsync(String groupName, Action<Group> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            // This must match the id used by GetGroupByName.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/groups/byname", kmDomainUserId);
            XmlReceiver<Group> receiver = new XmlReceiver<Group>(successCallback, errorCallback);
            // The group name is sent as the body, exactly as in the blocking form.
            TextSender sender = new TextSender(groupName);
            // The request runs without blocking.
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Retrieves a group by Name.
        /// </summary>
        /// <param name="groupName">The Group name.</param>
        /// <param name="impersonationSettings">ImpersonationSettings.</param>
        public Group GetGroupByNameOld(String groupName, ImpersonationSettings impersonationSettings = null) {
            // The same fixed user id fills {0}.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // Here groupName fills {1} as a path segment of a GET. This differs from
            // GetGroupByName, which sends the name in the body of a POST.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/groups/byname/{1}", kmDomainUserId, groupName);
            XmlReceiver<Group> receiver = new XmlReceiver<Group>();
            BasicSender sender = new BasicSender();
            // This runs the request in the blocking form.
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Retrieves a group by Name asynchronously.
        /// </summary>
        /// <param name="groupName">The Group name.</param>
        /// <param name="successCallback"></param>
        /// <param name="errorCallback"></param>
        /// <param name="impersonationSettings"></param>
        public RestMethodCall GetGroupByNameOldAsync(String groupName, Action<Group> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            // This must match the id used by GetGroupByNameOld.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // The name goes in the path here, as in the blocking Old form.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/groups/byname/{1}", kmDomainUserId, groupName);
            XmlReceiver<Group> receiver = new XmlReceiver<Group>(successCallback, errorCallback);
            BasicSender sender = new BasicSender();
            // The request runs without blocking.
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Retrieves all users in a group.
        /// </summary>
        /// <param name="groupId">The Group ID.</param>
        /// <param name="impersonationSettings">ImpersonationSettings.</param>
        public UserList GetGroupUsers(String groupId, ImpersonationSettings impersonationSettings = null) {
            // The same fixed user id fills {0}.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // This is the GetGroup route with "/users" appended, so it returns the group's members
            // rather than the group itself.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/groups/{1}/users", kmDomainUserId, groupId);
            XmlReceiver<UserList> receiver = new XmlReceiver<UserList>();
            BasicSender sender = new BasicSender();
            // This runs the request in the blocking form.
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Retrieves all users in a group asynchronously.
        /// </summary>
        /// <param name="groupId">The Group ID.</param>
        /// <param name="successCallback"></param>
        /// <param name="errorCallback"></param>
        /// <param name="impersonationSettings"></param>
        public RestMethodCall GetGroupUsersAsync(String groupId, Action<UserList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            // This must match the id used by GetGroupUsers.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/groups/{1}/users", kmDomainUserId, groupId);
            XmlReceiver<UserList> receiver = new XmlReceiver<UserList>(successCallback, errorCallback);
            BasicSender sender = new BasicSender();
            // The request runs without blocking.
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Retrieves a list of groups.
        /// </summary>
        /// <param name="impersonationSettings">ImpersonationSettings.</param>
        public GroupList GetGroups(ImpersonationSettings impersonationSettings = null) {
            // The same fixed user id fills {0}.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // This is the collection route with no group segment.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/groups", kmDomainUserId);
            XmlReceiver<GroupList> receiver = new XmlReceiver<GroupList>();
            BasicSender sender = new BasicSender();
            // This runs the request in the blocking form.
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Retrieves a list of groups asynchronously.
        /// </summary>
        /// <param name="successCallback"></param>
        /// <param name="errorCallback"></param>
        /// <param name="impersonationSettings"></param>
        public RestMethodCall GetGroupsAsync(Action<GroupList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            // This must match the id used by GetGroups.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/groups", kmDomainUserId);
            XmlReceiver<GroupList> receiver = new XmlReceiver<GroupList>(successCallback, errorCallback);
            BasicSender sender = new BasicSender();
            // The request runs without blocking.
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Get the basic information for any LorviniaObject.
        /// </summary>
        /// <param name="lorviniaObjectId">The LorviniaObject ID to be retrieved.</param>
        /// <param name="impersonationSettings">ImpersonationSettings.</param>
        public LorviniaObject GetLorviniaObject(String lorviniaObjectId, ImpersonationSettings impersonationSettings = null) {
            // The same fixed user id fills {0}.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // This is the base object route. The author, category, comment and extended-attribute
            // routes all extend it with one more segment.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/kmcsobjects/{1}", kmDomainUserId, lorviniaObjectId);
            XmlReceiver<LorviniaObject> receiver = new XmlReceiver<LorviniaObject>();
            BasicSender sender = new BasicSender();
            // This runs the request in the blocking form.
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Get the basic information for any LorviniaObject asynchronously.
        /// </summary>
        /// <param name="lorviniaObjectId">The LorviniaObject ID to be retrieved.</param>
        /// <param name="successCallback"></param>
        /// <param name="errorCallback"></param>
        /// <param name="impersonationSettings"></param>
        public RestMethodCall GetLorviniaObjectAsync(String lorviniaObjectId, Action<LorviniaObject> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            // This must match the id used by GetLorviniaObject.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/kmcsobjects/{1}", kmDomainUserId, lorviniaObjectId);
            XmlReceiver<LorviniaObject> receiver = new XmlReceiver<LorviniaObject>(successCallback, errorCallback);
            BasicSender sender = new BasicSender();
            // The request runs without blocking.
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Get the author information for an artifact.
        /// </summary>
        /// <param name="id">The artifact.</param>
        /// <param name="impersonationSettings">ImpersonationSettings.</param>
        public UserList GetLorviniaObjectAuthors(String id, ImpersonationSettings impersonationSettings = null) {
            // The same fixed user id fills {0}.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // This is the object route with "/authors" appended; the authors come back as a
            // UserList, the same type GetGroupUsers returns.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/kmcsobjects/{1}/authors", kmDomainUserId, id);
            XmlReceiver<UserList> receiver = new XmlReceiver<UserList>();
            BasicSender sender = new BasicSender();
            // This runs the request in the blocking form.
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Get the author information for an artifact asynchronously.
        /// </summary>
        /// <param name="id">The artifact.</param>
        /// <param name="successCallback"></param>
        /// <param name="errorCallback"></param>
        /// <param name="impersonationSettings"></param>
        public RestMethodCall GetLorviniaObjectAuthorsAsync(String id, Action<UserList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            // This must match the id used by GetLorviniaObjectAuthors.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/kmcsobjects/{1}/authors", kmDomainUserId, id);
            XmlReceiver<UserList> receiver = new XmlReceiver<UserList>(successCallback, errorCallback);
            BasicSender sender = new BasicSender();
            // The request runs without blocking.
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Retrieves contexts bonded to an object.
        /// </summary>
        /// <param name="id">The Id of the Lorvinia Object.</param>
        /// <param name="impersonationSettings">ImpersonationSettings.</param>
        public BondList GetLorviniaObjectBonds(String id, ImpersonationSettings impersonationSettings = null) {
            // The same fixed user id fills {0}.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // The object segment here is "kmcsobject", not "kmcsobjects" as in the neighbouring
            // routes; the async form uses the same path.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/kmcsobject/{1}/bonds", kmDomainUserId, id);
            XmlReceiver<BondList> receiver = new XmlReceiver<BondList>();
            BasicSender sender = new BasicSender();
            // This runs the request in the blocking form.
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Retrieves contexts bonded to an object asynchronously.
        /// </summary>
        /// <param name="id">The Id of the Lorvinia Object.</param>
        /// <param name="successCallback"></param>
        /// <param name="errorCallback"></param>
        /// <param name="impersonationSettings"></param>
        public RestMethodCall GetLorviniaObjectBondsAsync(String id, Action<BondList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            // This must match the id used by GetLorviniaObjectBonds.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // The route must stay identical to the blocking form, including its object segment.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/kmcsobject/{1}/bonds", kmDomainUserId, id);
            XmlReceiver<BondList> receiver = new XmlReceiver<BondList>(successCallback, errorCallback);
            BasicSender sender = new BasicSender();
            // The request runs without blocking.
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// This is only for LorviniaObjects of type Collection (etc).
        /// </summary>
        /// <param name="id">Id of the Lorvinia Object.</param>
        /// <param name="impersonationSettings">ImpersonationSettings.</param>
        public CategoryList GetLorviniaObjectCategories(String id, ImpersonationSettings impersonationSettings = null) {
            // The same fixed user id fills {0}.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // This is the object route with "/categories" appended.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/kmcsobjects/{1}/categories", kmDomainUserId, id);
            XmlReceiver<CategoryList> receiver = new XmlReceiver<CategoryList>();
            BasicSender sender = new BasicSender();
            // This runs the request in the blocking form.
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// This is only for LorviniaObjects of type Collection (etc) asynchronously.
        /// </summary>
        /// <param name="id">Id of the Lorvinia Object.</param>
        /// <param name="successCallback"></param>
        /// <param name="errorCallback"></param>
        /// <param name="impersonationSettings"></param>
        public RestMethodCall GetLorviniaObjectCategoriesAsync(String id, Action<CategoryList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            // This must match the id used by GetLorviniaObjectCategories.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/kmcsobjects/{1}/categories", kmDomainUserId, id);
            XmlReceiver<CategoryList> receiver = new XmlReceiver<CategoryList>(successCallback, errorCallback);
            BasicSender sender = new BasicSender();
            // The request runs without blocking.
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Returns all comments associated with the LorviniaObject identified by Id.
        /// </summary>
        /// <param name="objectId">Id of the object you want comments for.</param>
        /// <param name="impersonationSettings">ImpersonationSettings.</param>
        public CommentList GetLorviniaObjectComments(String objectId, ImpersonationSettings impersonationSettings = null) {
            // The same fixed user id fills {0}.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // objectId fills {1}, and "/comments" is appended to the object route.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/kmcsobjects/{1}/comments", kmDomainUserId, objectId);
            XmlReceiver<CommentList> receiver = new XmlReceiver<CommentList>();
            BasicSender sender = new BasicSender();
            // This runs the request in the blocking form; the comments are read from the receiver
            // once it returns.
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }
    }
}
