namespace Garnero.Services.ContextStore
{
    using System;
    using Garnero.Services.Rest;

    public interface ISynchronisationService : IRestService
    {
        /// <summary>
        /// Takes a Lock and returns a Lock, the same type that ReleaseLock accepts and that
        /// LockList holds for GetLocks and ReleaseLocks.
        /// </summary>
        Lock AcquireLock(Lock theLock, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AcquireLockAsync(Lock theLock, Action<Lock> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        LockList GetLocks(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetLocksAsync(Action<LockList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void ReleaseLock(Lock theLock, ImpersonationSettings impersonationSettings = null);
        RestMethodCall ReleaseLockAsync(Lock theLock, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes a whole LockList in one call, where ReleaseLock takes a single Lock.
        /// </summary>
        void ReleaseLocks(LockList theLocks, ImpersonationSettings impersonationSettings = null);
        RestMethodCall ReleaseLocksAsync(LockList theLocks, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
    }
}
