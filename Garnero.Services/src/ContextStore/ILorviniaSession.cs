using System;
using Garnero.Services;
using Garnero.Services.Rest;

namespace Garnero.Services.ContextStore
{
	/// <summary>
	/// One client session. Several login routes fill SessionToken and LoggedOnUser. Server returns
	/// the concrete LorviniaServer type rather than ILorviniaServer.
	/// </summary>
	public interface ILorviniaSession
	{
		bool IsActive {get;set;}

		User LoggedOnUser {get;set;}

		string SessionToken {get;}

		LorviniaServer Server {get;}

		string OfflineUserName {get;set;}

		string OfflineUserPassword {get;set;}

		void Login (string username, string password);

		void Login ();

		void LoginSSO (string emailAddress, string entryID);

		/// <summary>
		/// Async forms exist only for password and Kerberos login and SetToken. LoginSSO and the
		/// parameterless Login are blocking only.
		/// </summary>
		void LoginAsync (string username, string password, Action successCallback, Action<RestException> errorCallback = null);

		void LoginKerberos ();

		void LoginKerberosAsync (Action successCallback, Action<RestException> errorCallback = null);

		void SetTokenAsync (string lorviniaSessionToken, Action successCallback, Action<RestException> errorCallback = null);

		/// <summary>
		/// Adopts an existing session token instead of logging in with credentials.
		/// </summary>
		void SetToken (string lorviniaSessionToken);

		/// <summary>
		/// Gets the main methods
		/// </summary>
		/// <value>The main service.</value>
		IMainService MainService {get;}

		/// <summary>
		/// Gets the system methods
		/// </summary>
		/// <value>The system service.</value>
		ISystemService SystemService {get;}

		/// <summary>
		/// Gets the permissions service
		/// </summary>
		/// <value>The permissions service.</value>
		IPermissionsService PermissionsService {get;}

		/// <summary>
		/// Gets the queue service
		/// </summary>
		/// <value>The queue service.</value>
		IQueueService QueueService {get;}

		/// <summary>
		/// Gets the stream service
		/// </summary>
		/// <value>The stream service.</value>
		IStreamService StreamService {get;}

		/// <summary>
		/// Gets the BI service
		/// </summary>
		/// <value>The BI service.</value>
		IBIService BIService {get;}

		/// <summary>
		/// Gets the discover service
		/// </summary>
		/// <value>The discover service.</value>
		IDiscoverService DiscoverService {get;}

		/// <summary>
		/// Gets the synchronisation service
		/// </summary>
		/// <value>The synchronisation service.</value>
		ISynchronisationService SynchronisationService {get;}

		/// <summary>
		/// Gets the pregen service
		/// </summary>
		/// <value>The pregen service.</value>
		IPregenService PregenService {get;}

		/// <summary>
		/// Exposed both here and on the server.
		/// </summary>
		IVelviZoLiteService VelviZoLiteService {get;}

		/// <summary>
		/// Gets the open service
		/// </summary>
		/// <value>The open service.</value>
		IOpenService OpenService {get;}

		/// <summary>
		/// Gets the crawler service
		/// </summary>
		/// <value>The crawler service.</value>
		ICrawlerService CrawlerService {get;}

		/// <summary>
		/// Occurs when service error.
		/// </summary>
		event EventHandler<RestServiceErrorEventArgs> ServiceError;
	}
}
