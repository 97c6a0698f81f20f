using System;
using System.Collections.Generic;
using System.IO;
using Garnero.Services.Rest;
using Garnero.Services.Rest.Receivers;

namespace Garnero.Services.ContextStore {
    // The IMainService members that MainService.cs and MainService.Queries.cs do not hold, in their pattern:
    // fixed user segment {0}, id arguments in the path, other arguments as optional query parameters.
    internal partial class MainService {
        public ManagedDocArtifact CopyAttachedDocToManagedDoc(string artifactId, string filename, string contentHash, string targetContainerId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/attachedDocToManagedDoc/{1}/{2}/copy", kmDomainUserId, artifactId, targetContainerId);
            call.SetOptionalParameter("filename", filename);
            call.SetOptionalParameter("contentHash", contentHash);
            var receiver = new XmlReceiver<ManagedDocArtifact>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall CopyAttachedDocToManagedDocAsync(string artifactId, string filename, string contentHash, string targetContainerId, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/attachedDocToManagedDoc/{1}/{2}/copy", kmDomainUserId, artifactId, targetContainerId);
            call.SetOptionalParameter("filename", filename);
            call.SetOptionalParameter("contentHash", contentHash);
            var receiver = new XmlReceiver<ManagedDocArtifact>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ManagedDocArtifact CopyManagedDocToAnotherVersion(string artifactId, string versionLabel, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/managedDocToAnotherVersion/{1}/copy", kmDomainUserId, artifactId);
            call.SetOptionalParameter("versionLabel", versionLabel);
            var receiver = new XmlReceiver<ManagedDocArtifact>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall CopyManagedDocToAnotherVersionAsync(string artifactId, string versionLabel, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/managedDocToAnotherVersion/{1}/copy", kmDomainUserId, artifactId);
            call.SetOptionalParameter("versionLabel", versionLabel);
            var receiver = new XmlReceiver<ManagedDocArtifact>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public string CreateArtifactCopy(string artifactId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/artifactCopy/{1}", kmDomainUserId, artifactId);
            var receiver = new TextReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.Text;
        }

        public RestMethodCall CreateArtifactCopyAsync(string artifactId, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/artifactCopy/{1}", kmDomainUserId, artifactId);
            var receiver = new TextReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void CreateAuditMessage(AuditMessage auditMessage, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/auditMessage", kmDomainUserId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<AuditMessage>(auditMessage);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall CreateAuditMessageAsync(AuditMessage auditMessage, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/auditMessage", kmDomainUserId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<AuditMessage>(auditMessage);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void CreateBond(Bond bond, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/bond", kmDomainUserId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<Bond>(bond);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall CreateBondAsync(Bond bond, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/bond", kmDomainUserId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<Bond>(bond);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void CreateComments(CommentList comments, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/comments", kmDomainUserId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<CommentList>(comments);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall CreateCommentsAsync(CommentList comments, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/comments", kmDomainUserId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<CommentList>(comments);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public Context CreateContext(Context context, string dmsIdentifier, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/contexts", kmDomainUserId);
            call.SetOptionalParameter("dmsIdentifier", dmsIdentifier);
            var receiver = new XmlReceiver<Context>();
            var sender = new XmlSender<Context>(context);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall CreateContextAsync(Context context, string dmsIdentifier, Action<Context> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/contexts", kmDomainUserId);
            call.SetOptionalParameter("dmsIdentifier", dmsIdentifier);
            var receiver = new XmlReceiver<Context>(successCallback, errorCallback);
            var sender = new XmlSender<Context>(context);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ContextFolder CreateContextFolder(ContextFolder contextfolder, ImpersonationSettings impersonationSettings = null, string source = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/contextfolders", kmDomainUserId);
            call.SetOptionalParameter("source", source);
            var receiver = new XmlReceiver<ContextFolder>();
            var sender = new XmlSender<ContextFolder>(contextfolder);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall CreateContextFolderAsync(ContextFolder contextfolder, Action<ContextFolder> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null, string source = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/contextfolders", kmDomainUserId);
            call.SetOptionalParameter("source", source);
            var receiver = new XmlReceiver<ContextFolder>(successCallback, errorCallback);
            var sender = new XmlSender<ContextFolder>(contextfolder);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ContextFolder CreateContextFolderPath(string containerId, string contextFolderPath, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/contexts/{1}/contextfolders/path", kmDomainUserId, containerId);
            call.SetOptionalParameter("contextFolderPath", contextFolderPath);
            var receiver = new XmlReceiver<ContextFolder>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall CreateContextFolderPathAsync(string containerId, string contextFolderPath, Action<ContextFolder> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/contexts/{1}/contextfolders/path", kmDomainUserId, containerId);
            call.SetOptionalParameter("contextFolderPath", contextFolderPath);
            var receiver = new XmlReceiver<ContextFolder>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public EmailArtifact CreateEmailArtifact(EmailArtifact emailArtifact, ImpersonationSettings impersonationSettings = null, string source = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/artifacts/emails", kmDomainUserId);
            call.SetOptionalParameter("source", source);
            var receiver = new XmlReceiver<EmailArtifact>();
            var sender = new XmlSender<EmailArtifact>(emailArtifact);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall CreateEmailArtifactAsync(EmailArtifact emailArtifact, Action<EmailArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null, string source = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/artifacts/emails", kmDomainUserId);
            call.SetOptionalParameter("source", source);
            var receiver = new XmlReceiver<EmailArtifact>(successCallback, errorCallback);
            var sender = new XmlSender<EmailArtifact>(emailArtifact);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ExchangeFolderAssociation CreateExchangeFolderAssociation(ExchangeFolderAssociation exchangeFolderAssociation, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/exchangeFolderAssociation", kmDomainUserId);
            var receiver = new XmlReceiver<ExchangeFolderAssociation>();
            var sender = new XmlSender<ExchangeFolderAssociation>(exchangeFolderAssociation);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall CreateExchangeFolderAssociationAsync(ExchangeFolderAssociation exchangeFolderAssociation, Action<ExchangeFolderAssociation> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/exchangeFolderAssociation", kmDomainUserId);
            var receiver = new XmlReceiver<ExchangeFolderAssociation>(successCallback, errorCallback);
            var sender = new XmlSender<ExchangeFolderAssociation>(exchangeFolderAssociation);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public Group CreateGroup(Group group, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/group", kmDomainUserId);
            var receiver = new XmlReceiver<Group>();
            var sender = new XmlSender<Group>(group);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall CreateGroupAsync(Group group, Action<Group> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/group", kmDomainUserId);
            var receiver = new XmlReceiver<Group>(successCallback, errorCallback);
            var sender = new XmlSender<Group>(group);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ManagedDocArtifact CreateManagedDocArtifact(string applyLock, ManagedDocArtifact managedDocArtifact, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/artifacts/manageddocs", kmDomainUserId);
            call.SetOptionalParameter("applyLock", applyLock);
            var receiver = new XmlReceiver<ManagedDocArtifact>();
            var sender = new XmlSender<ManagedDocArtifact>(managedDocArtifact);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall CreateManagedDocArtifactAsync(string applyLock, ManagedDocArtifact managedDocArtifact, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/artifacts/manageddocs", kmDomainUserId);
            call.SetOptionalParameter("applyLock", applyLock);
            var receiver = new XmlReceiver<ManagedDocArtifact>(successCallback, errorCallback);
            var sender = new XmlSender<ManagedDocArtifact>(managedDocArtifact);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ManagedDocArtifact CreateManagedDocArtifactNew(string applyLock, ManagedDocArtifact managedDocArtifact, string requestSource, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/artifacts/manageddocs/withsource", kmDomainUserId);
            call.SetOptionalParameter("applyLock", applyLock);
            call.SetOptionalParameter("requestSource", requestSource);
            var receiver = new XmlReceiver<ManagedDocArtifact>();
            var sender = new XmlSender<ManagedDocArtifact>(managedDocArtifact);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall CreateManagedDocArtifactAsyncNew(string applyLock, ManagedDocArtifact managedDocArtifact, string requestSource, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/artifacts/manageddocs/withsource", kmDomainUserId);
            call.SetOptionalParameter("applyLock", applyLock);
            call.SetOptionalParameter("requestSource", requestSource);
            var receiver = new XmlReceiver<ManagedDocArtifact>(successCallback, errorCallback);
            var sender = new XmlSender<ManagedDocArtifact>(managedDocArtifact);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public SavedSearch CreateSavedSearch(SavedSearch savedSearch, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/savedsearches", kmDomainUserId);
            var receiver = new XmlReceiver<SavedSearch>();
            var sender = new XmlSender<SavedSearch>(savedSearch);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall CreateSavedSearchAsync(SavedSearch savedSearch, Action<SavedSearch> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/savedsearches", kmDomainUserId);
            var receiver = new XmlReceiver<SavedSearch>(successCallback, errorCallback);
            var sender = new XmlSender<SavedSearch>(savedSearch);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public StorageTier CreateStorageTier(StorageTier storageTier, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/storageTier", kmDomainUserId);
            var receiver = new XmlReceiver<StorageTier>();
            var sender = new XmlSender<StorageTier>(storageTier);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall CreateStorageTierAsync(StorageTier storageTier, Action<StorageTier> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/storageTier", kmDomainUserId);
            var receiver = new XmlReceiver<StorageTier>(successCallback, errorCallback);
            var sender = new XmlSender<StorageTier>(storageTier);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public User CreateUser(User user, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/users", kmDomainUserId);
            var receiver = new XmlReceiver<User>();
            var sender = new XmlSender<User>(user);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall CreateUserAsync(User user, Action<User> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/users", kmDomainUserId);
            var receiver = new XmlReceiver<User>(successCallback, errorCallback);
            var sender = new XmlSender<User>(user);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public UserEmailAddress CreateUserEmailAddress(string targetId, UserEmailAddress userEmailAddress, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/userEmailAddress/{1}", kmDomainUserId, targetId);
            var receiver = new XmlReceiver<UserEmailAddress>();
            var sender = new XmlSender<UserEmailAddress>(userEmailAddress);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall CreateUserEmailAddressAsync(string targetId, UserEmailAddress userEmailAddress, Action<UserEmailAddress> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/userEmailAddress/{1}", kmDomainUserId, targetId);
            var receiver = new XmlReceiver<UserEmailAddress>(successCallback, errorCallback);
            var sender = new XmlSender<UserEmailAddress>(userEmailAddress);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public UserEmailAddressList CreateUserEmailAddresses(string targetId, UserEmailAddressList userEmailAddresses, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/userEmailAddresses/{1}", kmDomainUserId, targetId);
            var receiver = new XmlReceiver<UserEmailAddressList>();
            var sender = new XmlSender<UserEmailAddressList>(userEmailAddresses);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall CreateUserEmailAddressesAsync(string targetId, UserEmailAddressList userEmailAddresses, Action<UserEmailAddressList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/userEmailAddresses/{1}", kmDomainUserId, targetId);
            var receiver = new XmlReceiver<UserEmailAddressList>(successCallback, errorCallback);
            var sender = new XmlSender<UserEmailAddressList>(userEmailAddresses);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public Container DeleteArtifactsFromContainer(string containerId, ArtifactList artifacts, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/containers/{1}/artifacts/delete", kmDomainUserId, containerId);
            var receiver = new XmlReceiver<Container>();
            var sender = new XmlSender<ArtifactList>(artifacts);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall DeleteArtifactsFromContainerAsync(string containerId, ArtifactList artifacts, Action<Container> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/containers/{1}/artifacts/delete", kmDomainUserId, containerId);
            var receiver = new XmlReceiver<Container>(successCallback, errorCallback);
            var sender = new XmlSender<ArtifactList>(artifacts);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void DeleteBonds(BondList bonds, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/bonds/delete", kmDomainUserId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<BondList>(bonds);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall DeleteBondsAsync(BondList bonds, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/bonds/delete", kmDomainUserId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<BondList>(bonds);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void DeleteContainerOwners(string containerId, LorviniaObjectList owners, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/containerOwners/{1}/delete", kmDomainUserId, containerId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<LorviniaObjectList>(owners);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall DeleteContainerOwnersAsync(string containerId, LorviniaObjectList owners, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/containerOwners/{1}/delete", kmDomainUserId, containerId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<LorviniaObjectList>(owners);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void DeleteExchangeFolderAssociation(ExchangeFolderAssociation exchangeFolderAssociation, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/exchangeFolderAssociation/delete", kmDomainUserId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<ExchangeFolderAssociation>(exchangeFolderAssociation);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall DeleteExchangeFolderAssociationAsync(ExchangeFolderAssociation exchangeFolderAssociation, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/exchangeFolderAssociation/delete", kmDomainUserId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<ExchangeFolderAssociation>(exchangeFolderAssociation);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void DeleteExtendedAttributes(string id, ExtendedAttributeList extendedAttributes, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/extendedAttributes/{1}/delete", kmDomainUserId, id);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<ExtendedAttributeList>(extendedAttributes);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall DeleteExtendedAttributesAsync(string id, ExtendedAttributeList extendedAttributes, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/extendedAttributes/{1}/delete", kmDomainUserId, id);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<ExtendedAttributeList>(extendedAttributes);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void DeleteLorviniaObjects(LorviniaObjectList lorviniaObjects, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/kmcsobjects/delete", kmDomainUserId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<LorviniaObjectList>(lorviniaObjects);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall DeleteLorviniaObjectsAsync(LorviniaObjectList lorviniaObjects, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/kmcsobjects/delete", kmDomainUserId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<LorviniaObjectList>(lorviniaObjects);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void DeleteManagedDocSeries(string seriesId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "DELETE", "LORVINIARest/main/user/{0}/managedDocSeries/{1}", kmDomainUserId, seriesId);
            var receiver = new BasicReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall DeleteManagedDocSeriesAsync(string seriesId, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "DELETE", "LORVINIARest/main/user/{0}/managedDocSeries/{1}", kmDomainUserId, seriesId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void DeletePrincipal(string targetId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "DELETE", "LORVINIARest/main/user/{0}/principal/{1}", kmDomainUserId, targetId);
            var receiver = new BasicReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall DeletePrincipalAsync(string targetId, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "DELETE", "LORVINIARest/main/user/{0}/principal/{1}", kmDomainUserId, targetId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void DeleteRecentArtifacts(string targetUserId, string applicationName, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "DELETE", "LORVINIARest/main/user/{0}/recentArtifacts/{1}", kmDomainUserId, targetUserId);
            call.SetOptionalParameter("applicationName", applicationName);
            var receiver = new BasicReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall DeleteRecentArtifactsAsync(string targetUserId, string applicationName, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "DELETE", "LORVINIARest/main/user/{0}/recentArtifacts/{1}", kmDomainUserId, targetUserId);
            call.SetOptionalParameter("applicationName", applicationName);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void DeleteSavedSearch(string savedSearchId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "DELETE", "LORVINIARest/main/user/{0}/savedsearches/{1}", kmDomainUserId, savedSearchId);
            var receiver = new BasicReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall DeleteSavedSearchAsync(string savedSearchId, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "DELETE", "LORVINIARest/main/user/{0}/savedsearches/{1}", kmDomainUserId, savedSearchId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void DeleteSystemAttributes(SystemAttributeList systemAttributes, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/systemAttributes/delete", kmDomainUserId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<SystemAttributeList>(systemAttributes);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall DeleteSystemAttributesAsync(SystemAttributeList systemAttributes, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/systemAttributes/delete", kmDomainUserId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<SystemAttributeList>(systemAttributes);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void DeleteUserEmailAddresses(string targetId, UserEmailAddressList userEmailAddresses, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/userEmailAddresses/{1}/delete", kmDomainUserId, targetId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<UserEmailAddressList>(userEmailAddresses);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall DeleteUserEmailAddressesAsync(string targetId, UserEmailAddressList userEmailAddresses, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/userEmailAddresses/{1}/delete", kmDomainUserId, targetId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<UserEmailAddressList>(userEmailAddresses);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ManagedDocArtifact FindManagedDocArtifactFromDocIdOrNum(string docIdOrNum, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/managedDocArtifactFromDocIdOrNum/{1}", kmDomainUserId, docIdOrNum);
            var receiver = new XmlReceiver<ManagedDocArtifact>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall FindManagedDocArtifactFromDocIdOrNumAsync(string docIdOrNum, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/managedDocArtifactFromDocIdOrNum/{1}", kmDomainUserId, docIdOrNum);
            var receiver = new XmlReceiver<ManagedDocArtifact>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ArtifactList GeneralSearchForArtifacts(string artifactType, string simpleAqs, string aqsStr, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/artifacts/generalSearch", kmDomainUserId);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("simpleAqs", simpleAqs);
            var receiver = new XmlReceiver<ArtifactList>();
            var sender = new TextSender(aqsStr);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GeneralSearchForArtifactsAsync(string artifactType, string simpleAqs, string aqsStr, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/artifacts/generalSearch", kmDomainUserId);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("simpleAqs", simpleAqs);
            var receiver = new XmlReceiver<ArtifactList>(successCallback, errorCallback);
            var sender = new TextSender(aqsStr);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public PartitionedSearchResult PartitionedGeneralSearchForArtifacts(string artifactType, string simpleAqs, string aqsStr, DateTime fromDate, DateTime toDate, string direction, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/artifacts/generalSearch/partitioned", kmDomainUserId);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("simpleAqs", simpleAqs);
            call.SetOptionalParameter("fromDate", fromDate.ToString("yyyy-MM-ddTHH:mm:ss"));
            call.SetOptionalParameter("toDate", toDate.ToString("yyyy-MM-ddTHH:mm:ss"));
            call.SetOptionalParameter("direction", direction);
            var receiver = new PartitionedSearchXmlReceiver<ArtifactList>();
            var sender = new TextSender(aqsStr);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return new PartitionedSearchResult { ArtifactList = receiver.DataObject, FromDate = receiver.FromDate, ToDate = receiver.ToDate };
        }

        public PrincipalList GetAllPrincipals(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/allPrincipals", kmDomainUserId);
            var receiver = new XmlReceiver<PrincipalList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetAllPrincipalsAsync(Action<PrincipalList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/allPrincipals", kmDomainUserId);
            var receiver = new XmlReceiver<PrincipalList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public Artifact GetArtifact(string artifactId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifacts/{1}", kmDomainUserId, artifactId);
            var receiver = new XmlReceiver<Artifact>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetArtifactAsync(string artifactId, Action<Artifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifacts/{1}", kmDomainUserId, artifactId);
            var receiver = new XmlReceiver<Artifact>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ThemeList GetArtifactThemes(string artifactId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifactThemes/{1}", kmDomainUserId, artifactId);
            var receiver = new XmlReceiver<ThemeList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetArtifactThemesAsync(string artifactId, Action<ThemeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifactThemes/{1}", kmDomainUserId, artifactId);
            var receiver = new XmlReceiver<ThemeList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ArtifactTypeList GetArtifactTypes(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifactTypes", kmDomainUserId);
            var receiver = new XmlReceiver<ArtifactTypeList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetArtifactTypesAsync(Action<ArtifactTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifactTypes", kmDomainUserId);
            var receiver = new XmlReceiver<ArtifactTypeList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public AttachedDoc GetAttachedDoc(string attachedDocId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/attachedDoc/{1}", kmDomainUserId, attachedDocId);
            var receiver = new XmlReceiver<AttachedDoc>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetAttachedDocAsync(string attachedDocId, Action<AttachedDoc> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/attachedDoc/{1}", kmDomainUserId, attachedDocId);
            var receiver = new XmlReceiver<AttachedDoc>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public AuditMessageList GetAuditHistory(string id, string fromDate, string toDate, string auditUserId, string auditType, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/kmcsobjects/{1}/audithistory", kmDomainUserId, id);
            call.SetOptionalParameter("fromDate", fromDate);
            call.SetOptionalParameter("toDate", toDate);
            call.SetOptionalParameter("auditUserId", auditUserId);
            call.SetOptionalParameter("auditType", auditType);
            var receiver = new XmlReceiver<AuditMessageList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetAuditHistoryAsync(string id, string fromDate, string toDate, string auditUserId, string auditType, Action<AuditMessageList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/kmcsobjects/{1}/audithistory", kmDomainUserId, id);
            call.SetOptionalParameter("fromDate", fromDate);
            call.SetOptionalParameter("toDate", toDate);
            call.SetOptionalParameter("auditUserId", auditUserId);
            call.SetOptionalParameter("auditType", auditType);
            var receiver = new XmlReceiver<AuditMessageList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public DocSeriesAuditMessageList GetAuditHistoryForSeries(string seriesid, string fromDate, string toDate, string auditUserId, string auditType, string version, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifacts/manageddocs/series/{1}/audithistory", kmDomainUserId, seriesid);
            call.SetOptionalParameter("fromDate", fromDate);
            call.SetOptionalParameter("toDate", toDate);
            call.SetOptionalParameter("auditUserId", auditUserId);
            call.SetOptionalParameter("auditType", auditType);
            call.SetOptionalParameter("version", version);
            var receiver = new XmlReceiver<DocSeriesAuditMessageList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetAuditHistoryForSeriesAsync(string seriesid, string fromDate, string toDate, string auditUserId, string auditType, string version, Action<DocSeriesAuditMessageList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifacts/manageddocs/series/{1}/audithistory", kmDomainUserId, seriesid);
            call.SetOptionalParameter("fromDate", fromDate);
            call.SetOptionalParameter("toDate", toDate);
            call.SetOptionalParameter("auditUserId", auditUserId);
            call.SetOptionalParameter("auditType", auditType);
            call.SetOptionalParameter("version", version);
            var receiver = new XmlReceiver<DocSeriesAuditMessageList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public TreeNodeList GetAutofileContTreeNodesForEmail(EmailArtifact emailArtifact, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/treenodes/autofile", kmDomainUserId);
            var receiver = new XmlReceiver<TreeNodeList>();
            var sender = new XmlSender<EmailArtifact>(emailArtifact);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetAutofileContTreeNodesForEmailAsync(EmailArtifact emailArtifact, Action<TreeNodeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/treenodes/autofile", kmDomainUserId);
            var receiver = new XmlReceiver<TreeNodeList>(successCallback, errorCallback);
            var sender = new XmlSender<EmailArtifact>(emailArtifact);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ContextList GetBillingContexts(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/billing", kmDomainUserId);
            var receiver = new XmlReceiver<ContextList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetBillingContextsAsync(Action<ContextList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/billing", kmDomainUserId);
            var receiver = new XmlReceiver<ContextList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public BondTypeList GetBondTypes(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/bondTypes", kmDomainUserId);
            var receiver = new XmlReceiver<BondTypeList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetBondTypesAsync(Action<BondTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/bondTypes", kmDomainUserId);
            var receiver = new XmlReceiver<BondTypeList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public CategoryList GetCategories(string compositeObjectType, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/categories", kmDomainUserId);
            call.SetOptionalParameter("compositeObjectType", compositeObjectType);
            var receiver = new XmlReceiver<CategoryList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetCategoriesAsync(string compositeObjectType, Action<CategoryList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/categories", kmDomainUserId);
            call.SetOptionalParameter("compositeObjectType", compositeObjectType);
            var receiver = new XmlReceiver<CategoryList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public LorviniaObjectList GetCategoryLorviniaObjects(string name, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/categoryLorviniaObjects/{1}", kmDomainUserId, name);
            var receiver = new XmlReceiver<LorviniaObjectList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetCategoryLorviniaObjectsAsync(string name, Action<LorviniaObjectList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/categoryLorviniaObjects/{1}", kmDomainUserId, name);
            var receiver = new XmlReceiver<LorviniaObjectList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public Container GetContainer(string containerId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/containers/{1}", kmDomainUserId, containerId);
            var receiver = new XmlReceiver<Container>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetContainerAsync(string containerId, Action<Container> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/containers/{1}", kmDomainUserId, containerId);
            var receiver = new XmlReceiver<Container>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ArtifactList GetContainerArtifacts(string containerId, string artifactType, string idOnly, string newerThanId, string fromResultN, string toResultN, string application, string @extension, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/containers/{1}/artifacts", kmDomainUserId, containerId);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("idOnly", idOnly);
            call.SetOptionalParameter("newerThanId", newerThanId);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            call.SetOptionalParameter("application", application);
            call.SetOptionalParameter("extension", @extension);
            var receiver = new XmlReceiver<ArtifactList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetContainerArtifactsAsync(string containerId, string artifactType, string idOnly, string newerThanId, string fromResultN, string toResultN, string application, string @extension, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/containers/{1}/artifacts", kmDomainUserId, containerId);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("idOnly", idOnly);
            call.SetOptionalParameter("newerThanId", newerThanId);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            call.SetOptionalParameter("application", application);
            call.SetOptionalParameter("extension", @extension);
            var receiver = new XmlReceiver<ArtifactList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ContainerChangeSetList GetContainerArtifactsChangeSet(ContainerList containerStates, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/containerArtifactsChangeSet", kmDomainUserId);
            var receiver = new XmlReceiver<ContainerChangeSetList>();
            var sender = new XmlSender<ContainerList>(containerStates);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetContainerArtifactsChangeSetAsync(ContainerList containerStates, Action<ContainerChangeSetList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/containerArtifactsChangeSet", kmDomainUserId);
            var receiver = new XmlReceiver<ContainerChangeSetList>(successCallback, errorCallback);
            var sender = new XmlSender<ContainerList>(containerStates);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public string GetContainerArtifactsCount(string containerId, string artifactType, string idOnly, string newerThanId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/containers/{1}/artifacts/count", kmDomainUserId, containerId);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("idOnly", idOnly);
            call.SetOptionalParameter("newerThanId", newerThanId);
            var receiver = new TextReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.Text;
        }

        public RestMethodCall GetContainerArtifactsCountAsync(string containerId, string artifactType, string idOnly, string newerThanId, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/containers/{1}/artifacts/count", kmDomainUserId, containerId);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("idOnly", idOnly);
            call.SetOptionalParameter("newerThanId", newerThanId);
            var receiver = new TextReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ArtifactList GetContainerArtifactsEmailAddressFilter(string containerId, string artifactType, string idOnly, EmailAddressList emailAddresses, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/containerArtifactsEmailAddressFilter/{1}", kmDomainUserId, containerId);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("idOnly", idOnly);
            var receiver = new XmlReceiver<ArtifactList>();
            var sender = new XmlSender<EmailAddressList>(emailAddresses);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetContainerArtifactsEmailAddressFilterAsync(string containerId, string artifactType, string idOnly, EmailAddressList emailAddresses, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/containerArtifactsEmailAddressFilter/{1}", kmDomainUserId, containerId);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("idOnly", idOnly);
            var receiver = new XmlReceiver<ArtifactList>(successCallback, errorCallback);
            var sender = new XmlSender<EmailAddressList>(emailAddresses);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ArtifactList GetContainerArtifactsEmailDomainFilter(string containerId, string artifactType, string idOnly, EmailDomainList emailDomains, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/containerArtifactsEmailDomainFilter/{1}", kmDomainUserId, containerId);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("idOnly", idOnly);
            var receiver = new XmlReceiver<ArtifactList>();
            var sender = new XmlSender<EmailDomainList>(emailDomains);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetContainerArtifactsEmailDomainFilterAsync(string containerId, string artifactType, string idOnly, EmailDomainList emailDomains, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/containerArtifactsEmailDomainFilter/{1}", kmDomainUserId, containerId);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("idOnly", idOnly);
            var receiver = new XmlReceiver<ArtifactList>(successCallback, errorCallback);
            var sender = new XmlSender<EmailDomainList>(emailDomains);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ArtifactList GetContainerArtifactsThemeFilter(string containerId, string artifactType, string idOnly, ThemeList themes, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/containerArtifactsThemeFilter/{1}", kmDomainUserId, containerId);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("idOnly", idOnly);
            var receiver = new XmlReceiver<ArtifactList>();
            var sender = new XmlSender<ThemeList>(themes);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetContainerArtifactsThemeFilterAsync(string containerId, string artifactType, string idOnly, ThemeList themes, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/containerArtifactsThemeFilter/{1}", kmDomainUserId, containerId);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("idOnly", idOnly);
            var receiver = new XmlReceiver<ArtifactList>(successCallback, errorCallback);
            var sender = new XmlSender<ThemeList>(themes);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ArtifactList GetContainerArtifactsUserFilter(string containerId, string artifactType, string idOnly, UserList users, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/containerArtifactsUserFilter/{1}", kmDomainUserId, containerId);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("idOnly", idOnly);
            var receiver = new XmlReceiver<ArtifactList>();
            var sender = new XmlSender<UserList>(users);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetContainerArtifactsUserFilterAsync(string containerId, string artifactType, string idOnly, UserList users, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/containerArtifactsUserFilter/{1}", kmDomainUserId, containerId);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("idOnly", idOnly);
            var receiver = new XmlReceiver<ArtifactList>(successCallback, errorCallback);
            var sender = new XmlSender<UserList>(users);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ContainerChangeSet GetContainerChangeSet(string artifactTypes, Container container, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/containerChangeSet", kmDomainUserId);
            call.SetOptionalParameter("artifactTypes", artifactTypes);
            var receiver = new XmlReceiver<ContainerChangeSet>();
            var sender = new XmlSender<Container>(container);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetContainerChangeSetAsync(string artifactTypes, Container container, Action<ContainerChangeSet> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/containerChangeSet", kmDomainUserId);
            call.SetOptionalParameter("artifactTypes", artifactTypes);
            var receiver = new XmlReceiver<ContainerChangeSet>(successCallback, errorCallback);
            var sender = new XmlSender<Container>(container);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public string GetContainerFolderPath(string containerId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/containerFolderPath/{1}", kmDomainUserId, containerId);
            var receiver = new TextReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.Text;
        }

        public RestMethodCall GetContainerFolderPathAsync(string containerId, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/containerFolderPath/{1}", kmDomainUserId, containerId);
            var receiver = new TextReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public LorviniaObjectList GetContainerOwners(string containerId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/containerOwners/{1}", kmDomainUserId, containerId);
            var receiver = new XmlReceiver<LorviniaObjectList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetContainerOwnersAsync(string containerId, Action<LorviniaObjectList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/containerOwners/{1}", kmDomainUserId, containerId);
            var receiver = new XmlReceiver<LorviniaObjectList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ContainerTypeList GetContainerTypes(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/containerTypes", kmDomainUserId);
            var receiver = new XmlReceiver<ContainerTypeList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetContainerTypesAsync(Action<ContainerTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/containerTypes", kmDomainUserId);
            var receiver = new XmlReceiver<ContainerTypeList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ContainerList GetContainersFromArtifact(string artifactId, string restrict, string containerType, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/containersFromArtifact/{1}", kmDomainUserId, artifactId);
            call.SetOptionalParameter("restrict", restrict);
            call.SetOptionalParameter("containerType", containerType);
            var receiver = new XmlReceiver<ContainerList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetContainersFromArtifactAsync(string artifactId, string restrict, string containerType, Action<ContainerList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/containersFromArtifact/{1}", kmDomainUserId, artifactId);
            call.SetOptionalParameter("restrict", restrict);
            call.SetOptionalParameter("containerType", containerType);
            var receiver = new XmlReceiver<ContainerList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ContainerList GetContainersFromExternalTags(string externalTags, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/containers/externaltags", kmDomainUserId);
            call.SetOptionalParameter("externalTags", externalTags);
            var receiver = new XmlReceiver<ContainerList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetContainersFromExternalTagsAsync(string externalTags, Action<ContainerList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/containers/externaltags", kmDomainUserId);
            call.SetOptionalParameter("externalTags", externalTags);
            var receiver = new XmlReceiver<ContainerList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public Context GetContext(string containerId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/{1}", kmDomainUserId, containerId);
            var receiver = new XmlReceiver<Context>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetContextAsync(string containerId, Action<Context> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/{1}", kmDomainUserId, containerId);
            var receiver = new XmlReceiver<Context>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public Context GetContextFromRootContainerId(string containerId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/rootcontainer/{1}", kmDomainUserId, containerId);
            var receiver = new XmlReceiver<Context>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetContextFromRootContainerIdAsync(string containerId, Action<Context> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/rootcontainer/{1}", kmDomainUserId, containerId);
            var receiver = new XmlReceiver<Context>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ContextFolder GetContextFolder(string containerId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contextfolders/{1}", kmDomainUserId, containerId);
            var receiver = new XmlReceiver<ContextFolder>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetContextFolderAsync(string containerId, Action<ContextFolder> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contextfolders/{1}", kmDomainUserId, containerId);
            var receiver = new XmlReceiver<ContextFolder>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ContextFolderList GetContextFoldersFromCtxt(string containerId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/{1}/contextfolders", kmDomainUserId, containerId);
            var receiver = new XmlReceiver<ContextFolderList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetContextFoldersFromCtxtAsync(string containerId, Action<ContextFolderList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/{1}/contextfolders", kmDomainUserId, containerId);
            var receiver = new XmlReceiver<ContextFolderList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public Context GetContextFromCode(string code, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/code/{1}", kmDomainUserId, code);
            var receiver = new XmlReceiver<Context>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetContextFromCodeAsync(string code, Action<Context> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/code/{1}", kmDomainUserId, code);
            var receiver = new XmlReceiver<Context>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public Context GetContextFromCodeOld(string code, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/code/{1}/old", kmDomainUserId, code);
            var receiver = new XmlReceiver<Context>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetContextFromCodeOldAsync(string code, Action<Context> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/code/{1}/old", kmDomainUserId, code);
            var receiver = new XmlReceiver<Context>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public TreeNodeList GetContextTree(string containerId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/{1}/tree", kmDomainUserId, containerId);
            var receiver = new XmlReceiver<TreeNodeList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetContextTreeAsync(string containerId, Action<TreeNodeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/{1}/tree", kmDomainUserId, containerId);
            var receiver = new XmlReceiver<TreeNodeList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ContextTypeList GetContextTypes(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contextTypes", kmDomainUserId);
            var receiver = new XmlReceiver<ContextTypeList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetContextTypesAsync(Action<ContextTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contextTypes", kmDomainUserId);
            var receiver = new XmlReceiver<ContextTypeList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ContextList GetContexts(string contextType, string fromResultN, string toResultN, string subGroupingType, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts", kmDomainUserId);
            call.SetOptionalParameter("contextType", contextType);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            call.SetOptionalParameter("subGroupingType", subGroupingType);
            var receiver = new XmlReceiver<ContextList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetContextsAsync(string contextType, string fromResultN, string toResultN, string subGroupingType, Action<ContextList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts", kmDomainUserId);
            call.SetOptionalParameter("contextType", contextType);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            call.SetOptionalParameter("subGroupingType", subGroupingType);
            var receiver = new XmlReceiver<ContextList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public string GetContextsCount(string contextType, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/count", kmDomainUserId);
            call.SetOptionalParameter("contextType", contextType);
            var receiver = new TextReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.Text;
        }

        public RestMethodCall GetContextsCountAsync(string contextType, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/count", kmDomainUserId);
            call.SetOptionalParameter("contextType", contextType);
            var receiver = new TextReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public TreeNodeList GetContextsForSubGroupAsTreeNodes(string fromResultN, string toResultN, string subGroupCode, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/subgroups/{1}/contexts/treenodes", kmDomainUserId, subGroupCode);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            var receiver = new XmlReceiver<TreeNodeList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetContextsForSubGroupAsTreeNodesAsync(string fromResultN, string toResultN, string subGroupCode, Action<TreeNodeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/subgroups/{1}/contexts/treenodes", kmDomainUserId, subGroupCode);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            var receiver = new XmlReceiver<TreeNodeList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public TreeNodeList GetContextsForSubGroupAsTreeNodesOld(string subGroupCode, string fromResultN, string toResultN, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/subgroups/{1}/contexts/treenodes/old", kmDomainUserId, subGroupCode);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            var receiver = new XmlReceiver<TreeNodeList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetContextsForSubGroupAsTreeNodesOldAsync(string subGroupCode, string fromResultN, string toResultN, Action<TreeNodeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/subgroups/{1}/contexts/treenodes/old", kmDomainUserId, subGroupCode);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            var receiver = new XmlReceiver<TreeNodeList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public DelegateList GetDelegates(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/delegates", kmDomainUserId);
            var receiver = new XmlReceiver<DelegateList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetDelegatesAsync(Action<DelegateList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/delegates", kmDomainUserId);
            var receiver = new XmlReceiver<DelegateList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public DocumentTypeList GetDocumentTypes(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/documentTypes", kmDomainUserId);
            var receiver = new XmlReceiver<DocumentTypeList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetDocumentTypesAsync(Action<DocumentTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/documentTypes", kmDomainUserId);
            var receiver = new XmlReceiver<DocumentTypeList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public RestMethodCall GetLorviniaObjectCommentsAsync(string objectId, Action<CommentList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/lorviniaObjectComments/{1}", kmDomainUserId, objectId);
            var receiver = new XmlReceiver<CommentList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public LorviniaObjectList GetLorviniaObjectsByExtendedAttribute(ExtendedAttribute extendedAttribute, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/lorviniaObjectsByExtendedAttribute", kmDomainUserId);
            var receiver = new XmlReceiver<LorviniaObjectList>();
            var sender = new XmlSender<ExtendedAttribute>(extendedAttribute);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetLorviniaObjectsByExtendedAttributeAsync(ExtendedAttribute extendedAttribute, Action<LorviniaObjectList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/lorviniaObjectsByExtendedAttribute", kmDomainUserId);
            var receiver = new XmlReceiver<LorviniaObjectList>(successCallback, errorCallback);
            var sender = new XmlSender<ExtendedAttribute>(extendedAttribute);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public LanguageList GetLanguages(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/languages", kmDomainUserId);
            var receiver = new XmlReceiver<LanguageList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetLanguagesAsync(Action<LanguageList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/languages", kmDomainUserId);
            var receiver = new XmlReceiver<LanguageList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ConfidentialityLevelList GetConfidentialityLevels(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/confidentialityLevels", kmDomainUserId);
            var receiver = new XmlReceiver<ConfidentialityLevelList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetConfidentialityLevelsAsync(Action<ConfidentialityLevelList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/confidentialityLevels", kmDomainUserId);
            var receiver = new XmlReceiver<ConfidentialityLevelList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public LifecycleTypeList GetLifecycleTypes(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/lifecycleTypes", kmDomainUserId);
            var receiver = new XmlReceiver<LifecycleTypeList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetLifecycleTypesAsync(Action<LifecycleTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/lifecycleTypes", kmDomainUserId);
            var receiver = new XmlReceiver<LifecycleTypeList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ManagedDocArtifact GetManagedDocArtifact(string artifactId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifacts/manageddocs/{1}", kmDomainUserId, artifactId);
            var receiver = new XmlReceiver<ManagedDocArtifact>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetManagedDocArtifactAsync(string artifactId, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifacts/manageddocs/{1}", kmDomainUserId, artifactId);
            var receiver = new XmlReceiver<ManagedDocArtifact>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ManagedDocArtifact GetManagedDocArtifactFromDocID(string docId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/managedDocArtifactFromDocID/{1}", kmDomainUserId, docId);
            var receiver = new XmlReceiver<ManagedDocArtifact>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetManagedDocArtifactFromDocIDAsync(string docId, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/managedDocArtifactFromDocID/{1}", kmDomainUserId, docId);
            var receiver = new XmlReceiver<ManagedDocArtifact>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ManagedDocArtifactList GetManagedDocArtifactsFromArtifacts(ArtifactList artifacts, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/artifacts/manageddocs/array", kmDomainUserId);
            var receiver = new XmlReceiver<ManagedDocArtifactList>();
            var sender = new XmlSender<ArtifactList>(artifacts);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetManagedDocArtifactsFromArtifactsAsync(ArtifactList artifacts, Action<ManagedDocArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/artifacts/manageddocs/array", kmDomainUserId);
            var receiver = new XmlReceiver<ManagedDocArtifactList>(successCallback, errorCallback);
            var sender = new XmlSender<ArtifactList>(artifacts);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ManagedDocGroupingList GetManagedDocGroupings(string fileType, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/managedDocGroupings", kmDomainUserId);
            call.SetOptionalParameter("fileType", fileType);
            var receiver = new XmlReceiver<ManagedDocGroupingList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetManagedDocGroupingsAsync(string fileType, Action<ManagedDocGroupingList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/managedDocGroupings", kmDomainUserId);
            call.SetOptionalParameter("fileType", fileType);
            var receiver = new XmlReceiver<ManagedDocGroupingList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ManagedDocArtifact GetManagedDocNextVersion(string seriesId, string versionDepth, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/managedDocNextVersion/{1}", kmDomainUserId, seriesId);
            call.SetOptionalParameter("versionDepth", versionDepth);
            var receiver = new XmlReceiver<ManagedDocArtifact>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetManagedDocNextVersionAsync(string seriesId, string versionDepth, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/managedDocNextVersion/{1}", kmDomainUserId, seriesId);
            call.SetOptionalParameter("versionDepth", versionDepth);
            var receiver = new XmlReceiver<ManagedDocArtifact>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public string GetManagedDocNextVersionLabel(string seriesId, string versionDepth, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/managedDocNextVersionLabel/{1}", kmDomainUserId, seriesId);
            call.SetOptionalParameter("versionDepth", versionDepth);
            var receiver = new TextReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.Text;
        }

        public RestMethodCall GetManagedDocNextVersionLabelAsync(string seriesId, string versionDepth, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/managedDocNextVersionLabel/{1}", kmDomainUserId, seriesId);
            call.SetOptionalParameter("versionDepth", versionDepth);
            var receiver = new TextReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ManagedDocArtifact GetManagedDocPrecedingVersion(string artifactId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/managedDocPrecedingVersion/{1}", kmDomainUserId, artifactId);
            var receiver = new XmlReceiver<ManagedDocArtifact>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetManagedDocPrecedingVersionAsync(string artifactId, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/managedDocPrecedingVersion/{1}", kmDomainUserId, artifactId);
            var receiver = new XmlReceiver<ManagedDocArtifact>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ManagedDocArtifact GetManagedDocVersionFromSeries(string seriesId, string versionLabel, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/managedDocVersionFromSeries/{1}", kmDomainUserId, seriesId);
            call.SetOptionalParameter("versionLabel", versionLabel);
            var receiver = new XmlReceiver<ManagedDocArtifact>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetManagedDocVersionFromSeriesAsync(string seriesId, string versionLabel, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/managedDocVersionFromSeries/{1}", kmDomainUserId, seriesId);
            call.SetOptionalParameter("versionLabel", versionLabel);
            var receiver = new XmlReceiver<ManagedDocArtifact>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ManagedDocArtifact GetManagedDocWorkingCopyFromSeries(string seriesId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/managedDocWorkingCopyFromSeries/{1}", kmDomainUserId, seriesId);
            var receiver = new XmlReceiver<ManagedDocArtifact>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetManagedDocWorkingCopyFromSeriesAsync(string seriesId, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/managedDocWorkingCopyFromSeries/{1}", kmDomainUserId, seriesId);
            var receiver = new XmlReceiver<ManagedDocArtifact>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ManagedDocArtifactList GetManagedDocsFromSeries(string seriesId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifacts/manageddocs/series/{1}", kmDomainUserId, seriesId);
            var receiver = new XmlReceiver<ManagedDocArtifactList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetManagedDocsFromSeriesAsync(string seriesId, Action<ManagedDocArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifacts/manageddocs/series/{1}", kmDomainUserId, seriesId);
            var receiver = new XmlReceiver<ManagedDocArtifactList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ContextList GetMandatoryContexts(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/mandatory", kmDomainUserId);
            var receiver = new XmlReceiver<ContextList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetMandatoryContextsAsync(Action<ContextList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/mandatory", kmDomainUserId);
            var receiver = new XmlReceiver<ContextList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public OfficeList GetOffices(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/offices", kmDomainUserId);
            var receiver = new XmlReceiver<OfficeList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetOfficesAsync(Action<OfficeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/offices", kmDomainUserId);
            var receiver = new XmlReceiver<OfficeList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public TreeNodeWithWeightingList GetPredictedTreeNodesForEmail(EmailArtifact emailArtifact, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/treenodes/predicted", kmDomainUserId);
            var receiver = new XmlReceiver<TreeNodeWithWeightingList>();
            var sender = new XmlSender<EmailArtifact>(emailArtifact);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetPredictedTreeNodesForEmailAsync(EmailArtifact emailArtifact, Action<TreeNodeWithWeightingList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/treenodes/predicted", kmDomainUserId);
            var receiver = new XmlReceiver<TreeNodeWithWeightingList>(successCallback, errorCallback);
            var sender = new XmlSender<EmailArtifact>(emailArtifact);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public StorageTier GetPrimaryStorageTier(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/primaryStorageTier", kmDomainUserId);
            var receiver = new XmlReceiver<StorageTier>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetPrimaryStorageTierAsync(Action<StorageTier> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/primaryStorageTier", kmDomainUserId);
            var receiver = new XmlReceiver<StorageTier>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public UserList GetPrincipals(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/principals", kmDomainUserId);
            var receiver = new XmlReceiver<UserList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetPrincipalsAsync(Action<UserList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/principals", kmDomainUserId);
            var receiver = new XmlReceiver<UserList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ContextList GetRecentContexts(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/recents", kmDomainUserId);
            var receiver = new XmlReceiver<ContextList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetRecentContextsAsync(Action<ContextList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/recents", kmDomainUserId);
            var receiver = new XmlReceiver<ContextList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public EmailArtifactList GetRecentEmailArtifacts(string targetUserId, string verbosity, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/users/{1}/recents/emails", kmDomainUserId, targetUserId);
            call.SetOptionalParameter("verbosity", verbosity);
            var receiver = new XmlReceiver<EmailArtifactList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetRecentEmailArtifactsAsync(string targetUserId, string verbosity, Action<EmailArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/users/{1}/recents/emails", kmDomainUserId, targetUserId);
            call.SetOptionalParameter("verbosity", verbosity);
            var receiver = new XmlReceiver<EmailArtifactList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ManagedDocArtifactList GetRecentManagedDocArtifacts(string targetUserId, string applicationName, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/users/{1}/recents/manageddocs", kmDomainUserId, targetUserId);
            call.SetOptionalParameter("applicationName", applicationName);
            var receiver = new XmlReceiver<ManagedDocArtifactList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetRecentManagedDocArtifactsAsync(string targetUserId, string applicationName, Action<ManagedDocArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/users/{1}/recents/manageddocs", kmDomainUserId, targetUserId);
            call.SetOptionalParameter("applicationName", applicationName);
            var receiver = new XmlReceiver<ManagedDocArtifactList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public SavedSearch GetSavedSearch(string savedSearchId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/savedsearches/{1}", kmDomainUserId, savedSearchId);
            var receiver = new XmlReceiver<SavedSearch>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetSavedSearchAsync(string savedSearchId, Action<SavedSearch> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/savedsearches/{1}", kmDomainUserId, savedSearchId);
            var receiver = new XmlReceiver<SavedSearch>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public SavedSearchList GetSavedSearches(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/savedsearches", kmDomainUserId);
            var receiver = new XmlReceiver<SavedSearchList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetSavedSearchesAsync(Action<SavedSearchList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/savedsearches", kmDomainUserId);
            var receiver = new XmlReceiver<SavedSearchList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public string GetSearchForContextsCount(string contextType, string searchTerm, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/search/count", kmDomainUserId);
            call.SetOptionalParameter("contextType", contextType);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new TextReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.Text;
        }

        public RestMethodCall GetSearchForContextsCountAsync(string contextType, string searchTerm, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/search/count", kmDomainUserId);
            call.SetOptionalParameter("contextType", contextType);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new TextReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public string GetSearchForContextsCountOld(string searchTerm, string contextType, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/search/count/old", kmDomainUserId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            call.SetOptionalParameter("contextType", contextType);
            var receiver = new TextReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.Text;
        }

        public RestMethodCall GetSearchForContextsCountOldAsync(string searchTerm, string contextType, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/search/count/old", kmDomainUserId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            call.SetOptionalParameter("contextType", contextType);
            var receiver = new TextReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public StatusList GetStatuses(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/statuses", kmDomainUserId);
            var receiver = new XmlReceiver<StatusList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetStatusesAsync(Action<StatusList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/statuses", kmDomainUserId);
            var receiver = new XmlReceiver<StatusList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public StorageTier GetStorageTier(string tierId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/storageTier/{1}", kmDomainUserId, tierId);
            var receiver = new XmlReceiver<StorageTier>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetStorageTierAsync(string tierId, Action<StorageTier> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/storageTier/{1}", kmDomainUserId, tierId);
            var receiver = new XmlReceiver<StorageTier>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public StorageTierTypeList GetStorageTierTypes(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/storageTierTypes", kmDomainUserId);
            var receiver = new XmlReceiver<StorageTierTypeList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetStorageTierTypesAsync(Action<StorageTierTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/storageTierTypes", kmDomainUserId);
            var receiver = new XmlReceiver<StorageTierTypeList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public StorageTierList GetStorageTiers(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/storageTiers", kmDomainUserId);
            var receiver = new XmlReceiver<StorageTierList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetStorageTiersAsync(Action<StorageTierList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/storageTiers", kmDomainUserId);
            var receiver = new XmlReceiver<StorageTierList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public SubGroupingTypeList GetSubGroupingTypes(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/subGroupingTypes", kmDomainUserId);
            var receiver = new XmlReceiver<SubGroupingTypeList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetSubGroupingTypesAsync(Action<SubGroupingTypeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/subGroupingTypes", kmDomainUserId);
            var receiver = new XmlReceiver<SubGroupingTypeList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public SystemAttribute GetSystemAttribute(string name, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/systemAttribute/{1}", kmDomainUserId, name);
            var receiver = new XmlReceiver<SystemAttribute>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetSystemAttributeAsync(string name, Action<SystemAttribute> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/systemAttribute/{1}", kmDomainUserId, name);
            var receiver = new XmlReceiver<SystemAttribute>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public SystemAttributeList GetSystemAttributes(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/systemAttributes", kmDomainUserId);
            var receiver = new XmlReceiver<SystemAttributeList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetSystemAttributesAsync(Action<SystemAttributeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/systemAttributes", kmDomainUserId);
            var receiver = new XmlReceiver<SystemAttributeList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ArtifactList GetTagArtifacts(string name, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/tagArtifacts/{1}", kmDomainUserId, name);
            var receiver = new XmlReceiver<ArtifactList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetTagArtifactsAsync(string name, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/tagArtifacts/{1}", kmDomainUserId, name);
            var receiver = new XmlReceiver<ArtifactList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public LorviniaObjectList GetTagLorviniaObjects(string name, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/tagLorviniaObjects/{1}", kmDomainUserId, name);
            var receiver = new XmlReceiver<LorviniaObjectList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetTagLorviniaObjectsAsync(string name, Action<LorviniaObjectList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/tagLorviniaObjects/{1}", kmDomainUserId, name);
            var receiver = new XmlReceiver<LorviniaObjectList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public TagList GetTagsForLorviniaObject(string id, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/tagsForLorviniaObject/{1}", kmDomainUserId, id);
            var receiver = new XmlReceiver<TagList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetTagsForLorviniaObjectAsync(string id, Action<TagList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/tagsForLorviniaObject/{1}", kmDomainUserId, id);
            var receiver = new XmlReceiver<TagList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public TagList GetTagsForLorviniaObjects(LorviniaObjectList lorviniaObjects, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/tagsForLorviniaObjects", kmDomainUserId);
            var receiver = new XmlReceiver<TagList>();
            var sender = new XmlSender<LorviniaObjectList>(lorviniaObjects);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetTagsForLorviniaObjectsAsync(LorviniaObjectList lorviniaObjects, Action<TagList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/tagsForLorviniaObjects", kmDomainUserId);
            var receiver = new XmlReceiver<TagList>(successCallback, errorCallback);
            var sender = new XmlSender<LorviniaObjectList>(lorviniaObjects);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public TreeNodeList GetTree(string savedSearches, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/tree", kmDomainUserId);
            call.SetOptionalParameter("savedSearches", savedSearches);
            var receiver = new XmlReceiver<TreeNodeList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetTreeAsync(string savedSearches, Action<TreeNodeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/tree", kmDomainUserId);
            call.SetOptionalParameter("savedSearches", savedSearches);
            var receiver = new XmlReceiver<TreeNodeList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public TreeNodeList GetLiteTree(string savedSearches, string incPublicWorkspaces, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/tree/lite", kmDomainUserId);
            call.SetOptionalParameter("savedSearches", savedSearches);
            call.SetOptionalParameter("incPublicWorkspaces", incPublicWorkspaces);
            var receiver = new XmlReceiver<TreeNodeList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetLiteTreeAsync(string savedSearches, string incPublicWorkspaces, Action<TreeNodeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/tree/lite", kmDomainUserId);
            call.SetOptionalParameter("savedSearches", savedSearches);
            call.SetOptionalParameter("incPublicWorkspaces", incPublicWorkspaces);
            var receiver = new XmlReceiver<TreeNodeList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public TreeNodeList GetTreeOldStyle(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/tree/oldstyle", kmDomainUserId);
            var receiver = new XmlReceiver<TreeNodeList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetTreeOldStyleAsync(Action<TreeNodeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/tree/oldstyle", kmDomainUserId);
            var receiver = new XmlReceiver<TreeNodeList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public User GetUser(string targetUserId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/users/{1}", kmDomainUserId, targetUserId);
            var receiver = new XmlReceiver<User>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetUserAsync(string targetUserId, Action<User> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/users/{1}", kmDomainUserId, targetUserId);
            var receiver = new XmlReceiver<User>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public UserDeviceList GetUserDevices(string userId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/userDevices/{1}", kmDomainUserId, userId);
            var receiver = new XmlReceiver<UserDeviceList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetUserDevicesAsync(string userId, Action<UserDeviceList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/userDevices/{1}", kmDomainUserId, userId);
            var receiver = new XmlReceiver<UserDeviceList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void UpdateUserDevices(UserDevice userDevice, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/userDevices", kmDomainUserId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<UserDevice>(userDevice);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall UpdateUserDevicesAsync(UserDevice userDevice, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/userDevices", kmDomainUserId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<UserDevice>(userDevice);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public Context GetUserArchiveContext(string targetId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/userArchiveContext/{1}", kmDomainUserId, targetId);
            var receiver = new XmlReceiver<Context>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetUserArchiveContextAsync(string targetId, Action<Context> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/userArchiveContext/{1}", kmDomainUserId, targetId);
            var receiver = new XmlReceiver<Context>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public UserEmailAddressList GetUserEmailAddresses(string targetId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/users/{1}/emailaddresses", kmDomainUserId, targetId);
            var receiver = new XmlReceiver<UserEmailAddressList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetUserEmailAddressesAsync(string targetId, Action<UserEmailAddressList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/users/{1}/emailaddresses", kmDomainUserId, targetId);
            var receiver = new XmlReceiver<UserEmailAddressList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public User GetUserFromLogonId(string logonId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/users/logonid/{1}", kmDomainUserId, logonId);
            var receiver = new XmlReceiver<User>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetUserFromLogonIdAsync(string logonId, Action<User> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/users/logonid/{1}", kmDomainUserId, logonId);
            var receiver = new XmlReceiver<User>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public User GetUserFromSessionToken(string sessionToken, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/users/sessiontoken/{1}", kmDomainUserId, sessionToken);
            var receiver = new XmlReceiver<User>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetUserFromSessionTokenAsync(string sessionToken, Action<User> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/users/sessiontoken/{1}", kmDomainUserId, sessionToken);
            var receiver = new XmlReceiver<User>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public GroupList GetUserGroups(string targetId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/userGroups/{1}", kmDomainUserId, targetId);
            var receiver = new XmlReceiver<GroupList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetUserGroupsAsync(string targetId, Action<GroupList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/userGroups/{1}", kmDomainUserId, targetId);
            var receiver = new XmlReceiver<GroupList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public UserList GetUsers(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/users", kmDomainUserId);
            var receiver = new XmlReceiver<UserList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetUsersAsync(Action<UserList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/users", kmDomainUserId);
            var receiver = new XmlReceiver<UserList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public UserList GetUsersByEmailAddress(UserEmailAddress userEmailAddress, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/usersByEmailAddress", kmDomainUserId);
            var receiver = new XmlReceiver<UserList>();
            var sender = new XmlSender<UserEmailAddress>(userEmailAddress);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetUsersByEmailAddressAsync(UserEmailAddress userEmailAddress, Action<UserList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/usersByEmailAddress", kmDomainUserId);
            var receiver = new XmlReceiver<UserList>(successCallback, errorCallback);
            var sender = new XmlSender<UserEmailAddress>(userEmailAddress);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void HidePrincipal(string principalUserId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/principal/{1}/hide", kmDomainUserId, principalUserId);
            var receiver = new BasicReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall HidePrincipalAsync(string principalUserId, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/principal/{1}/hide", kmDomainUserId, principalUserId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void LogApplicationVersion(string targetUserId, string applicationName, string appVersionNumber, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/applicationVersion/{1}/log", kmDomainUserId, targetUserId);
            call.SetOptionalParameter("applicationName", applicationName);
            call.SetOptionalParameter("appVersionNumber", appVersionNumber);
            var receiver = new BasicReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall LogApplicationVersionAsync(string targetUserId, string applicationName, string appVersionNumber, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/applicationVersion/{1}/log", kmDomainUserId, targetUserId);
            call.SetOptionalParameter("applicationName", applicationName);
            call.SetOptionalParameter("appVersionNumber", appVersionNumber);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void ModifySavedSearch(SavedSearch savedSearch, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/savedsearches/update", kmDomainUserId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<SavedSearch>(savedSearch);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall ModifySavedSearchAsync(SavedSearch savedSearch, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/savedsearches/update", kmDomainUserId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<SavedSearch>(savedSearch);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void MoveArtifactsToContainer(string sourceContainerId, string destinationContainerId, ArtifactList artifacts, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/containers/{1}/artifacts/move", kmDomainUserId, destinationContainerId);
            call.SetOptionalParameter("sourceContainerId", sourceContainerId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<ArtifactList>(artifacts);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall MoveArtifactsToContainerAsync(string sourceContainerId, string destinationContainerId, ArtifactList artifacts, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/containers/{1}/artifacts/move", kmDomainUserId, destinationContainerId);
            call.SetOptionalParameter("sourceContainerId", sourceContainerId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<ArtifactList>(artifacts);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void MoveContextFolders(string targetContextFolderId, ContextFolderList contextFolders, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/contextfolders/{1}/move", kmDomainUserId, targetContextFolderId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<ContextFolderList>(contextFolders);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall MoveContextFoldersAsync(string targetContextFolderId, ContextFolderList contextFolders, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/contextfolders/{1}/move", kmDomainUserId, targetContextFolderId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<ContextFolderList>(contextFolders);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void MoveSavedSearches(string targetContainerId, SavedSearchList savedSearches, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/savedsearches/move/{1}", kmDomainUserId, targetContainerId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<SavedSearchList>(savedSearches);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall MoveSavedSearchesAsync(string targetContainerId, SavedSearchList savedSearches, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/savedsearches/move/{1}", kmDomainUserId, targetContainerId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<SavedSearchList>(savedSearches);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ManagedDocArtifact ReleaseLockOnManagedDoc(string artifactId, string releaseLockWithForce, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "DELETE", "LORVINIARest/main/user/{0}/artifacts/manageddocs/{1}/lock", kmDomainUserId, artifactId);
            call.SetOptionalParameter("releaseLockWithForce", releaseLockWithForce);
            var receiver = new XmlReceiver<ManagedDocArtifact>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall ReleaseLockOnManagedDocAsync(string artifactId, string releaseLockWithForce, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "DELETE", "LORVINIARest/main/user/{0}/artifacts/manageddocs/{1}/lock", kmDomainUserId, artifactId);
            call.SetOptionalParameter("releaseLockWithForce", releaseLockWithForce);
            var receiver = new XmlReceiver<ManagedDocArtifact>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void RemoveAuthorsFromLorviniaObject(string id, UserList authors, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/authorsFromLorviniaObject/{1}/remove", kmDomainUserId, id);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<UserList>(authors);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall RemoveAuthorsFromLorviniaObjectAsync(string id, UserList authors, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/authorsFromLorviniaObject/{1}/remove", kmDomainUserId, id);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<UserList>(authors);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void RemoveCategoriesFromLorviniaObject(string id, CategoryList categories, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/categoriesFromLorviniaObject/{1}/remove", kmDomainUserId, id);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<CategoryList>(categories);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall RemoveCategoriesFromLorviniaObjectAsync(string id, CategoryList categories, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/categoriesFromLorviniaObject/{1}/remove", kmDomainUserId, id);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<CategoryList>(categories);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void RemoveDelegate(string targetId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "DELETE", "LORVINIARest/main/user/{0}/delegate/{1}/remove", kmDomainUserId, targetId);
            var receiver = new BasicReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall RemoveDelegateAsync(string targetId, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "DELETE", "LORVINIARest/main/user/{0}/delegate/{1}/remove", kmDomainUserId, targetId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public Context RemoveFromBillingContexts(string containerId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/billing/remove/{1}", kmDomainUserId, containerId);
            var receiver = new XmlReceiver<Context>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall RemoveFromBillingContextsAsync(string containerId, Action<Context> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/billing/remove/{1}", kmDomainUserId, containerId);
            var receiver = new XmlReceiver<Context>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public Context RemoveFromFavouriteContexts(string containerId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/favourites/remove/{1}", kmDomainUserId, containerId);
            var receiver = new XmlReceiver<Context>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall RemoveFromFavouriteContextsAsync(string containerId, Action<Context> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/favourites/remove/{1}", kmDomainUserId, containerId);
            var receiver = new XmlReceiver<Context>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void RemoveLorviniaObjectsFromCategory(string name, LorviniaObjectList lorviniaObjects, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/lorviniaObjectsFromCategory/{1}/remove", kmDomainUserId, name);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<LorviniaObjectList>(lorviniaObjects);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall RemoveLorviniaObjectsFromCategoryAsync(string name, LorviniaObjectList lorviniaObjects, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/lorviniaObjectsFromCategory/{1}/remove", kmDomainUserId, name);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<LorviniaObjectList>(lorviniaObjects);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void RemovePrincipal(string targetId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "DELETE", "LORVINIARest/main/user/{0}/principal/{1}/remove", kmDomainUserId, targetId);
            var receiver = new BasicReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall RemovePrincipalAsync(string targetId, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "DELETE", "LORVINIARest/main/user/{0}/principal/{1}/remove", kmDomainUserId, targetId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void RemoveTag(Tag tag, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/tag/remove", kmDomainUserId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<Tag>(tag);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall RemoveTagAsync(Tag tag, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/tag/remove", kmDomainUserId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<Tag>(tag);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ManagedDocLockReleaseRequest RequestToReleaseLockOnManagedDoc(string artifactId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/artifacts/manageddocs/{1}/lock/releaserequest", kmDomainUserId, artifactId);
            var receiver = new XmlReceiver<ManagedDocLockReleaseRequest>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall RequestToReleaseLockOnManagedDocAsync(string artifactId, Action<ManagedDocLockReleaseRequest> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/artifacts/manageddocs/{1}/lock/releaserequest", kmDomainUserId, artifactId);
            var receiver = new XmlReceiver<ManagedDocLockReleaseRequest>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ArtifactList SearchForArtifacts(string artifactType, string idOnly, string fromResultN, string toResultN, string searchTerm, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifacts/search", kmDomainUserId);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("idOnly", idOnly);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<ArtifactList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SearchForArtifactsAsync(string artifactType, string idOnly, string fromResultN, string toResultN, string searchTerm, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifacts/search", kmDomainUserId);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("idOnly", idOnly);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<ArtifactList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ArtifactList SearchForArtifactsInCtnr(string containerId, string artifactType, string idOnly, string fromResultN, string toResultN, string searchTerm, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifactsInCtnr/{1}/search", kmDomainUserId, containerId);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("idOnly", idOnly);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<ArtifactList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SearchForArtifactsInCtnrAsync(string containerId, string artifactType, string idOnly, string fromResultN, string toResultN, string searchTerm, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifactsInCtnr/{1}/search", kmDomainUserId, containerId);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("idOnly", idOnly);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<ArtifactList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ArtifactList SearchForArtifactsInCtnrOld(string containerId, string searchTerm, string artifactType, string idOnly, string fromResultN, string toResultN, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifactsInCtnrOld/{1}/search", kmDomainUserId, containerId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("idOnly", idOnly);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            var receiver = new XmlReceiver<ArtifactList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SearchForArtifactsInCtnrOldAsync(string containerId, string searchTerm, string artifactType, string idOnly, string fromResultN, string toResultN, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifactsInCtnrOld/{1}/search", kmDomainUserId, containerId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("idOnly", idOnly);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            var receiver = new XmlReceiver<ArtifactList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ArtifactList SearchForArtifactsInCtnrWithBooleanSupport(string containerId, string artifactType, string idOnly, string fromResultN, string toResultN, string searchTerm, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifactsInCtnrWithBooleanSupport/{1}/search", kmDomainUserId, containerId);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("idOnly", idOnly);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<ArtifactList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SearchForArtifactsInCtnrWithBooleanSupportAsync(string containerId, string artifactType, string idOnly, string fromResultN, string toResultN, string searchTerm, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifactsInCtnrWithBooleanSupport/{1}/search", kmDomainUserId, containerId);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("idOnly", idOnly);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<ArtifactList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ArtifactList SearchForArtifactsOld(string searchTerm, string artifactType, string idOnly, string fromResultN, string toResultN, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifactsOld/search", kmDomainUserId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("idOnly", idOnly);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            var receiver = new XmlReceiver<ArtifactList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SearchForArtifactsOldAsync(string searchTerm, string artifactType, string idOnly, string fromResultN, string toResultN, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifactsOld/search", kmDomainUserId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("idOnly", idOnly);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            var receiver = new XmlReceiver<ArtifactList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ArtifactList SearchForArtifactsWithBooleanSupport(string artifactType, string idOnly, string fromResultN, string toResultN, string searchTerm, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifactsWithBooleanSupport/search", kmDomainUserId);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("idOnly", idOnly);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<ArtifactList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SearchForArtifactsWithBooleanSupportAsync(string artifactType, string idOnly, string fromResultN, string toResultN, string searchTerm, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/artifactsWithBooleanSupport/search", kmDomainUserId);
            call.SetOptionalParameter("artifactType", artifactType);
            call.SetOptionalParameter("idOnly", idOnly);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<ArtifactList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ContextList SearchForContexts(string contextType, string fromResultN, string toResultN, string searchTerm, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/search", kmDomainUserId);
            call.SetOptionalParameter("contextType", contextType);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<ContextList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SearchForContextsAsync(string contextType, string fromResultN, string toResultN, string searchTerm, Action<ContextList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/search", kmDomainUserId);
            call.SetOptionalParameter("contextType", contextType);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<ContextList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public TreeNodeList SearchForContextsAsTreeNodes(string contextType, string fromResultN, string toResultN, string searchTerm, string includeArchived, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/search/treenodes", kmDomainUserId);
            call.SetOptionalParameter("contextType", contextType);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            call.SetOptionalParameter("searchTerm", searchTerm);
            call.SetOptionalParameter("includeArchived", includeArchived);
            var receiver = new XmlReceiver<TreeNodeList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SearchForContextsAsTreeNodesAsync(string contextType, string fromResultN, string toResultN, string searchTerm, string includeArchived, Action<TreeNodeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/search/treenodes", kmDomainUserId);
            call.SetOptionalParameter("contextType", contextType);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            call.SetOptionalParameter("searchTerm", searchTerm);
            call.SetOptionalParameter("includeArchived", includeArchived);
            var receiver = new XmlReceiver<TreeNodeList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public TreeNodeList SearchForContextsAsTreeNodesOld(string searchTerm, string contextType, string fromResultN, string toResultN, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/search/treenodes/old", kmDomainUserId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            call.SetOptionalParameter("contextType", contextType);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            var receiver = new XmlReceiver<TreeNodeList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SearchForContextsAsTreeNodesOldAsync(string searchTerm, string contextType, string fromResultN, string toResultN, Action<TreeNodeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/search/treenodes/old", kmDomainUserId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            call.SetOptionalParameter("contextType", contextType);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            var receiver = new XmlReceiver<TreeNodeList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public TreeNodeList SearchForContextsAsTreeNodesViaSubInfo(string contextType, string fromResultN, string toResultN, string subGroupingType, string subInfo, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/search/treenodes/subinfo", kmDomainUserId);
            call.SetOptionalParameter("contextType", contextType);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            call.SetOptionalParameter("subGroupingType", subGroupingType);
            call.SetOptionalParameter("subInfo", subInfo);
            var receiver = new XmlReceiver<TreeNodeList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SearchForContextsAsTreeNodesViaSubInfoAsync(string contextType, string fromResultN, string toResultN, string subGroupingType, string subInfo, Action<TreeNodeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/search/treenodes/subinfo", kmDomainUserId);
            call.SetOptionalParameter("contextType", contextType);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            call.SetOptionalParameter("subGroupingType", subGroupingType);
            call.SetOptionalParameter("subInfo", subInfo);
            var receiver = new XmlReceiver<TreeNodeList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public TreeNodeList SearchForContextsAsTreeNodesViaSubInfoOld(string subInfo, string contextType, string fromResultN, string toResultN, string subGroupingType, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/search/treenodes/subinfo/old", kmDomainUserId);
            call.SetOptionalParameter("subInfo", subInfo);
            call.SetOptionalParameter("contextType", contextType);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            call.SetOptionalParameter("subGroupingType", subGroupingType);
            var receiver = new XmlReceiver<TreeNodeList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SearchForContextsAsTreeNodesViaSubInfoOldAsync(string subInfo, string contextType, string fromResultN, string toResultN, string subGroupingType, Action<TreeNodeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/search/treenodes/subinfo/old", kmDomainUserId);
            call.SetOptionalParameter("subInfo", subInfo);
            call.SetOptionalParameter("contextType", contextType);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            call.SetOptionalParameter("subGroupingType", subGroupingType);
            var receiver = new XmlReceiver<TreeNodeList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ContextList SearchForContextsOld(string searchTerm, string contextType, string fromResultN, string toResultN, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/search/old", kmDomainUserId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            call.SetOptionalParameter("contextType", contextType);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            var receiver = new XmlReceiver<ContextList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SearchForContextsOldAsync(string searchTerm, string contextType, string fromResultN, string toResultN, Action<ContextList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/contexts/search/old", kmDomainUserId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            call.SetOptionalParameter("contextType", contextType);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            var receiver = new XmlReceiver<ContextList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public EmailAddressList SearchForEmailAddresses(string searchTerm, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/emailAddresses/search", kmDomainUserId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<EmailAddressList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SearchForEmailAddressesAsync(string searchTerm, Action<EmailAddressList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/emailAddresses/search", kmDomainUserId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<EmailAddressList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public EmailAddressList SearchForEmailAddressesOld(string searchTerm, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/emailAddressesOld/search", kmDomainUserId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<EmailAddressList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SearchForEmailAddressesOldAsync(string searchTerm, Action<EmailAddressList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/emailAddressesOld/search", kmDomainUserId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<EmailAddressList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public EmailDomainList SearchForEmailDomains(string searchTerm, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/emailDomains/search", kmDomainUserId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<EmailDomainList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SearchForEmailDomainsAsync(string searchTerm, Action<EmailDomainList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/emailDomains/search", kmDomainUserId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<EmailDomainList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public EmailDomainList SearchForEmailDomainsOld(string searchTerm, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/emailDomainsOld/search", kmDomainUserId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<EmailDomainList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SearchForEmailDomainsOldAsync(string searchTerm, Action<EmailDomainList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/emailDomainsOld/search", kmDomainUserId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<EmailDomainList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public GroupList SearchForGroups(string searchTerm, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/groups/search", kmDomainUserId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<GroupList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SearchForGroupsAsync(string searchTerm, Action<GroupList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/groups/search", kmDomainUserId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<GroupList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public GroupList SearchForGroupsOld(string searchTerm, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/groupsOld/search", kmDomainUserId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<GroupList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SearchForGroupsOldAsync(string searchTerm, Action<GroupList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/groupsOld/search", kmDomainUserId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<GroupList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public TreeNodeList SearchForSubGroupsAsTreeNodes(string subGroupType, string fromResultN, string toResultN, string searchTerm, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/subGroupsAsTreeNodes/search", kmDomainUserId);
            call.SetOptionalParameter("subGroupType", subGroupType);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<TreeNodeList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SearchForSubGroupsAsTreeNodesAsync(string subGroupType, string fromResultN, string toResultN, string searchTerm, Action<TreeNodeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/subGroupsAsTreeNodes/search", kmDomainUserId);
            call.SetOptionalParameter("subGroupType", subGroupType);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<TreeNodeList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public TreeNodeList SearchForSubGroupsAsTreeNodesOld(string searchTerm, string subGroupType, string fromResultN, string toResultN, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/subGroupsAsTreeNodesOld/search", kmDomainUserId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            call.SetOptionalParameter("subGroupType", subGroupType);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            var receiver = new XmlReceiver<TreeNodeList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SearchForSubGroupsAsTreeNodesOldAsync(string searchTerm, string subGroupType, string fromResultN, string toResultN, Action<TreeNodeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/subGroupsAsTreeNodesOld/search", kmDomainUserId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            call.SetOptionalParameter("subGroupType", subGroupType);
            call.SetOptionalParameter("fromResultN", fromResultN);
            call.SetOptionalParameter("toResultN", toResultN);
            var receiver = new XmlReceiver<TreeNodeList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public UserList SearchForUsers(string searchTerm, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/users/search", kmDomainUserId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<UserList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SearchForUsersAsync(string searchTerm, Action<UserList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/users/search", kmDomainUserId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<UserList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public UserList SearchForUsersOld(string searchTerm, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/usersOld/search", kmDomainUserId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<UserList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SearchForUsersOldAsync(string searchTerm, Action<UserList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/usersOld/search", kmDomainUserId);
            call.SetOptionalParameter("searchTerm", searchTerm);
            var receiver = new XmlReceiver<UserList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void SetArtifactBinaryContent(string artifactId, string contentHash, System.IO.Stream uploadStream, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/artifactBinaryContent/{1}", kmDomainUserId, artifactId);
            call.SetOptionalParameter("contentHash", contentHash);
            var receiver = new BasicReceiver();
            var sender = new FileSender(uploadStream);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall SetArtifactBinaryContentAsync(string artifactId, string contentHash, System.IO.Stream uploadStream, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/artifactBinaryContent/{1}", kmDomainUserId, artifactId);
            call.SetOptionalParameter("contentHash", contentHash);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new FileSender(uploadStream);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void SetContainerOwners(string containerId, LorviniaObjectList owners, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/containerOwners/{1}", kmDomainUserId, containerId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<LorviniaObjectList>(owners);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall SetContainerOwnersAsync(string containerId, LorviniaObjectList owners, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/containerOwners/{1}", kmDomainUserId, containerId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<LorviniaObjectList>(owners);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void SetCredentials(string targetId, string base64password, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/credentials/{1}", kmDomainUserId, targetId);
            call.SetOptionalParameter("base64password", base64password);
            var receiver = new BasicReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall SetCredentialsAsync(string targetId, string base64password, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/credentials/{1}", kmDomainUserId, targetId);
            call.SetOptionalParameter("base64password", base64password);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ExtendedAttribute SetExtendedAttribute(string id, ExtendedAttribute extendedAttribute, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/extendedAttribute/{1}", kmDomainUserId, id);
            var receiver = new XmlReceiver<ExtendedAttribute>();
            var sender = new XmlSender<ExtendedAttribute>(extendedAttribute);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SetExtendedAttributeAsync(string id, ExtendedAttribute extendedAttribute, Action<ExtendedAttribute> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/extendedAttribute/{1}", kmDomainUserId, id);
            var receiver = new XmlReceiver<ExtendedAttribute>(successCallback, errorCallback);
            var sender = new XmlSender<ExtendedAttribute>(extendedAttribute);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ExtendedAttributeList SetExtendedAttributes(string id, ExtendedAttributeList extendedAttributes, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/extendedAttributes/{1}", kmDomainUserId, id);
            var receiver = new XmlReceiver<ExtendedAttributeList>();
            var sender = new XmlSender<ExtendedAttributeList>(extendedAttributes);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SetExtendedAttributesAsync(string id, ExtendedAttributeList extendedAttributes, Action<ExtendedAttributeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/extendedAttributes/{1}", kmDomainUserId, id);
            var receiver = new XmlReceiver<ExtendedAttributeList>(successCallback, errorCallback);
            var sender = new XmlSender<ExtendedAttributeList>(extendedAttributes);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public SystemAttribute SetSystemAttribute(SystemAttribute systemAttribute, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/systemAttribute", kmDomainUserId);
            var receiver = new XmlReceiver<SystemAttribute>();
            var sender = new XmlSender<SystemAttribute>(systemAttribute);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SetSystemAttributeAsync(SystemAttribute systemAttribute, Action<SystemAttribute> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/systemAttribute", kmDomainUserId);
            var receiver = new XmlReceiver<SystemAttribute>(successCallback, errorCallback);
            var sender = new XmlSender<SystemAttribute>(systemAttribute);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public SystemAttributeList SetSystemAttributes(SystemAttributeList systemAttributes, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/systemAttributes", kmDomainUserId);
            var receiver = new XmlReceiver<SystemAttributeList>();
            var sender = new XmlSender<SystemAttributeList>(systemAttributes);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SetSystemAttributesAsync(SystemAttributeList systemAttributes, Action<SystemAttributeList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/systemAttributes", kmDomainUserId);
            var receiver = new XmlReceiver<SystemAttributeList>(successCallback, errorCallback);
            var sender = new XmlSender<SystemAttributeList>(systemAttributes);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>The attachment as a plain AttachedDoc: callers may hand in a subclass (the add-in's AttachedDocEx), which XmlSerializer refuses.</summary>
        private static AttachedDoc AsAttachedDoc(AttachedDoc doc) {
            if (doc == null || doc.GetType() == typeof(AttachedDoc)) return doc;
            var copy = new AttachedDoc();
            foreach (var property in typeof(AttachedDoc).GetProperties())
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0) property.SetValue(copy, property.GetValue(doc));
            return copy;
        }

        public ManagedDocArtifact SupersedeWorkingCopyWithAttachedDoc(string artifactId, string optionalDateCheck, string saveWithForceUnlock, AttachedDoc attachedDoc, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/workingCopyWithAttachedDoc/{1}/supersede", kmDomainUserId, artifactId);
            call.SetOptionalParameter("optionalDateCheck", optionalDateCheck);
            call.SetOptionalParameter("saveWithForceUnlock", saveWithForceUnlock);
            var receiver = new XmlReceiver<ManagedDocArtifact>();
            var sender = new XmlSender<AttachedDoc>(AsAttachedDoc(attachedDoc));
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall SupersedeWorkingCopyWithAttachedDocAsync(string artifactId, string optionalDateCheck, string saveWithForceUnlock, AttachedDoc attachedDoc, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/workingCopyWithAttachedDoc/{1}/supersede", kmDomainUserId, artifactId);
            call.SetOptionalParameter("optionalDateCheck", optionalDateCheck);
            call.SetOptionalParameter("saveWithForceUnlock", saveWithForceUnlock);
            var receiver = new XmlReceiver<ManagedDocArtifact>(successCallback, errorCallback);
            var sender = new XmlSender<AttachedDoc>(AsAttachedDoc(attachedDoc));
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void UnhidePrincipal(string principalUserId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/principal/{1}/unhide", kmDomainUserId, principalUserId);
            var receiver = new BasicReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall UnhidePrincipalAsync(string principalUserId, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/principal/{1}/unhide", kmDomainUserId, principalUserId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void UpdateComments(CommentList comments, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/comments/update", kmDomainUserId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<CommentList>(comments);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall UpdateCommentsAsync(CommentList comments, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/comments/update", kmDomainUserId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<CommentList>(comments);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public Context UpdateContext(Context context, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/contexts/update", kmDomainUserId);
            var receiver = new XmlReceiver<Context>();
            var sender = new XmlSender<Context>(context);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall UpdateContextAsync(Context context, Action<Context> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/contexts/update", kmDomainUserId);
            var receiver = new XmlReceiver<Context>(successCallback, errorCallback);
            var sender = new XmlSender<Context>(context);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ContextFolder UpdateContextFolder(ContextFolder contextfolder, ImpersonationSettings impersonationSettings = null, string source = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/contextfolders/update", kmDomainUserId);
            call.SetOptionalParameter("source", source);
            var receiver = new XmlReceiver<ContextFolder>();
            var sender = new XmlSender<ContextFolder>(contextfolder);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall UpdateContextFolderAsync(ContextFolder contextfolder, Action<ContextFolder> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null, string source = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/contextfolders/update", kmDomainUserId);
            call.SetOptionalParameter("source", source);
            var receiver = new XmlReceiver<ContextFolder>(successCallback, errorCallback);
            var sender = new XmlSender<ContextFolder>(contextfolder);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public Group UpdateGroup(Group group, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/group", kmDomainUserId);
            var receiver = new XmlReceiver<Group>();
            var sender = new XmlSender<Group>(group);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall UpdateGroupAsync(Group group, Action<Group> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/group", kmDomainUserId);
            var receiver = new XmlReceiver<Group>(successCallback, errorCallback);
            var sender = new XmlSender<Group>(group);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ManagedDocArtifact UpdateManagedDocArtifact(string optionalDateCheck, string saveWithForceUnlock, ManagedDocArtifact managedDocArtifact, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/artifacts/manageddocs/update", kmDomainUserId);
            call.SetOptionalParameter("optionalDateCheck", optionalDateCheck);
            call.SetOptionalParameter("saveWithForceUnlock", saveWithForceUnlock);
            var receiver = new XmlReceiver<ManagedDocArtifact>();
            var sender = new XmlSender<ManagedDocArtifact>(managedDocArtifact);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall UpdateManagedDocArtifactAsync(string optionalDateCheck, string saveWithForceUnlock, ManagedDocArtifact managedDocArtifact, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/artifacts/manageddocs/update", kmDomainUserId);
            call.SetOptionalParameter("optionalDateCheck", optionalDateCheck);
            call.SetOptionalParameter("saveWithForceUnlock", saveWithForceUnlock);
            var receiver = new XmlReceiver<ManagedDocArtifact>(successCallback, errorCallback);
            var sender = new XmlSender<ManagedDocArtifact>(managedDocArtifact);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ManagedDocArtifact UpdateManagedDocArtifactNew(string optionalDateCheck, string saveWithForceUnlock, ManagedDocArtifact managedDocArtifact, string requestSource, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/artifacts/manageddocs/update/withsource", kmDomainUserId);
            call.SetOptionalParameter("optionalDateCheck", optionalDateCheck);
            call.SetOptionalParameter("saveWithForceUnlock", saveWithForceUnlock);
            call.SetOptionalParameter("requestSource", requestSource);
            var receiver = new XmlReceiver<ManagedDocArtifact>();
            var sender = new XmlSender<ManagedDocArtifact>(managedDocArtifact);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall UpdateManagedDocArtifactAsyncNew(string optionalDateCheck, string saveWithForceUnlock, ManagedDocArtifact managedDocArtifact, string requestSource, Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/artifacts/manageddocs/update/withsource", kmDomainUserId);
            call.SetOptionalParameter("optionalDateCheck", optionalDateCheck);
            call.SetOptionalParameter("saveWithForceUnlock", saveWithForceUnlock);
            call.SetOptionalParameter("requestSource", requestSource);
            var receiver = new XmlReceiver<ManagedDocArtifact>(successCallback, errorCallback);
            var sender = new XmlSender<ManagedDocArtifact>(managedDocArtifact);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public StorageTier UpdateStorageTier(StorageTier storageTier, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/storageTier", kmDomainUserId);
            var receiver = new XmlReceiver<StorageTier>();
            var sender = new XmlSender<StorageTier>(storageTier);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall UpdateStorageTierAsync(StorageTier storageTier, Action<StorageTier> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/storageTier", kmDomainUserId);
            var receiver = new XmlReceiver<StorageTier>(successCallback, errorCallback);
            var sender = new XmlSender<StorageTier>(storageTier);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public User UpdateUser(User user, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/users/update", kmDomainUserId);
            var receiver = new XmlReceiver<User>();
            var sender = new XmlSender<User>(user);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall UpdateUserAsync(User user, Action<User> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/users/update", kmDomainUserId);
            var receiver = new XmlReceiver<User>(successCallback, errorCallback);
            var sender = new XmlSender<User>(user);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void DMSArtifactMapping(DMSMappingDTO dmsObject, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/dmsArtifactMapping", kmDomainUserId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<DMSMappingDTO>(dmsObject);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall DMSArtifactMappingAsync(DMSMappingDTO dmsObject, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/dmsArtifactMapping", kmDomainUserId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<DMSMappingDTO>(dmsObject);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void DMSContainerMapping(DMSMappingDTO dmsObject, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/dmsContainerMapping", kmDomainUserId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<DMSMappingDTO>(dmsObject);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall DMSContainerMappingAsync(DMSMappingDTO dmsObject, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/dmsContainerMapping", kmDomainUserId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<DMSMappingDTO>(dmsObject);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public DMSMappingDTO GetDMSArtifactMapping(DMSMappingDTO dmsObject, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/dmsArtifactMapping", kmDomainUserId);
            var receiver = new XmlReceiver<DMSMappingDTO>();
            var sender = new XmlSender<DMSMappingDTO>(dmsObject);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetDMSArtifactMappingAsync(DMSMappingDTO dmsObject, Action<DMSMappingDTO> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/dmsArtifactMapping", kmDomainUserId);
            var receiver = new XmlReceiver<DMSMappingDTO>(successCallback, errorCallback);
            var sender = new XmlSender<DMSMappingDTO>(dmsObject);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public DMSMappingDTO GetDMSArtifactMappingByDMSID(DMSMappingDTO dmsObject, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/dmsArtifactMappingByDMSID", kmDomainUserId);
            var receiver = new XmlReceiver<DMSMappingDTO>();
            var sender = new XmlSender<DMSMappingDTO>(dmsObject);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetDMSArtifactMappingByDMSIDAsync(DMSMappingDTO dmsObject, Action<DMSMappingDTO> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/dmsArtifactMappingByDMSID", kmDomainUserId);
            var receiver = new XmlReceiver<DMSMappingDTO>(successCallback, errorCallback);
            var sender = new XmlSender<DMSMappingDTO>(dmsObject);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public string DeleteDMSArtifactMapping(DMSMappingDTO dmsObject, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/dmsArtifactMapping/delete", kmDomainUserId);
            var receiver = new TextReceiver();
            var sender = new XmlSender<DMSMappingDTO>(dmsObject);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.Text;
        }

        public RestMethodCall DeleteDMSArtifactMappingAsync(DMSMappingDTO dmsObject, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/dmsArtifactMapping/delete", kmDomainUserId);
            var receiver = new TextReceiver(successCallback, errorCallback);
            var sender = new XmlSender<DMSMappingDTO>(dmsObject);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public DMSMappingDTO GetDMSContainerMappingByDMSID(DMSMappingDTO dmsObject, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/dms/containermappings/bydmsid", kmDomainUserId);
            var receiver = new XmlReceiver<DMSMappingDTO>();
            var sender = new XmlSender<DMSMappingDTO>(dmsObject);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetDMSContainerMappingByDMSIDAsync(DMSMappingDTO dmsObject, Action<DMSMappingDTO> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/dms/containermappings/bydmsid", kmDomainUserId);
            var receiver = new XmlReceiver<DMSMappingDTO>(successCallback, errorCallback);
            var sender = new XmlSender<DMSMappingDTO>(dmsObject);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public DMSMappingDTOList GetDMSContainerMapping(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/dmsContainerMapping", kmDomainUserId);
            var receiver = new XmlReceiver<DMSMappingDTOList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetDMSContainerMappingAsync(Action<DMSMappingDTOList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/dmsContainerMapping", kmDomainUserId);
            var receiver = new XmlReceiver<DMSMappingDTOList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public pstMigration GetIdsForAttachedDocFix(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/idsForAttachedDocFix", kmDomainUserId);
            var receiver = new XmlReceiver<pstMigration>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetIdsForAttachedDocFixAsync(Action<pstMigration> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/idsForAttachedDocFix", kmDomainUserId);
            var receiver = new XmlReceiver<pstMigration>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public string UpdateAttachedDocs(string artifactId, List<AttachedDoc> attachedDocList, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/attachedDocs/{1}", kmDomainUserId, artifactId);
            var receiver = new TextReceiver();
            var sender = new XmlSender<List<AttachedDoc>>(attachedDocList);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.Text;
        }

        public RestMethodCall UpdateAttachedDocs(string artifactId, List<AttachedDoc> attachedDocList, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/attachedDocs/{1}", kmDomainUserId, artifactId);
            var receiver = new TextReceiver(successCallback, errorCallback);
            var sender = new XmlSender<List<AttachedDoc>>(attachedDocList);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public DMSMappingDTO GetDMSArtifactMappingNew(DMSMappingDTO dmsObject, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/dmsArtifactMappingNew", kmDomainUserId);
            var receiver = new XmlReceiver<DMSMappingDTO>();
            var sender = new XmlSender<DMSMappingDTO>(dmsObject);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetDMSArtifactMappingNewAsync(DMSMappingDTO dmsObject, Action<DMSMappingDTO> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/dmsArtifactMappingNew", kmDomainUserId);
            var receiver = new XmlReceiver<DMSMappingDTO>(successCallback, errorCallback);
            var sender = new XmlSender<DMSMappingDTO>(dmsObject);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public string DeleteDMSArtifactMappingNew(DMSMappingDTO dmsObject, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/dmsArtifactMappingNew/delete", kmDomainUserId);
            var receiver = new TextReceiver();
            var sender = new XmlSender<DMSMappingDTO>(dmsObject);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.Text;
        }

        public RestMethodCall DeleteDMSArtifactMappingNewAsync(DMSMappingDTO dmsObject, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/dmsArtifactMappingNew/delete", kmDomainUserId);
            var receiver = new TextReceiver(successCallback, errorCallback);
            var sender = new XmlSender<DMSMappingDTO>(dmsObject);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void AddDMSArtifactFailureLog(RabbitMQMessageFailureLog dmsObject, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/dmsArtifactFailureLog/add", kmDomainUserId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<RabbitMQMessageFailureLog>(dmsObject);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall AddDMSArtifactFailureLogAsync(RabbitMQMessageFailureLog dmsObject, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/dmsArtifactFailureLog/add", kmDomainUserId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<RabbitMQMessageFailureLog>(dmsObject);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void GetFailedEmailArtifactList(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/failedEmailArtifactList", kmDomainUserId);
            var receiver = new BasicReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall GetFailedEmailArtifactList(Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/failedEmailArtifactList", kmDomainUserId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public DMSMappingDTOList GetDMSIdsFromTemp(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/dmsIdsFromTemp", kmDomainUserId);
            var receiver = new XmlReceiver<DMSMappingDTOList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetDMSIdsFromTempAsync(Action<DMSMappingDTOList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/dmsIdsFromTemp", kmDomainUserId);
            var receiver = new XmlReceiver<DMSMappingDTOList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public MisplacedArtifactsList GetMisplacedArtifactsList(MisplacedArtifactsList misplacedArtifactsList, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/misplacedArtifactsList", kmDomainUserId);
            var receiver = new XmlReceiver<MisplacedArtifactsList>();
            var sender = new XmlSender<MisplacedArtifactsList>(misplacedArtifactsList);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetMisplacedArtifactsListAsync(MisplacedArtifactsList misplacedArtifactsList, Action<MisplacedArtifactsList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/misplacedArtifactsList", kmDomainUserId);
            var receiver = new XmlReceiver<MisplacedArtifactsList>(successCallback, errorCallback);
            var sender = new XmlSender<MisplacedArtifactsList>(misplacedArtifactsList);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public DMSMappingDTO GetDMSArtifactMappingUsingArtifactIdAndFullFolder(DMSMappingDTO dmsObject, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/dmsArtifactMappingUsingArtifactIdAndFullFolder", kmDomainUserId);
            var receiver = new XmlReceiver<DMSMappingDTO>();
            var sender = new XmlSender<DMSMappingDTO>(dmsObject);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetDMSArtifactMappingUsingArtifactIdAndFullFolderAsync(DMSMappingDTO dmsObject, Action<DMSMappingDTO> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/dmsArtifactMappingUsingArtifactIdAndFullFolder", kmDomainUserId);
            var receiver = new XmlReceiver<DMSMappingDTO>(successCallback, errorCallback);
            var sender = new XmlSender<DMSMappingDTO>(dmsObject);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void AddDMSArtifactMappingWithFullPath(DMSMappingDTO dmsObject, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/dmsArtifactMappingWithFullPath/add", kmDomainUserId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<DMSMappingDTO>(dmsObject);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall AddDMSArtifactMappingWithFullPathAsync(DMSMappingDTO dmsObject, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/dmsArtifactMappingWithFullPath/add", kmDomainUserId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<DMSMappingDTO>(dmsObject);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public DMSMappingDTOList GetDMSBlankRecords(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/dmsBlankRecords", kmDomainUserId);
            var receiver = new XmlReceiver<DMSMappingDTOList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetDMSBlankRecordsAsync(Action<DMSMappingDTOList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/dmsBlankRecords", kmDomainUserId);
            var receiver = new XmlReceiver<DMSMappingDTOList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public MisplacedArtifactsList GetKMServerDeletedArtifacts(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/kmServerDeletedArtifacts", kmDomainUserId);
            var receiver = new XmlReceiver<MisplacedArtifactsList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetKMServerDeletedArtifactsAsync(Action<MisplacedArtifactsList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/kmServerDeletedArtifacts", kmDomainUserId);
            var receiver = new XmlReceiver<MisplacedArtifactsList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public string DeleteDMSContainerMapping(DMSMappingDTO dmsObject, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/dmsContainerMapping/delete", kmDomainUserId);
            var receiver = new TextReceiver();
            var sender = new XmlSender<DMSMappingDTO>(dmsObject);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.Text;
        }

        public RestMethodCall DeleteDMSContainerMappingAsync(DMSMappingDTO dmsObject, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/dmsContainerMapping/delete", kmDomainUserId);
            var receiver = new TextReceiver(successCallback, errorCallback);
            var sender = new XmlSender<DMSMappingDTO>(dmsObject);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void GetFailedFolderArtifactList(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/failedFolderArtifactList", kmDomainUserId);
            var receiver = new BasicReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall GetFailedFolderArtifactList(Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/failedFolderArtifactList", kmDomainUserId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void AuditReplyReplyAllForwardEmailArtifact(string sourceContainer, string parentArtifactId, string action, EmailArtifact emailArtifact, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/audit/emails/replyforward", kmDomainUserId);
            call.SetOptionalParameter("sourceContainer", sourceContainer);
            call.SetOptionalParameter("parentArtifactId", parentArtifactId);
            call.SetOptionalParameter("action", action);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<EmailArtifact>(emailArtifact);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall AuditReplyReplyAllForwardEmailArtifactAsync(string sourceContainer, string parentArtifactId, string action, EmailArtifact emailArtifact, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/audit/emails/replyforward", kmDomainUserId);
            call.SetOptionalParameter("sourceContainer", sourceContainer);
            call.SetOptionalParameter("parentArtifactId", parentArtifactId);
            call.SetOptionalParameter("action", action);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<EmailArtifact>(emailArtifact);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void AuditCopyAs(string sourceContainer, string action, ArtifactList artifactList, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/audit/artifacts/copyas", kmDomainUserId);
            call.SetOptionalParameter("sourceContainer", sourceContainer);
            call.SetOptionalParameter("action", action);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<ArtifactList>(artifactList);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall AuditCopyAsAsync(string sourceContainer, string action, ArtifactList artifactList, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/audit/artifacts/copyas", kmDomainUserId);
            call.SetOptionalParameter("sourceContainer", sourceContainer);
            call.SetOptionalParameter("action", action);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<ArtifactList>(artifactList);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void AuditSaveAsPrint(string sourceContainer, string action, ArtifactList artifactList, string type, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/audit/artifacts/saveasprint", kmDomainUserId);
            call.SetOptionalParameter("sourceContainer", sourceContainer);
            call.SetOptionalParameter("action", action);
            call.SetOptionalParameter("type", type);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<ArtifactList>(artifactList);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall AuditSaveAsPrintAsync(string sourceContainer, string action, ArtifactList artifactList, string type, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/audit/artifacts/saveasprint", kmDomainUserId);
            call.SetOptionalParameter("sourceContainer", sourceContainer);
            call.SetOptionalParameter("action", action);
            call.SetOptionalParameter("type", type);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<ArtifactList>(artifactList);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void AuditSendAs(string sourceContainer, string action, EmailArtifact emailArtifact, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/audit/emails/sendas", kmDomainUserId);
            call.SetOptionalParameter("sourceContainer", sourceContainer);
            call.SetOptionalParameter("action", action);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<EmailArtifact>(emailArtifact);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall AuditSendAsAsync(string sourceContainer, string action, EmailArtifact emailArtifact, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/audit/emails/sendas", kmDomainUserId);
            call.SetOptionalParameter("sourceContainer", sourceContainer);
            call.SetOptionalParameter("action", action);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<EmailArtifact>(emailArtifact);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void AuditMDCopyDetails(ManagedDocArtifact managedDocArtifact, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/audit/manageddocs/copy", kmDomainUserId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<ManagedDocArtifact>(managedDocArtifact);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall AuditMDCopyDetailsAsync(ManagedDocArtifact managedDocArtifact, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/audit/manageddocs/copy", kmDomainUserId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<ManagedDocArtifact>(managedDocArtifact);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void AuditMDPrintDetails(ManagedDocArtifact managedDocArtifact, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/audit/manageddocs/print", kmDomainUserId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<ManagedDocArtifact>(managedDocArtifact);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall AuditMDPrintDetailsAsync(ManagedDocArtifact managedDocArtifact, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/audit/manageddocs/print", kmDomainUserId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<ManagedDocArtifact>(managedDocArtifact);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void AuditMDEmailDetails(EmailArtifact emailArtifact, string documentId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/audit/manageddocs/email", kmDomainUserId);
            call.SetOptionalParameter("documentId", documentId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<EmailArtifact>(emailArtifact);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall AuditMDEmailDetailsAsync(EmailArtifact emailArtifact, string documentId, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/audit/manageddocs/email", kmDomainUserId);
            call.SetOptionalParameter("documentId", documentId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<EmailArtifact>(emailArtifact);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void AuditExportContainer(string containerId, string exportType, string outputFormat, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/audit/containers/{1}/export", kmDomainUserId, containerId);
            call.SetOptionalParameter("exportType", exportType);
            call.SetOptionalParameter("outputFormat", outputFormat);
            var receiver = new BasicReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall AuditExportContainerAsync(string containerId, string exportType, string outputFormat, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/audit/containers/{1}/export", kmDomainUserId, containerId);
            call.SetOptionalParameter("exportType", exportType);
            call.SetOptionalParameter("outputFormat", outputFormat);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public string GetOpportunityIdFromContextFolderId(string contextFolderId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/salesforce/contextfolders/{1}/opportunityid", kmDomainUserId, contextFolderId);
            var receiver = new TextReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.Text;
        }

        public RestMethodCall GetOpportunityIdFromContextFolderIdAsync(string contextFolderId, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/salesforce/contextfolders/{1}/opportunityid", kmDomainUserId, contextFolderId);
            var receiver = new TextReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void CreateLead(SalesforceLead lead, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/lead", kmDomainUserId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<SalesforceLead>(lead);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall CreateLeadAsync(SalesforceLead lead, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/lead", kmDomainUserId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<SalesforceLead>(lead);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void CreateOpportunity(SalesforceOpportunity opportunity, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/opportunity", kmDomainUserId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<SalesforceOpportunity>(opportunity);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall CreateOpportunityAsync(SalesforceOpportunity opportunity, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/opportunity", kmDomainUserId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<SalesforceOpportunity>(opportunity);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public SalesForceAccounts GetSalesForceAccountNames(SalesforceAccountDetails accountDetails, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/salesForceAccountNames", kmDomainUserId);
            var receiver = new XmlReceiver<SalesForceAccounts>();
            var sender = new XmlSender<SalesforceAccountDetails>(accountDetails);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetSalesForceAccountNamesAsync(SalesforceAccountDetails accountDetails, Action<SalesForceAccounts> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/salesForceAccountNames", kmDomainUserId);
            var receiver = new XmlReceiver<SalesForceAccounts>(successCallback, errorCallback);
            var sender = new XmlSender<SalesforceAccountDetails>(accountDetails);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public SalesforceResponseList GetLeadStatuses(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/leadStatuses", kmDomainUserId);
            var receiver = new XmlReceiver<SalesforceResponseList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetLeadStatusesAsync(Action<SalesforceResponseList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/leadStatuses", kmDomainUserId);
            var receiver = new XmlReceiver<SalesforceResponseList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public SalesforceResponseList GetOpportunityStages(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/opportunityStages", kmDomainUserId);
            var receiver = new XmlReceiver<SalesforceResponseList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetOpportunityStagesAsync(Action<SalesforceResponseList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/opportunityStages", kmDomainUserId);
            var receiver = new XmlReceiver<SalesforceResponseList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public string GetOrgCurrency(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/orgCurrency", kmDomainUserId);
            var receiver = new TextReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.Text;
        }

        public RestMethodCall GetOrgCurrencyAsync(Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/orgCurrency", kmDomainUserId);
            var receiver = new TextReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public EmailArtifactList GetEmailArtifactsFromContainer(string containerId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/containers/{1}/artifacts/emails", kmDomainUserId, containerId);
            var receiver = new XmlReceiver<EmailArtifactList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetEmailArtifactsFromContainerAsync(string containerId, Action<EmailArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/containers/{1}/artifacts/emails", kmDomainUserId, containerId);
            var receiver = new XmlReceiver<EmailArtifactList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public ManagedDocArtifactList GetManagedDocArtifactsFromContainer(string containerId, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/containers/{1}/artifacts/manageddocs", kmDomainUserId, containerId);
            var receiver = new XmlReceiver<ManagedDocArtifactList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetManagedDocArtifactsFromContainerAsync(string containerId, Action<ManagedDocArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/main/user/{0}/containers/{1}/artifacts/manageddocs", kmDomainUserId, containerId);
            var receiver = new XmlReceiver<ManagedDocArtifactList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void SetArtifactBinaryContentForIndexing(string artifactId, System.IO.Stream uploadStream, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/artifactBinaryContentForIndexing/{1}", kmDomainUserId, artifactId);
            var receiver = new BasicReceiver();
            var sender = new FileSender(uploadStream);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall SetArtifactBinaryContentForIndexingAsync(string artifactId, System.IO.Stream uploadStream, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/main/user/{0}/artifactBinaryContentForIndexing/{1}", kmDomainUserId, artifactId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new FileSender(uploadStream);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void UpdateCategories(EmailCategory categories, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/categories", kmDomainUserId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<EmailCategory>(categories);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall UpdateCategoriesAsync(EmailCategory categories, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/categories", kmDomainUserId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<EmailCategory>(categories);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public void SetContainerChangeSetIntoRedis(Container container, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/containerChangeSetIntoRedis", kmDomainUserId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<Container>(container);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall SetContainerChangeSetIntoRedisAsync(Container container, Action<ContainerChangeSet> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/containerChangeSetIntoRedis", kmDomainUserId);
            var receiver = new XmlReceiver<ContainerChangeSet>(successCallback, errorCallback);
            var sender = new XmlSender<Container>(container);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        public DMSMappingDTO GetDMSContainerMappingByKMID(DMSMappingDTO dmsObject, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/dmsContainerMappingByKMID", kmDomainUserId);
            var receiver = new XmlReceiver<DMSMappingDTO>();
            var sender = new XmlSender<DMSMappingDTO>(dmsObject);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetDMSContainerMappingByKMIDAsync(DMSMappingDTO dmsObject, Action<DMSMappingDTO> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/main/user/{0}/dmsContainerMappingByKMID", kmDomainUserId);
            var receiver = new XmlReceiver<DMSMappingDTO>(successCallback, errorCallback);
            var sender = new XmlSender<DMSMappingDTO>(dmsObject);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }
    }
}
