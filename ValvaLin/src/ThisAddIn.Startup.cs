using System;
using System.Linq;
using System.ServiceModel;
using Garnero.Services.ContextStore;
using ValvaLin.Forms;
using ValvaLin.Model;
using ValvaLin.Services;
using ValvaLin.Services.Entities;
using ValvaLin.SqlCache;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace ValvaLin
{
    /// <summary>
    /// Start-up and shut-down: settings, logging, log on, roles, the tree model and cache, the
    /// navigation panel (Engine), the Outlook events the add-in handles, and the background filer.
    /// </summary>
    public partial class ThisAddIn
    {
        public IEngine Engine { get; private set; }

        private ServiceHost _commandHost;

        /// <summary>The REST client hands the results of its async calls to this thread through it.</summary>
        private readonly System.Windows.Forms.Control _dispatcher = new System.Windows.Forms.Control();

        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            Logging.ConfigureLog4Net();
            _dispatcher.CreateControl();
            Garnero.Services.Rest.ThreadDispatcher.Initialize(_dispatcher);
            Outlook.Explorer explorer = Application.ActiveExplorer();
            Outlook.AddressEntry me = Application.Session.CurrentUser.AddressEntry;
            Outlook.ExchangeUser exchangeUser = me.GetExchangeUser();
            MyPrimarySmtpAddress = exchangeUser != null ? exchangeUser.PrimarySmtpAddress : me.Address;
            // The add-in's shared Redemption session, on Outlook's own MAPI logon (nothing set it).
            RedemptionSession = new Redemption.RDOSession { MAPIOBJECT = Application.Session.MAPIOBJECT };

            LorviniaSessionService = new LorviniaSessionService(new LorviniaServerSettings
            {
                LocalUserUrl = VelviZoConfig.LocalUserServiceURL,
                UserName = VelviZoConfig.LastLogin,
                PassWord = VelviZoConfig.LastLoginPwd,
                UserEmailAddress = MyPrimarySmtpAddress,
                UserEntryID = me.ID
            });
            LorviniaSessionService.LogonResult logon = LorviniaSessionService.Initialise();
            Logging.Log.InfoFormat("Logon: {0}", logon);
            LorviniaOnline = logon == LorviniaSessionService.LogonResult.Sucsessfull;
            isOffline = !LorviniaOnline;
            LorviniaSession = LorviniaSessionService.LorviniaSession;

            CacheController = new SqliteCacheController(LorviniaOnline);
            if (LorviniaOnline)
            {
                CurrentUser = LorviniaSession.LoggedOnUser;
                CacheController.SaveLorviniaSession(CurrentUser);
                SetRoles();
                if (LorviniaSessionService.UserEmailAddressList != null)
                    AllMySmtpAddresses = LorviniaSessionService.UserEmailAddressList.Select(a => a.SmtpAddress).Concat(new[] { MyPrimarySmtpAddress }).Distinct().ToList();
            }
            else
            {
                CurrentUser = CacheController.ReadLorviniaSession("LoogedOnUser"); // the key SaveLorviniaSession stores it under
            }
            if (!AllMySmtpAddresses.Any()) AllMySmtpAddresses = new[] { MyPrimarySmtpAddress };
            AllMyDomains = AllMySmtpAddresses.Where(a => a != null && a.Contains("@")).Select(a => a.Substring(a.IndexOf('@') + 1)).Distinct().ToList();
            RecentSearchs.AddRange(CacheController.ReadRecentLookups());

            ContextTreeModel = new TModel();
            Engine = new Engine();
            Engine.Startup(explorer.Caption);
            Engine.ContainerSelected += (node, force) => SelectedTreeNode = node;
            // Offline, the tree is read back from the cache, which holds one only after a session
            // was once online.
            if (LorviniaOnline || CurrentUser != null) ContextTreeModel.LoadAllNodes();

            Application.ItemSend += Application_ItemSend;
            Application.NewMailEx += Application_NewMailEx;
            BackFiler.Instance.StartUp();
            // Outside programs send "openfolder" and "addtofavourites" to the add-in through this host.
            // Under Mono, ServiceHost.Open leaves a completed TransactionScope on its thread (which
            // SQLite then trips on), so it opens on a thread of its own.
            _commandHost = new ServiceHost(new UiThreadCommands { Service = new CommandService { Session = LorviniaSession }, Ui = _dispatcher }, new Uri(VelviZoConfig.CommandServiceUrl));
            _commandHost.AddServiceEndpoint(typeof(ICommandService), new BasicHttpBinding(), "");
            // A port that another program holds costs only the outside commands, not the add-in.
            var opening = new System.Threading.Thread(() =>
            {
                try { _commandHost.Open(); }
                catch (Exception ex) { Logging.Log.Error("The command host did not open at " + VelviZoConfig.CommandServiceUrl, ex); _commandHost = null; }
            });
            opening.Start();
            opening.Join();
        }

        private void ThisAddIn_Shutdown(object sender, EventArgs e)
        {
            Application.ItemSend -= Application_ItemSend;
            Application.NewMailEx -= Application_NewMailEx;
            BackFiler.Instance.Shutdown();
            if (_commandHost != null) _commandHost.Close();
            if (Engine != null) Engine.Shutdown();
        }

        /// <summary>
        /// WCF on Windows runs the calls of a host opened on the UI thread on that thread, as the
        /// commands' tree updates need; Mono runs them on pool threads, so each is handed over here.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        private class UiThreadCommands : ICommandService
        {
            public CommandService Service;
            public System.Windows.Forms.Control Ui;

            public string SendCommand(string action, string data) => (string)Ui.Invoke(new Func<string>(() => Service.SendCommand(action, data)));
        }

        /// <summary>The roles are the names of the user's groups on the server.</summary>
        private void SetRoles()
        {
            var roles = LorviniaSession.MainService.GetUserGroups(CurrentUser.Id).Select(g => g.Name).ToList();
            IsSysAdmin = roles.Contains("SysAdmin");
            IsAdmin = IsSysAdmin || roles.Contains("Admin");
            IsAdhocCreator = roles.Contains("AdhocCreator");
            IsContextCreator = roles.Contains("ContextCreator");
            IsExporter = roles.Contains("Exporter");
            IsShareExternal = roles.Contains("ShareExternal");
            IsWorkspaceInvitationCreators = roles.Contains("WorkspaceInvitationCreators");
            KMCategories = LorviniaSession.MainService.GetCategories(null);
        }

        /// <summary>
        /// File on send: the workspace picker asks where the outgoing mail goes, or "Do Not File",
        /// or Cancel, which cancels the send unaudited; a mail filed to a workspace carries its subject tag out.
        /// </summary>
        private void Application_ItemSend(object item, ref bool cancel)
        {
            var mail = item as Outlook.MailItem;
            if (mail == null || isOffline) return;
            // A mail started from the add-in (New Mail for a workspace, Send As, a reply from the
            // grid) already carries its destination and is filed there without asking.
            string carried = mail.GetMAPIProperty(Constants.MAPI_LORVINIA_CONTAINER_IDS);
            TreeNode destination = null;
            if (carried == "")
            {
                // The picker gets the mail, as Filing's do, for its subject and suggestions.
                var artifact = new EmailArtifact { Subject = mail.Subject, ConversationId = mail.ConversationIndex, EmailRecipients = Helper.GetEmailRecipientsFromEmail(mail).ToArray() };
                bool doNotFile = false;
                destination = ContextSelector.SelectTNode(false, MainOutlookHwnd, artifact, ref Filing.FileDelete, ref doNotFile);
                Filing.SendAndDoNotFile = doNotFile;
                if (destination == null && !doNotFile) { cancel = true; return; }
            }
            // A reply, forward or Send As started from the add-in is audited as it goes.
            string action = mail.GetMAPIProperty(Constants.MAPI_LORVINIA_ACTION_TYPE);
            if (action == Constants.LORVINIA_ACTION_REPLY || action == Constants.LORVINIA_ACTION_REPLYALL || action == Constants.LORVINIA_ACTION_FORWARD)
                AuditHelper.AddLogsForReplyReplyAllForward(mail);
            else if (action == Constants.LORVINIA_ACTION_EMAIL_DETAILS)
                AuditHelper.AddLogsForEmailDetails(mail);
            else
                AuditHelper.AddLogsForSendAs(mail);
            if (carried != "")
            {
                SubjectTagging.AddSubjectTag(mail);
                foreach (string containerId in carried.Split(' '))
                    BackFiler.Instance.AddDelayedFilingJob(mail.EntryID, new Container { Id = containerId });
                return;
            }
            if (destination == null) return;
            Filing.FileMail(mail, destination);
            SubjectTagging.AddSubjectTag(mail);
            // Sent, the mail is in Sent Items; the background filer uploads it from there.
            BackFiler.Instance.AddDelayedFilingJob(mail.EntryID, destination);
        }

        /// <summary>Incoming mail whose subject carries a workspace tag is filed there.</summary>
        private void Application_NewMailEx(string entryIdCollection)
        {
            if (isOffline) return;
            foreach (string entryId in entryIdCollection.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                SubjectTagging.FileEmailIfConatinsSubjectTags(entryId);
        }
    }
}
