using System;
using System.Security.Cryptography;
using Garnero.Services.Rest;

/*
 * Permissions service interface implementation
 */


namespace Garnero.Services.ContextStore
{
	/// <summary>
	/// Each public operation comes in a blocking form and an Async form that send the same request.
	/// The blocking form returns only after the call completes. The Async form returns the started
	/// RestMethodCall at once and reports the outcome through its callbacks.
	/// </summary>
	internal class PermissionsService : LorviniaAuthenticatedService, IPermissionsService
	{
		/// <summary>
		/// The session is passed to the base class and used for every LorviniaMethodCall built here, so
		/// all requests in this service run against that one session.
		/// </summary>
		public PermissionsService(LorviniaSession session) : base(session) {}


/// <summary>
/// Adds the specified denials for the specified GarneroContentServer object
/// </summary>
/// <param name="denials">The DenialList to add</param>
/// <param name="objectId">The GarneroContentServer object ID to add the permissions to</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public void AddDenialsForLorviniaObject(string objectId, DenialList denials, ImpersonationSettings impersonationSettings = null)
		{	string urId = "KNOW-US-00000000000000000000000000000000";
				// The user id fills the first URL placeholder and the object id the second. The
				// string array order must match the {0} and {1} positions in the template.
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"POST", "LORVINIARest/permissions/user/{0}/denials/add/{1}", new string[] { urId, objectId });
				// A BasicReceiver with no callbacks is used because this call returns no data. The
				// blocking form does not report success or failure through a callback.
				BasicReceiver receiver = new BasicReceiver();
				XmlSender<DenialList> XmlSender = new XmlSender<DenialList>(denials);
				// The denials are sent as the XML body of the POST. The impersonation settings may
				// be null, in which case the call runs without impersonation.
				methodCall.ExecuteSynchronous(XmlSender, receiver, impersonationSettings);
			return;
		}
		
		
/// <summary>
/// Adds the specified denials for the specified GarneroContentServer object
/// </summary>
/// <param name="denials">The DenialList to add</param>
/// <param name="objectId">The GarneroContentServer object ID to add the permissions to</param>
/// <param name="successCallback">The method to call on successful completion of the method</param>
/// <param name="errorCallback">An optional method to call if the method fails</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public RestMethodCall AddDenialsForLorviniaObjectAsync(string objectId, DenialList denials, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
		{	string urId = "KNOW-US-00000000000000000000000000000000";
				// This builds the same POST request as the blocking form. Only the execution mode
				// and the receiver callbacks differ.
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"POST", "LORVINIARest/permissions/user/{0}/denials/add/{1}", new string[] { urId, objectId });
				// The success callback takes no argument because the denials endpoint returns no
				// data object. The error callback may be null.
				BasicReceiver receiver = new BasicReceiver(successCallback, errorCallback);
				XmlSender<DenialList> XmlSender = new XmlSender<DenialList>(denials);
				// The call starts in the background and returns the method call object straight
				// away. Any result or error arrives only through the receiver callbacks.
				methodCall.ExecuteAsynchronous(XmlSender, receiver, impersonationSettings);
			return methodCall;
		}
		
		
/// <summary>
/// Adds the specified permission to the specified GarneroContentServer object
/// </summary>
/// <param name="permission">The permission and target object</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public void AddPermissionToLorviniaObject(Permission permission, ImpersonationSettings impersonationSettings = null)
		{	string urId = "KNOW-US-00000000000000000000000000000000";
				// Adding a permission uses PUT to a set endpoint. The target object travels inside
				// the Permission body, not in the URL, so only the user id is formatted in.
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"PUT", "LORVINIARest/permissions/user/{0}/set", new string[] { urId });
				BasicReceiver receiver = new BasicReceiver();
				XmlSender<Permission> XmlSender = new XmlSender<Permission>(permission);
				methodCall.ExecuteSynchronous(XmlSender, receiver, impersonationSettings);
			return;
		}
		
		
/// <summary>
/// Adds the specified permission to the specified GarneroContentServer object
/// </summary>
/// <param name="permission">The permission and target object</param>
/// <param name="successCallback">The method to call on successful completion of the method</param>
/// <param name="errorCallback">An optional method to call if the method fails</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public RestMethodCall AddPermissionToLorviniaObjectAsync(Permission permission, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
		{	string urId = "KNOW-US-00000000000000000000000000000000";
				// This is the background form of the permission set. The URL carries the user id
				// alone because the target object is named inside the Permission body.
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"PUT", "LORVINIARest/permissions/user/{0}/set", new string[] { urId });
				BasicReceiver receiver = new BasicReceiver(successCallback, errorCallback);
				XmlSender<Permission> XmlSender = new XmlSender<Permission>(permission);
				methodCall.ExecuteAsynchronous(XmlSender, receiver, impersonationSettings);
			return methodCall;
		}
		
		
/// <summary>
/// Adds users to a group, if a user already exists in the group the user will not be added twice
/// </summary>
/// <param name="groupId">The group's ID</param>
/// <param name="users">The users to add to the group</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public void AddUsersToGroup(string groupId, UserList users, ImpersonationSettings impersonationSettings = null)
		{	string urId = "KNOW-US-00000000000000000000000000000000";
				// Adding users uses PUT to the group's users path. The overwrite form targets a
				// separate path, so this call adds to the existing membership rather than
				// replacing it.
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"PUT", "LORVINIARest/permissions/user/{0}/groups/{1}/users", new string[] { urId, groupId });
				BasicReceiver receiver = new BasicReceiver();
				XmlSender<UserList> XmlSender = new XmlSender<UserList>(users);
				methodCall.ExecuteSynchronous(XmlSender, receiver, impersonationSettings);
			return;
		}
		
		
/// <summary>
/// Adds users to a group, if a user already exists in the group the user will not be added twice
/// </summary>
/// <param name="groupId">The group's ID</param>
/// <param name="users">The users to add to the group</param>
/// <param name="successCallback">The method to call on successful completion of the method</param>
/// <param name="errorCallback">An optional method to call if the method fails</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public RestMethodCall AddUsersToGroupAsync(string groupId, UserList users, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
		{	string urId = "KNOW-US-00000000000000000000000000000000";
				// This is the background form of adding users. The groupId fills the second
				// placeholder and must line up with its position in the template.
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"PUT", "LORVINIARest/permissions/user/{0}/groups/{1}/users", new string[] { urId, groupId });
				BasicReceiver receiver = new BasicReceiver(successCallback, errorCallback);
				XmlSender<UserList> XmlSender = new XmlSender<UserList>(users);
				methodCall.ExecuteAsynchronous(XmlSender, receiver, impersonationSettings);
			return methodCall;
		}
		
		
/// <summary>
/// Deletes the specified permissions to the specified GarneroContentServer object
/// </summary>
/// <param name="permission">The permission and target object</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public void DeletePermissionFromLorviniaObject(Permission permission, ImpersonationSettings impersonationSettings = null)
		{	string urId = "KNOW-US-00000000000000000000000000000000";
				// Deleting a permission uses POST to a remove endpoint rather than HTTP DELETE.
				// This lets the Permission body be sent with the request.
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"POST", "LORVINIARest/permissions/user/{0}/remove", new string[] { urId });
				BasicReceiver receiver = new BasicReceiver();
				XmlSender<Permission> XmlSender = new XmlSender<Permission>(permission);
				methodCall.ExecuteSynchronous(XmlSender, receiver, impersonationSettings);
			return;
		}
		
		
/// <summary>
/// Deletes the specified permissions to the specified GarneroContentServer object
/// </summary>
/// <param name="permission">The permission and target object</param>
/// <param name="successCallback">The method to call on successful completion of the method</param>
/// <param name="errorCallback">An optional method to call if the method fails</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public RestMethodCall DeletePermissionFromLorviniaObjectAsync(Permission permission, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
		{	string urId = "KNOW-US-00000000000000000000000000000000";
				// This is the background form of permission removal. Like the blocking form, it
				// sends the Permission as an XML body with POST.
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"POST", "LORVINIARest/permissions/user/{0}/remove", new string[] { urId });
				BasicReceiver receiver = new BasicReceiver(successCallback, errorCallback);
				XmlSender<Permission> XmlSender = new XmlSender<Permission>(permission);
				methodCall.ExecuteAsynchronous(XmlSender, receiver, impersonationSettings);
			return methodCall;
		}
		
		
/// <summary>
/// Initiates an exchange agent job
/// </summary>
/// <param name="containers">The containers you wish to translate. These containers must be within the CS otherwise they will not be found</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public ContainerList ExchangeAgentTranslateContainers(ContainerList containers, ImpersonationSettings impersonationSettings = null)
		{	string urId = "KNOW-US-00000000000000000000000000000000";
				// Translating containers returns data. It sends the container list and reads a
				// container list back from the response.
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"PUT", "LORVINIARest/permissions/user/{0}/translatecontainers", new string[] { urId });
				// An XmlReceiver is used here instead of a BasicReceiver so that the response body
				// is parsed into a ContainerList.
				XmlReceiver<ContainerList> receiver = new XmlReceiver<ContainerList>();
				XmlSender<ContainerList> XmlSender = new XmlSender<ContainerList>(containers);
				methodCall.ExecuteSynchronous(XmlSender, receiver, impersonationSettings);
			// DataObject is read only after the blocking call has finished. It holds whatever the
			// receiver parsed from the response.
			return receiver.DataObject;
		}
		
		
/// <summary>
/// Initiates an exchange agent job
/// </summary>
/// <param name="containers">The containers you wish to translate. These containers must be within the CS otherwise they will not be found</param>
/// <param name="successCallback">The method to call on successful completion of the method with the DataObject returned as its parameter</param>
/// <param name="errorCallback">An optional method to call if the method fails</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public RestMethodCall ExchangeAgentTranslateContainersAsync(ContainerList containers, Action<ContainerList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
		{	string urId = "KNOW-US-00000000000000000000000000000000";
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"PUT", "LORVINIARest/permissions/user/{0}/translatecontainers", new string[] { urId });
				// The success callback receives the parsed ContainerList. This is why it is an
				// Action<ContainerList> and not a plain Action.
				XmlReceiver<ContainerList> receiver = new XmlReceiver<ContainerList>(successCallback, errorCallback);
				XmlSender<ContainerList> XmlSender = new XmlSender<ContainerList>(containers);
				methodCall.ExecuteAsynchronous(XmlSender, receiver, impersonationSettings);
			return methodCall;
		}
		
		
/// <summary>
/// Returns the Denials on a given GarneroContentServer object
/// </summary>
/// <param name="id">The ID of the GarneroContentServer object to access</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public DenialList GetAllLorviniaObjectDenials(string id, ImpersonationSettings impersonationSettings = null)
		{	string urId = "KNOW-US-00000000000000000000000000000000";
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"GET", "LORVINIARest/permissions/user/{0}/kmcsobjects/{1}/denials", new string[] { urId, id });
				XmlReceiver<DenialList> receiver = new XmlReceiver<DenialList>();
				// A GET carries no request body, so a BasicSender stands in for the XML sender.
				// The variable name XmlSender does not reflect its type.
				BasicSender XmlSender = new BasicSender();
				methodCall.ExecuteSynchronous(XmlSender, receiver, impersonationSettings);
			return receiver.DataObject;
		}
		
		
/// <summary>
/// Returns the Denials on a given GarneroContentServer object
/// </summary>
/// <param name="id">The ID of the GarneroContentServer object to access</param>
/// <param name="successCallback">The method to call on successful completion of the method with the DataObject returned as its parameter</param>
/// <param name="errorCallback">An optional method to call if the method fails</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public RestMethodCall GetAllLorviniaObjectDenialsAsync(string id, Action<DenialList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
		{	string urId = "KNOW-US-00000000000000000000000000000000";
				// This is the background form of the denials query. The id fills the kmcsobjects
				// segment of the URL.
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"GET", "LORVINIARest/permissions/user/{0}/kmcsobjects/{1}/denials", new string[] { urId, id });
				XmlReceiver<DenialList> receiver = new XmlReceiver<DenialList>(successCallback, errorCallback);
				BasicSender XmlSender = new BasicSender();
				methodCall.ExecuteAsynchronous(XmlSender, receiver, impersonationSettings);
			return methodCall;
		}
		
		
/// <summary>
/// Returns the Permissions on a given GarneroContentServer object
/// This includes both owners and groups.
/// </summary>
/// <param name="id">The ID of the GarneroContentServer object to access</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public PermissionList GetAllPermissionsOnLorviniaObject(string id, ImpersonationSettings impersonationSettings = null)
		{	string urId = "KNOW-US-00000000000000000000000000000000";
				// This path differs from the denials path only by the missing trailing segment. A
				// wrong suffix would query a different resource.
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"GET", "LORVINIARest/permissions/user/{0}/kmcsobjects/{1}", new string[] { urId, id });
				XmlReceiver<PermissionList> receiver = new XmlReceiver<PermissionList>();
				BasicSender XmlSender = new BasicSender();
				methodCall.ExecuteSynchronous(XmlSender, receiver, impersonationSettings);
			return receiver.DataObject;
		}
		
		
/// <summary>
/// Returns the Permissions on a given GarneroContentServer object
/// This includes both owners and groups.
/// </summary>
/// <param name="id">The ID of the GarneroContentServer object to access</param>
/// <param name="successCallback">The method to call on successful completion of the method with the DataObject returned as its parameter</param>
/// <param name="errorCallback">An optional method to call if the method fails</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public RestMethodCall GetAllPermissionsOnLorviniaObjectAsync(string id, Action<PermissionList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
		{	string urId = "KNOW-US-00000000000000000000000000000000";
				// This is the background form of the permissions query. The success callback
				// receives the parsed PermissionList.
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"GET", "LORVINIARest/permissions/user/{0}/kmcsobjects/{1}", new string[] { urId, id });
				XmlReceiver<PermissionList> receiver = new XmlReceiver<PermissionList>(successCallback, errorCallback);
				BasicSender XmlSender = new BasicSender();
				methodCall.ExecuteAsynchronous(XmlSender, receiver, impersonationSettings);
			return methodCall;
		}
		
		
/// <summary>
/// Returns the Denials for a given user or group
/// </summary>
/// <param name="userOrGroupId">The id of the user or group for which to return the denials</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public DenialList GetDenialsForUserOrGroup(string userOrGroupId, ImpersonationSettings impersonationSettings = null)
		{	string urId = "KNOW-US-00000000000000000000000000000000";
				// The accessors segment takes either a user or a group id. The same endpoint
				// serves both kinds.
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"GET", "LORVINIARest/permissions/user/{0}/accessors/{1}/denials", new string[] { urId, userOrGroupId });
				XmlReceiver<DenialList> receiver = new XmlReceiver<DenialList>();
				BasicSender XmlSender = new BasicSender();
				methodCall.ExecuteSynchronous(XmlSender, receiver, impersonationSettings);
			return receiver.DataObject;
		}
		
		
/// <summary>
/// Returns the Denials for a given user or group
/// </summary>
/// <param name="userOrGroupId">The id of the user or group for which to return the denials</param>
/// <param name="successCallback">The method to call on successful completion of the method with the DataObject returned as its parameter</param>
/// <param name="errorCallback">An optional method to call if the method fails</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public RestMethodCall GetDenialsForUserOrGroupAsync(string userOrGroupId, Action<DenialList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
		{	string urId = "KNOW-US-00000000000000000000000000000000";
				// This is the background form of the accessor denials query, with the same URL
				// shape as the blocking form.
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"GET", "LORVINIARest/permissions/user/{0}/accessors/{1}/denials", new string[] { urId, userOrGroupId });
				XmlReceiver<DenialList> receiver = new XmlReceiver<DenialList>(successCallback, errorCallback);
				BasicSender XmlSender = new BasicSender();
				methodCall.ExecuteAsynchronous(XmlSender, receiver, impersonationSettings);
			return methodCall;
		}
		
		
/// <summary>
/// Returns the Permissions on a given GarneroContentServer object for a given user
/// which will include the effects from any group permissions
/// </summary>
/// <param name="id">The ID of the GarneroContentServer object to access</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public Permission GetMyPermissionsOnLorviniaObject(string id, ImpersonationSettings impersonationSettings = null)
		{	string urId = "KNOW-US-00000000000000000000000000000000";
				// This query returns a single Permission, not a list. The receiver type must stay
				// Permission to match the response.
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"GET", "LORVINIARest/permissions/user/{0}/kmcsobjects/{1}/mypermissions", new string[] { urId, id });
				XmlReceiver<Permission> receiver = new XmlReceiver<Permission>();
				BasicSender XmlSender = new BasicSender();
				methodCall.ExecuteSynchronous(XmlSender, receiver, impersonationSettings);
			return receiver.DataObject;
		}
		
		
/// <summary>
/// Returns the Permissions on a given GarneroContentServer object for a given user
/// which will include the effects from any group permissions
/// </summary>
/// <param name="id">The ID of the GarneroContentServer object to access</param>
/// <param name="successCallback">The method to call on successful completion of the method with the DataObject returned as its parameter</param>
/// <param name="errorCallback">An optional method to call if the method fails</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public RestMethodCall GetMyPermissionsOnLorviniaObjectAsync(string id, Action<Permission> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
		{	string urId = "KNOW-US-00000000000000000000000000000000";
				// This is the background form of the single-permission query. The callback gets
				// one Permission object.
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"GET", "LORVINIARest/permissions/user/{0}/kmcsobjects/{1}/mypermissions", new string[] { urId, id });
				XmlReceiver<Permission> receiver = new XmlReceiver<Permission>(successCallback, errorCallback);
				BasicSender XmlSender = new BasicSender();
				methodCall.ExecuteAsynchronous(XmlSender, receiver, impersonationSettings);
			return methodCall;
		}
		
		
/// <summary>
/// Sets the membership for a group to the users in the list provided. This will remove all current users in the group
/// and add the users in the list provided
/// </summary>
/// <param name="groupId">The group for which to ovewrite its users</param>
/// <param name="users">The list of users to replace the current users list for the given group</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public void OverwriteGroupMembership(string groupId, UserList users, ImpersonationSettings impersonationSettings = null)
		{	string urId = "KNOW-US-00000000000000000000000000000000";
				// The overwrite segment selects replacement of the whole membership. The same
				// users list sent to the plain users path would add members instead of replacing
				// them.
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"PUT", "LORVINIARest/permissions/user/{0}/groups/{1}/overwrite/users", new string[] { urId, groupId });
				BasicReceiver receiver = new BasicReceiver();
				XmlSender<UserList> XmlSender = new XmlSender<UserList>(users);
				methodCall.ExecuteSynchronous(XmlSender, receiver, impersonationSettings);
			return;
		}
		
		
/// <summary>
/// Sets the membership for a group to the users in the list provided. This will remove all current users in the group
/// and add the users in the list provided
/// </summary>
/// <param name="groupId">The group for which to ovewrite its users</param>
/// <param name="users">The list of users to replace the current users list for the given group</param>
/// <param name="successCallback">The method to call on successful completion of the method</param>
/// <param name="errorCallback">An optional method to call if the method fails</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public RestMethodCall OverwriteGroupMembershipAsync(string groupId, UserList users, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
		{	string urId = "KNOW-US-00000000000000000000000000000000";
				// This is the background form of the membership overwrite. It uses the same PUT
				// and the same overwrite path.
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"PUT", "LORVINIARest/permissions/user/{0}/groups/{1}/overwrite/users", new string[] { urId, groupId });
				BasicReceiver receiver = new BasicReceiver(successCallback, errorCallback);
				XmlSender<UserList> XmlSender = new XmlSender<UserList>(users);
				methodCall.ExecuteAsynchronous(XmlSender, receiver, impersonationSettings);
			return methodCall;
		}
		
		
/// <summary>
/// Overwrites the specified permissions on the specified GarneroContentServer object
/// </summary>
/// <param name="permissions">The list of permissions to overwrite</param>
/// <param name="id">The GarneroContentServer object to overwrite the permissions on</param>
/// <param name="overWriteCF">Whether or not to ignore Content filters</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public PermissionList OverwritePermissionsOnLorviniaObject(string id, PermissionList permissions, string overWriteCF = null, ImpersonationSettings impersonationSettings = null)
		{	string urId = "KNOW-US-00000000000000000000000000000000";
				// The overwrite endpoint returns the resulting PermissionList, so this call both
				// sends and receives XML.
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"PUT", "LORVINIARest/permissions/user/{0}/kmcsobjects/{1}/overwrite", new string[] { urId, id });
				// The optional parameter is added only when a value is given. When overWriteCF is
				// null it is left out of the request entirely.
				if (overWriteCF != null)
				{
					methodCall.SetOptionalParameter("overWriteCF", overWriteCF);
				}
				XmlReceiver<PermissionList> receiver = new XmlReceiver<PermissionList>();
				XmlSender<PermissionList> XmlSender = new XmlSender<PermissionList>(permissions);
				methodCall.ExecuteSynchronous(XmlSender, receiver, impersonationSettings);
			return receiver.DataObject;
		}
		
		
/// <summary>
/// Overwrites the specified permissions on the specified GarneroContentServer object
/// </summary>
/// <param name="permissions">The list of permissions to overwrite</param>
/// <param name="id">The GarneroContentServer object to overwrite the permissions on</param>
/// <param name="overWriteCF">Whether or not to ignore Content filters</param>
/// <param name="successCallback">The method to call on successful completion of the method with the DataObject returned as its parameter</param>
/// <param name="errorCallback">An optional method to call if the method fails</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public RestMethodCall OverwritePermissionsOnLorviniaObjectAsync(string id, PermissionList permissions, Action<PermissionList> successCallback, string overWriteCF = null, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
		{	string urId = "KNOW-US-00000000000000000000000000000000";
				// In this signature overWriteCF comes after successCallback. Positional callers
				// must pass it in that order.
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"PUT", "LORVINIARest/permissions/user/{0}/kmcsobjects/{1}/overwrite", new string[] { urId, id });
				// As in the blocking form, a null overWriteCF means the parameter is never set on
				// the request.
				if (overWriteCF != null)
				{
					methodCall.SetOptionalParameter("overWriteCF", overWriteCF);
				}
				XmlReceiver<PermissionList> receiver = new XmlReceiver<PermissionList>(successCallback, errorCallback);
				XmlSender<PermissionList> XmlSender = new XmlSender<PermissionList>(permissions);
				methodCall.ExecuteAsynchronous(XmlSender, receiver, impersonationSettings);
			return methodCall;
		}
		
		
/// <summary>
/// Removes the specified denials from the specified GarneroContentServer object
/// </summary>
/// <param name="denials">The DenialList to remove</param>
/// <param name="objectId">The GarneroContentServer object ID to remove the permissions from</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public void RemoveDenialsFromLorviniaObject(string objectId, DenialList denials, ImpersonationSettings impersonationSettings = null)
		{	string urId = "KNOW-US-00000000000000000000000000000000";
				// Removal uses the denials/remove path, which mirrors the add path but with a
				// different verb segment.
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"POST", "LORVINIARest/permissions/user/{0}/denials/remove/{1}", new string[] { urId, objectId });
				BasicReceiver receiver = new BasicReceiver();
				XmlSender<DenialList> XmlSender = new XmlSender<DenialList>(denials);
				methodCall.ExecuteSynchronous(XmlSender, receiver, impersonationSettings);
			return;
		}
		
		
/// <summary>
/// Removes the specified denials from the specified GarneroContentServer object
/// </summary>
/// <param name="denials">The DenialList to remove</param>
/// <param name="objectId">The GarneroContentServer object ID to remove the permissions from</param>
/// <param name="successCallback">The method to call on successful completion of the method</param>
/// <param name="errorCallback">An optional method to call if the method fails</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public RestMethodCall RemoveDenialsFromLorviniaObjectAsync(string objectId, DenialList denials, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
		{	string urId = "KNOW-US-00000000000000000000000000000000";
				// This is the background form of denial removal. It sends the same POST with the
				// DenialList body.
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"POST", "LORVINIARest/permissions/user/{0}/denials/remove/{1}", new string[] { urId, objectId });
				BasicReceiver receiver = new BasicReceiver(successCallback, errorCallback);
				XmlSender<DenialList> XmlSender = new XmlSender<DenialList>(denials);
				methodCall.ExecuteAsynchronous(XmlSender, receiver, impersonationSettings);
			return methodCall;
		}
		
		
/// <summary>
/// Removes users from a group, if a user doesn't exist in the group nothing will happen
/// </summary>
/// <param name="groupId">The group for which to remove the users from</param>
/// <param name="users">The users to be removed from the group</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public void RemoveUsersFromGroup(string groupId, UserList users, ImpersonationSettings impersonationSettings = null)
		{	string urId = "KNOW-US-00000000000000000000000000000000";
				// Removing users uses HTTP DELETE with an XML body holding the list of users to
				// remove.
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"DELETE", "LORVINIARest/permissions/user/{0}/groups/{1}/users", new string[] { urId, groupId });
				BasicReceiver receiver = new BasicReceiver();
				XmlSender<UserList> XmlSender = new XmlSender<UserList>(users);
				methodCall.ExecuteSynchronous(XmlSender, receiver, impersonationSettings);
			return;
		}
		
		
/// <summary>
/// Removes users from a group, if a user doesn't exist in the group nothing will happen
/// </summary>
/// <param name="groupId">The group for which to remove the users from</param>
/// <param name="users">The users to be removed from the group</param>
/// <param name="successCallback">The method to call on successful completion of the method</param>
/// <param name="errorCallback">An optional method to call if the method fails</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public RestMethodCall RemoveUsersFromGroupAsync(string groupId, UserList users, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
		{	string urId = "KNOW-US-00000000000000000000000000000000";
				// This is the background form of user removal. It uses the same DELETE request
				// carrying a body.
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"DELETE", "LORVINIARest/permissions/user/{0}/groups/{1}/users", new string[] { urId, groupId });
				BasicReceiver receiver = new BasicReceiver(successCallback, errorCallback);
				XmlSender<UserList> XmlSender = new XmlSender<UserList>(users);
				methodCall.ExecuteAsynchronous(XmlSender, receiver, impersonationSettings);
			return methodCall;
		}
	}
}
