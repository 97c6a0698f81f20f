/*
 * Sends named-lock requests to the server through the session passed to the base class. Each
 * operation comes in two forms. The blocking form runs the call and returns the decoded reply. The
 * async form starts the call and returns it at once, passing the result to callbacks. A lock is
 * taken by a PUT of the Lock as XML and the locks are listed by a GET. Locks are released by a
 * POST, either one Lock or a whole LockList in a single request. The instance keeps no state
 * besides the session.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Garnero.Services.Rest;
using Garnero.Services.Rest.Receivers;

namespace Garnero.Services.ContextStore {
    // Named locks shared between clients.
    internal class SynchronisationService : LorviniaAuthenticatedService, ISynchronisationService, IRestService {
        /// <summary>
        /// The session goes to the base class, and every method here reads it back as this.Session
        /// to build its call.
        /// </summary>
        public SynchronisationService(LorviniaSession session) : base(session) {}

        /// <summary>
        /// PUTs the lock as XML and returns the receiver's DataObject, the Lock decoded from the
        /// server's reply.
        /// </summary>
        public Lock AcquireLock(Lock theLock, ImpersonationSettings impersonationSettings = null) {
            // The same fixed id string fills the {0} segment of the path in every method here, so
            // no method takes the user from its arguments.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/synchronisation/user/{0}/locks", kmDomainUserId);
            var receiver = new XmlReceiver<Lock>();
            var sender = new XmlSender<Lock>(theLock);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Returns the started call as soon as ExecuteAsynchronous returns; the decoded Lock goes
        /// to successCallback and failures go to errorCallback, which may be null.
        /// </summary>
        public RestMethodCall AcquireLockAsync(Lock theLock, Action<Lock> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/synchronisation/user/{0}/locks", kmDomainUserId);
            var receiver = new XmlReceiver<Lock>(successCallback, errorCallback);
            var sender = new XmlSender<Lock>(theLock);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// A GET carries no body, so a BasicSender is paired with an XmlReceiver that decodes the
        /// LockList.
        /// </summary>
        public LockList GetLocks(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/synchronisation/user/{0}/locks", kmDomainUserId);
            var receiver = new XmlReceiver<LockList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        public RestMethodCall GetLocksAsync(Action<LockList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/synchronisation/user/{0}/locks", kmDomainUserId);
            var receiver = new XmlReceiver<LockList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Release has nothing to decode, so a BasicReceiver is used and the method returns
        /// nothing.
        /// </summary>
        public void ReleaseLock(Lock theLock, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/synchronisation/user/{0}/locks/release", kmDomainUserId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<Lock>(theLock);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        /// <summary>
        /// The success callback takes no arguments because no data object comes back.
        /// </summary>
        public RestMethodCall ReleaseLockAsync(Lock theLock, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/synchronisation/user/{0}/locks/release", kmDomainUserId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<Lock>(theLock);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Sends the whole LockList in one POST to the array path instead of one request per lock.
        /// </summary>
        public void ReleaseLocks(LockList theLocks, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/synchronisation/user/{0}/locks/release/array", kmDomainUserId);
            var receiver = new BasicReceiver();
            var sender = new XmlSender<LockList>(theLocks);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        public RestMethodCall ReleaseLocksAsync(LockList theLocks, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/synchronisation/user/{0}/locks/release/array", kmDomainUserId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new XmlSender<LockList>(theLocks);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }
    }
}
