namespace Garnero.Services.ContextStore
{
    using System;
    using Garnero.Services.Rest;

    public interface IPermissionsService : IRestService
    {
        /// <summary>
        /// Denials are addressed by objectId plus a DenialList. The permission calls below instead
        /// take a single Permission object with no separate id argument.
        /// </summary>
        void AddDenialsForLorviniaObject(string objectId, DenialList denials, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AddDenialsForLorviniaObjectAsync(string objectId, DenialList denials, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void AddPermissionToLorviniaObject(Permission permission, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AddPermissionToLorviniaObjectAsync(Permission permission, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// AddUsersToGroup, RemoveUsersFromGroup and OverwriteGroupMembership all take the same
        /// groupId and UserList pair, so only the method chosen decides what happens to the member
        /// set.
        /// </summary>
        void AddUsersToGroup(string groupId, UserList users, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AddUsersToGroupAsync(string groupId, UserList users, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void DeletePermissionFromLorviniaObject(Permission permission, ImpersonationSettings impersonationSettings = null);
        RestMethodCall DeletePermissionFromLorviniaObjectAsync(Permission permission, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes a ContainerList and returns a ContainerList, which goes to an
        /// Action&lt;ContainerList&gt; in the async form.
        /// </summary>
        ContainerList ExchangeAgentTranslateContainers(ContainerList containers, ImpersonationSettings impersonationSettings = null);
        RestMethodCall ExchangeAgentTranslateContainersAsync(ContainerList containers, Action<ContainerList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        DenialList GetAllLorviniaObjectDenials(string id, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetAllLorviniaObjectDenialsAsync(string id, Action<DenialList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        PermissionList GetAllPermissionsOnLorviniaObject(string id, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetAllPermissionsOnLorviniaObjectAsync(string id, Action<PermissionList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        DenialList GetDenialsForUserOrGroup(string userOrGroupId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetDenialsForUserOrGroupAsync(string userOrGroupId, Action<DenialList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns a single Permission, not a PermissionList as GetAllPermissionsOnLorviniaObject
        /// does.
        /// </summary>
        Permission GetMyPermissionsOnLorviniaObject(string id, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetMyPermissionsOnLorviniaObjectAsync(string id, Action<Permission> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void OverwriteGroupMembership(string groupId, UserList users, ImpersonationSettings impersonationSettings = null);
        RestMethodCall OverwriteGroupMembershipAsync(string groupId, UserList users, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns the resulting PermissionList. overWriteCF is an optional string that defaults to
        /// null.
        /// </summary>
        PermissionList OverwritePermissionsOnLorviniaObject(string id, PermissionList permissions, string overWriteCF = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Here overWriteCF sits between successCallback and errorCallback. A positional
        /// errorCallback must therefore be preceded by an overWriteCF value, where null is allowed,
        /// while a named argument avoids this.
        /// </summary>
        RestMethodCall OverwritePermissionsOnLorviniaObjectAsync(string id, PermissionList permissions, Action<PermissionList> successCallback, string overWriteCF = null, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void RemoveDenialsFromLorviniaObject(string objectId, DenialList denials, ImpersonationSettings impersonationSettings = null);
        RestMethodCall RemoveDenialsFromLorviniaObjectAsync(string objectId, DenialList denials, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void RemoveUsersFromGroup(string groupId, UserList users, ImpersonationSettings impersonationSettings = null);
        RestMethodCall RemoveUsersFromGroupAsync(string groupId, UserList users, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
    }
}
