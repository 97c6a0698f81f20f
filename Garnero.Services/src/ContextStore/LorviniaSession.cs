/*
 * Holds one authenticated connection to a LorviniaServer. It obtains a session token from the
 * server's session endpoints by basic credentials, by an e-mail address sent as the Authorization
 * header, or by Windows integrated credentials, and then resolves the logged-on User through the
 * main service. Synchronous logins set the token and the user before they return. Asynchronous
 * logins keep the caller's callbacks in fields and finish in AuthenticationSuceeded, which reads
 * the token from the shared receiver field and then looks the user up asynchronously. The
 * constructor builds the service objects, most of them given this session, and RaiseError passes
 * REST failures to ServiceError subscribers.
 */
using System;
using System.Net;
using Garnero.Services.ContextStore.ContextStore;
using Garnero.Services.Rest;
using System.Windows.Forms;
using Outlook= Microsoft.Office.Interop.Outlook;
using System.Security.Principal;

namespace Garnero.Services.ContextStore {
  public sealed class LorviniaSession : ILorviniaSession {


    /// <summary>
    /// LoginKerberosAsync and LoginAsync share this field so that AuthenticationSuceeded can read
    /// the token after the asynchronous call. Each async login replaces it, so a second async login
    /// must not start while another is still running.
    /// </summary>
    LorviniaBasicLoginReceiver receiver;
    private string sessionToken;
    private User loggedOnUser;
    private LorviniaServer server;

    /// <summary>
    /// SetTokenAsync and the async login methods store these callbacks, and completion lambdas
    /// invoke them. The error callback is also handed directly to the receiver and to the user
    /// lookup.
    /// </summary>
    Action loginSuccessCallback;
    Action<RestException> loginErrorCallback;

    private string offlineUserName;
    private string offlineUserPassword;
    private string userEmailAddress;
    private string userEntryID;
    

    public bool isActive;
    public LorviniaServer Server {
      get { return this.server; }
    }
    public string SessionToken {
      get { return this.sessionToken; }
    }

    /// <summary>
    /// Returns a copy made by CloneAs&lt;User&gt; rather than the stored instance, or null until a
    /// login or SetToken has resolved a user.
    /// </summary>
    public User LoggedOnUser {
      get {
        if (this.loggedOnUser != null)
          return this.loggedOnUser.CloneAs<User>();

        return null;
      }

      set { this.loggedOnUser = value; }
    }

    /// <summary>
    /// Becomes true as soon as any login or SetToken stores a non-null token. It is computed from
    /// the token alone, so a value assigned through the setter only reaches the public isActive
    /// field.
    /// </summary>
    public bool IsActive {
      get { return this.sessionToken != null; }
      set {
        isActive = value;
      }
    }

    /// <summary>
    /// The logon id that AuthenticationSuceeded looks up. LoginAsync sets it from its argument, and
    /// LoginKerberosAsync sets it from the Windows account name.
    /// </summary>
    private string username;

    public string OfflineUserName {
      get { return this.offlineUserName; }
      set { this.offlineUserName = value; }
    }

    public string UserEmailAddress {
      get { return this.userEmailAddress; }
      set { this.userEmailAddress = value; }
    }
    public string UserEntryID {
      get { return this.userEntryID; }
      set { this.userEntryID = value; }
    }

    public string OfflineUserPassword {
      get { return this.offlineUserPassword; }
      set { this.offlineUserPassword = value; }
    }

    public event EventHandler<RestServiceErrorEventArgs> ServiceError;

    public LorviniaSession(LorviniaServer server) {

      // ServicePointManager settings apply to the whole process, so creating a session changes
      // them for every HttpWebRequest in the application. They allow TLS 1.0 through 1.2, enable
      // Expect: 100-continue, and allow up to 9999 connections per endpoint.
      ServicePointManager.Expect100Continue = true;
      ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
      ServicePointManager.DefaultConnectionLimit = 9999;
      this.server = server;
      this.mainService = new MainService(this);
      this.permissionsService = new PermissionsService(this);
      this.queueService = new QueueService(this);
      this.streamService = new StreamService(this);
      this.systemService = new SystemService(this);
      this.biService = new BIService(this);
      this.discoverService = new DiscoverService(this);
      this.synchronisationService = new SynchronisationService(this);
      this.pregenService = new PregenService(this);
      // OpenService is built from the server alone, not from this session.
      this.openService = new OpenService(server);
      this.velviZoLiteService = new VelviZoLiteService(this);
      this.crawlerService = new CrawlerService(this);
    }
    /// <summary>
    /// The token is stored before the blocking user lookup because that lookup is made with the
    /// token.
    /// </summary>
    public void SetToken(string lorviniaSessionToken) {
      this.sessionToken = lorviniaSessionToken;

      User user = this.mainService.GetUserFromSessionToken(this.sessionToken);
      this.loggedOnUser = user;
    }

    /// <summary>
    /// The token is stored at once, so IsActive is already true while LoggedOnUser still holds its
    /// previous value until the lookup succeeds.
    /// </summary>
    public void SetTokenAsync(string lorviniaSessionToken, Action successCallback, Action<RestException> errorCallback) {
      this.sessionToken = lorviniaSessionToken;
      this.loginSuccessCallback = successCallback;
      this.loginErrorCallback = errorCallback;


      mainService.GetUserFromSessionTokenAsync(lorviniaSessionToken, user => {
        this.loggedOnUser = user;
        loginSuccessCallback();
      }, loginErrorCallback);
    }

    public void LoginKerberos() {
      this.LoginWithKerberos();
    }
    /// <summary>
    /// Calls the kerberos endpoint with LorviniaADLoginSender, which sends the current Windows
    /// default credentials. It then looks the user up by the account part of the Windows name, so
    /// DOMAIN\jdoe gives jdoe. A name without a backslash makes the index [1] throw.
    /// </summary>
    private void LoginWithKerberos() {
      RestMethodCall call = new RestMethodCall(this.server, "GET", "LORVINIASession/session/token/kerberos");

      LorviniaBasicLoginReceiver receiver = new LorviniaBasicLoginReceiver();
      LorviniaADLoginSender sender = new LorviniaADLoginSender();

      call.ExecuteSynchronous(sender, receiver);
      this.sessionToken = receiver.SessionToken;
      WindowsIdentity id = System.Security.Principal.WindowsIdentity.GetCurrent();

      if (id != null) {
          var userName = id.Name.Split(new[] { "\\" }, StringSplitOptions.None);

          this.loggedOnUser = MainService.GetUserFromLogonId(userName[1]);
      }
    }

    /// <summary>
    /// Reads the primary SMTP address of the Exchange user in the current Outlook profile, calls
    /// the same kerberos endpoint, and looks the user up by that address. Any exception in these
    /// steps falls back to LoginWithKerberos.
    /// </summary>
    private void LoginWithOffice365SSO()
    {
        try
        {
            RestMethodCall call = new RestMethodCall(this.server, "GET", "LORVINIASession/session/token/kerberos");

            LorviniaBasicLoginReceiver receiver = new LorviniaBasicLoginReceiver();
            LorviniaADLoginSender sender = new LorviniaADLoginSender();
            Outlook.Application OutlookSession = new Outlook.Application();
            var currentUser = OutlookSession.Session.CurrentUser;
            var exchangeUser = currentUser.AddressEntry.GetExchangeUser();
            string emailAddress = exchangeUser.PrimarySmtpAddress;
            call.ExecuteSynchronous(sender, receiver);
            this.sessionToken = receiver.SessionToken;
            this.loggedOnUser = MainService.GetUserFromLogonId(emailAddress);
        }
        catch(Exception ex)
        {
            LoginWithKerberos();

        }

    }

    /// <summary>
    /// Returns as soon as the request has started. The token and the user are filled in later by
    /// AuthenticationSuceeded, which runs through the receiver's success callback.
    /// </summary>
    public void LoginKerberosAsync(Action successCallback, Action<RestException> errorCallback) {
      RestMethodCall call = new RestMethodCall(this.server, "GET", "LORVINIASession/session/token/kerberos");

      this.receiver = new LorviniaBasicLoginReceiver(new Action(AuthenticationSuceeded), errorCallback);
      LorviniaADLoginSender sender = new LorviniaADLoginSender();
      WindowsIdentity id = WindowsIdentity.GetCurrent();
      this.username = id != null ? id.Name.Split(new[] { "\\" }, StringSplitOptions.None)[1] : null;

      this.loginSuccessCallback = successCallback;
      this.loginErrorCallback = errorCallback;

      call.ExecuteAsynchronous(sender, receiver);
    }

    /// <summary>
    /// Stores the credentials in the offline fields so that the parameterless Login can repeat this
    /// login later.
    /// </summary>
    public void Login(string username, string password = "") {

      RestMethodCall call = new RestMethodCall(this.server, "GET", "LORVINIASession/session/token/basic");

      LorviniaBasicLoginReceiver receiver = new LorviniaBasicLoginReceiver();
      LorviniaBasicLoginSender sender = new LorviniaBasicLoginSender(username, password);
      this.OfflineUserName = username;
      this.offlineUserPassword = password;

      call.ExecuteSynchronous(sender, receiver);
      this.sessionToken = receiver.SessionToken;

      this.loggedOnUser = MainService.GetUserFromLogonId(username);
    }

    /// <summary>
    /// Sends the e-mail address as the Authorization header to the sso endpoint and resolves the
    /// user by that same address.
    /// </summary>
    public void LoginSSO(string emailAddress, string userEntryID)
    {
        RestMethodCall call = new RestMethodCall(this.server, "GET", "LORVINIASession/session/token/sso");

        LorviniaSSOLoginReceiver receiver = new LorviniaSSOLoginReceiver();
        LorviniaSSOLoginSender sender = new LorviniaSSOLoginSender(emailAddress);
        this.UserEmailAddress= emailAddress;
        call.ExecuteSynchronous(sender, receiver);
        this.sessionToken = receiver.SessionToken;

        this.loggedOnUser = MainService.GetUserFromLogonId(emailAddress);
    }
    /// <summary>
    /// Repeats a basic login with the stored offline name and password. These come from an earlier
    /// Login(username, password) or from setting OfflineUserName and OfflineUserPassword directly.
    /// </summary>
    public void Login() {

      RestMethodCall call = new RestMethodCall(this.server, "GET", "LORVINIASession/session/token/basic");

      LorviniaBasicLoginReceiver receiver = new LorviniaBasicLoginReceiver();
      LorviniaBasicLoginSender sender = new LorviniaBasicLoginSender(offlineUserName, offlineUserPassword);

      call.ExecuteSynchronous(sender, receiver);
      this.sessionToken = receiver.SessionToken;

      this.loggedOnUser = MainService.GetUserFromLogonId(offlineUserName);
    }

    /// <summary>
    /// Unlike Login, this method does not keep the credentials in the offline fields, so a later
    /// parameterless Login will not reuse them.
    /// </summary>
    public void LoginAsync(string username, string password, Action successCallback, Action<RestException> errorCallback) {

      RestMethodCall call = new RestMethodCall(this.server, "GET", "LORVINIASession/session/token/basic");

      this.receiver = new LorviniaBasicLoginReceiver(new Action(AuthenticationSuceeded), errorCallback);
      LorviniaBasicLoginSender sender = new LorviniaBasicLoginSender(username, password);

      this.loginSuccessCallback = successCallback;
      this.loginErrorCallback = errorCallback;

      this.username = username;

      call.ExecuteAsynchronous(sender, receiver);
    }

    /// <summary>
    /// Runs as the receiver's success callback. It depends on receiver, username and both callback
    /// fields having been set by the async login that started the call.
    /// </summary>
    private void AuthenticationSuceeded() {

      this.sessionToken = receiver.SessionToken;

      this.mainService.GetUserFromLogonIdAsync(username, user => {

        this.loggedOnUser = user;
        loginSuccessCallback();

      }, loginErrorCallback);
    }

    /// <summary>
    /// Created once in the constructor, and the getters below return these same instances.
    /// </summary>
    IBIService biService;
    IDiscoverService discoverService;
    IMainService mainService;
    IPermissionsService permissionsService;
    IQueueService queueService;
    IStreamService streamService;
    ISystemService systemService;
    ISynchronisationService synchronisationService;
    IPregenService pregenService;
    OpenService openService;
    VelviZoLiteService velviZoLiteService;
    CrawlerService crawlerService;

    public IBIService BIService {
      get { return this.biService; }
    }

    public IDiscoverService DiscoverService {
      get { return this.discoverService; }
    }

    public IMainService MainService {
      get { return this.mainService; }
    }

    public IPermissionsService PermissionsService {
      get { return this.permissionsService; }
    }

    public IQueueService QueueService {
      get { return this.queueService; }
    }

    public IStreamService StreamService {
      get { return this.streamService; }
    }

    public ISystemService SystemService {
      get { return this.systemService; }
    }

    public ISynchronisationService SynchronisationService {
      get { return this.synchronisationService; }
    }

    public IPregenService PregenService {
      get { return this.pregenService; }
    }

    public IOpenService OpenService {
      get { return this.openService; }
    }

    public IVelviZoLiteService VelviZoLiteService {
      get { return this.velviZoLiteService; }
    }

    public ICrawlerService CrawlerService {
      get { return this.crawlerService; }
    }

    /// <summary>
    /// Does nothing when no handler is subscribed.
    /// </summary>
    internal void RaiseError(RestException exception) {
      if (ServiceError != null) {
        ServiceError(this, new RestServiceErrorEventArgs(exception));
      }
    }
  }
}
