/*
 * Connects to a Lorvinia server, logs the user in and reports the outcome as a LogonResult.
 * Initialise builds the server and session from a settings URL. It checks reachability with a TCP
 * connect and then a status call, and runs the login chain only when the server reports online.
 * The chain tries SSO, then Kerberos, then username and password, setting Authentication before
 * each attempt and LoginSuccess after it. Exceptions are turned into result codes in Initialise,
 * so callers afterwards read LoginSuccess, Authentication and UserEmailAddressList instead of
 * catching errors.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Garnero.Services.ContextStore;
using ValvaLin.Model;
using System.Runtime.InteropServices;


namespace ValvaLin.Services
{
    public class LorviniaSessionService
    {
        #region Members

        /// <summary>
        /// Set by InitSession. CheckLorvinia uses its Host and Port for the socket probe and its
        /// string form for the HTTP status fallback.
        /// </summary>
        private Uri                _serverUri;
        private LorviniaServer         _lorviniaServer;
        private ILorviniaSession       _lorviniaSession;

        #endregion

        #region Properties

        /// <summary>
        /// Written by each login attempt, so the value left by the last attempt in the fallback
        /// chain decides between Sucsessfull and Unauthorised in Initialise.
        /// </summary>
        public bool LoginSuccess { get; private set; }

        /// <summary>
        /// Filled only when a login leaves LoggedOnUser non-null; otherwise it keeps its previous
        /// value, which is null on a new instance.
        /// </summary>
        public UserEmailAddressList UserEmailAddressList { get; private set; }

        public ILorviniaSession LorviniaSession
        {
            get { return _lorviniaSession; }
        }

        #endregion

        private readonly LorviniaServerSettings _serverSettings;

        #region Constructor

        public LorviniaSessionService(LorviniaServerSettings serverSettings)
        {
            _serverSettings = serverSettings;
        }

        #endregion

        /// <summary>
        /// InitSession must run first, because CheckLorvinia reads _serverUri and _lorviniaServer, which
        /// InitSession sets.
        /// </summary>
        public LogonResult Initialise()
        {
            try
            {
                InitSession();

                LorviniaServerState = CheckLorvinia();
                Logging.Log.Debug(LorviniaServerState);
                // The states map one to one: Online goes on to login, Offline gives ServerOffline
                // and NoConnection gives NoConnection.
                if (LorviniaServerState == ServerState.Online)
                {
                    LoginToSession();
                }
                else if (LorviniaServerState == ServerState.Offline)
                {
                    return LogonResult.ServerOffline;
                }
                else
                {
                    return LogonResult.NoConnection;
                }
                // A direct login whose Login call throws is only logged, leaving LoginSuccess
                // false, so this returns Unauthorised.
                return LoginSuccess ? LogonResult.Sucsessfull : LogonResult.Unauthorised;
            }
            catch (NullReferenceException )
            {
                // Thrown on purpose by InitSession for a blank URL, and by LoginDirect for blank
                // credentials once the earlier methods have failed.
                return LogonResult.NullLoginDetails;
            }
            catch (Exception )
            {
                // This also covers a malformed URL in InitSession and an HTTP error status from
                // the fallback in CheckLorvinia.
                return LogonResult.NoConnection;
            }
        }

        /// <summary>
        /// Records the login method attempted last, since it is set just before each try.
        /// </summary>
        public enum AuthenticationType
        {
            Direct,
            Kerberos,
            SSO
        }

        public enum LogonResult
        {
            ServerOffline,
            NoConnection,
            NullLoginDetails,
            Unauthorised,
            Sucsessfull
        }

        public enum ServerState
        {
            Offline,
            Online,
            NoConnection
        }

        public AuthenticationType Authentication { get;private set; }

        public ServerState LorviniaServerState { get; private set; }

        /// <summary>
        /// Needs InitSession to have run first. A TCP connect to the host and port proves only
        /// reachability, so the status service then decides: a reply of exactly "1" means Online,
        /// and any other string means Offline.
        /// </summary>
        public ServerState CheckLorvinia()
        {
            var client = new TcpClient();
            try
            {
                client.Connect(_serverUri.Host,
                               _serverUri.Port);
            }
            catch (SocketException )
            {
                Logging.Log.Info("trying IP6 failed with IPv4");
                // Retries the same host and port with an IPv6 socket; if this also throws
                // SocketException, the result is NoConnection.
                client = new TcpClient(AddressFamily.InterNetworkV6);
                try
                {
                    client.Connect(_serverUri.Host, _serverUri.Port);
                }
                catch (SocketException )
                {
                    Logging.Log.Info("Both Failed");
                    return ServerState.NoConnection;
                }
            }
            finally
            {
                // The socket only tests reachability, so it is closed before the status check, and
                // also on the NoConnection return.
                client.Close();
            }
            try
            {
                string stat = _lorviniaServer.StatusService.GetServerStatus();
                Logging.Log.DebugFormat("status:{0}", stat);
                return stat == "1" ? ServerState.Online : ServerState.Offline;
            }
            catch (Exception )
            {
                // Reached when the status service call throws; a plain GET to the status path that
                // answers OK counts as Online.
                string url = _serverUri + "/LORVINIAStatus/status/getstatus";
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                request.ContentType = "text/plain";
                var response = (HttpWebResponse)request.GetResponse();

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    return ServerState.Online;
                }
                else
                {
                    return ServerState.Offline;
                }
            }
        }

        #region private Methods
        /// <summary>
        /// LoginSSO already falls back to Kerberos and then direct login internally, so the catch
        /// here runs only when an exception escapes that chain, such as blank credentials thrown by
        /// LoginDirect. It then tries direct login alone when IsDirectLogin is set, and otherwise
        /// Kerberos with direct login as the last resort.
        /// </summary>
        private void LoginToSession()
        {
            if (LorviniaServerState == ServerState.Online)
            {
                try
                {
                    Authentication = AuthenticationType.SSO;
                    LoginSSO();
                }
                catch (Exception )
                {

                    if (_serverSettings.IsDirectLogin)
                    {
                        Authentication = AuthenticationType.Direct;
                        LoginDirect();
                    }
                    else
                    {
                        Authentication = AuthenticationType.Kerberos;
                        try
                        {
                            LoginKerberos();
                        }
                        catch (Exception )
                        {

                            LoginDirect();
                        }
                    }
                }
                // Whether to fetch email addresses depends on the session's logged-on user, not on
                // LoginSuccess.
                if (LorviniaSession.LoggedOnUser != null)
                {
                    UserEmailAddressList = LorviniaSession.MainService.GetUserEmailAddresses(LorviniaSession.LoggedOnUser.Id);
                }
            }
        }

        private void LoginKerberos()
        {
            try
            {
                Logging.Log.Debug("Inside Login Kerberos");
                LorviniaSession.LoginKerberos();
                LoginSuccess = true;
            }
            catch (Exception ex)
            {
                Logging.Log.Error("Login Kerberos Exception", ex);
                LoginSuccess = false;
                // Rethrows after recording failure so the caller can fall through to the next
                // method.
                throw;
            }
        }

        private string GetOutlookUserEmail()
        {
            // Creates the Office interop Application through COM from a fixed class ID, then reads
            // the primary SMTP address of the current user's Exchange entry.
            Type outlookType = Marshal.GetTypeFromCLSID(new Guid("0006F03A-0000-0000-C000-000000000046"));
            var outlookApplication = (Microsoft.Office.Interop.Outlook.Application)Activator.CreateInstance(outlookType);
            return outlookApplication.Session.CurrentUser.AddressEntry.GetExchangeUser().PrimarySmtpAddress;

        }



        private void LoginSSO()
        {
            try
            {
                Logging.Log.Debug("Inside Login SSO");
                var userEmailAddress = _serverSettings.UserEmailAddress;
                // Both values are required. A blank one throws, but the catch below handles it, so
                // it starts the Kerberos fallback instead of reaching Initialise.
                if (string.IsNullOrWhiteSpace(_serverSettings.UserEmailAddress) || string.IsNullOrWhiteSpace(_serverSettings.UserEntryID))
                {
                    throw new NullReferenceException("UserEmailAddress or UserEntryID is Null or empty");
                }
                
                LorviniaSession.LoginSSO(userEmailAddress, _serverSettings.UserEntryID);
                LoginSuccess = true;
            }
            catch (Exception ex)
            {
                Logging.Log.Error("Login SSO Exception", ex);
                LoginSuccess = false;

                // Failover: try Kerberos, if that fails, fall back to Username and Password login.
                try
                {
                    Logging.Log.Debug("SSO failed, trying Kerberos fallback");
                    Authentication = AuthenticationType.Kerberos;
                    LoginKerberos();
                }
                catch (Exception kerberosEx)
                {
                    Logging.Log.Error("Kerberos fallback failed", kerberosEx);
                    Authentication = AuthenticationType.Direct;
                    // An exception from LoginDirect here, such as for blank credentials, leaves
                    // this method and reaches the catch in LoginToSession.
                    LoginDirect();
                }
            }
           

        }

        private void LoginDirect()
        {
            // This check sits before the try, so blank credentials throw to the caller, while a
            // failing Login call is only logged and leaves LoginSuccess false.
            if (string.IsNullOrWhiteSpace(_serverSettings.UserName) || string.IsNullOrWhiteSpace(_serverSettings.PassWord))
            {
                throw new NullReferenceException("Username or Password is Null or empty");
            }
            try
            {
                Logging.Log.Debug("Inside Login Direct");
                LorviniaSession.Login(_serverSettings.UserName, _serverSettings.PassWord);

                LoginSuccess = true;
            }
            catch (Exception ex)
            {
                Logging.Log.Error("Login Direct Exception",ex);
                LoginSuccess = false;

            }
            
        }

        private void InitSession()
        {
            Logging.Log.Debug("InitSession start");
            string serverUrl;

            // Direct login uses LocalUserUrl alone. Otherwise LocalUserUrl wins when it is
            // non-blank, falling back to LocalMachineUrl. For example, direct login with an empty
            // LocalUserUrl reaches the throw below even when LocalMachineUrl is set.
            if (_serverSettings.IsDirectLogin)
            {
                serverUrl = _serverSettings.LocalUserUrl;

            }
            else
            {
                serverUrl =
                    !string.IsNullOrWhiteSpace(_serverSettings.LocalUserUrl) ? _serverSettings.LocalUserUrl :
                        _serverSettings.LocalMachineUrl;
            }

            if (string.IsNullOrWhiteSpace(serverUrl))
            {
                throw new NullReferenceException("Local Server Url Is Null or Empty");
            }

            // The server and session are created before the Uri is parsed, so a malformed URL
            // throws only after both fields have been assigned.
            _lorviniaServer = new LorviniaServer(serverUrl);

            _lorviniaSession = _lorviniaServer.CreateSession();

            _serverUri = new Uri(serverUrl);
        }

        #endregion
    }
}
