/*
 * Holds Lorvinia server connection settings: machine and user URLs, login name and password, the
 * user's email address and entry ID, and direct-login and SSO flags.
 */
namespace ValvaLin.Model
{
    public class LorviniaServerSettings
    {
        public string LocalMachineUrl { get; set; }
        public string LocalUserUrl { get; set; }
        public string UserName { get; set; }
        public string PassWord { get; set; }
        public bool IsDirectLogin { get; set; }
        public string UserEmailAddress { get; set; }
        public string UserEntryID { get; set; }
        public bool SSO { get; set; }
    }
}
