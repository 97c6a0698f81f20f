using System;
using System.Collections.Generic;
using System.Drawing;
using Garnero.Services.ContextStore;
using ValvaLin.Cache;
using ValvaLin.Services;
using ValvaLin.Services.Entities;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace ValvaLin
{
    /// <summary>
    /// The add-in's shared state, read by the tree, grids, filing and forms. The start-up and
    /// shut-down code that fills these members lives in the other part of this class.
    /// </summary>
    public partial class ThisAddIn
    {
        // Session-wide state
        public static ILorviniaSession LorviniaSession { get; set; }
        public static TModel ContextTreeModel { get; set; }
        public static User CurrentUser { get; set; }
        public static bool LorviniaOnline { get; set; }
        public static bool IsFreeEdition { get; set; }
        public static bool IsInModal { get; set; }
        public static readonly object RdoLock = new object();
        public static Redemption.RDOSession RedemptionSession { get; set; }

        // Tree and selection
        public static TreeNode SelectedTreeNode { get; set; }
        public static string SelectedEmailArtifact { get; set; }
        public static System.Windows.Forms.TreeNode PublicTree { get; set; }
        public static string PublicTreeSelection { get; set; }
        public static string NewFolderName { get; set; }
        public static Dictionary<string, string> WorkspaceCollectionNames { get; set; } = new Dictionary<string, string>();
        public static ManagedDocArtifact OrginalDoc { get; set; }
        public static ManagedDocArtifact RevisedDoc { get; set; }

        // Outlook
        public Outlook.Application Application { get; set; }
        public Outlook.Application OutlookApplication => Application;
        public int OutlookVersion { get; set; } = 16;
        public IntPtr MainOutlookHwnd { get; set; }
        public string MyPrimarySmtpAddress { get; set; }
        public IEnumerable<string> AllMySmtpAddresses { get; set; } = new List<string>();
        public IEnumerable<string> AllMyDomains { get; set; } = new List<string>();

        // Server session, roles and cache
        public LorviniaSessionService LorviniaSessionService { get; set; }
        public ICacheController CacheController { get; set; }
        public bool isOffline { get; set; }
        public bool IsAdmin { get; set; }
        public bool IsSysAdmin { get; set; }
        public bool IsAdhocCreator { get; set; }
        public bool IsContextCreator { get; set; }
        public bool IsExporter { get; set; }
        public bool IsShareExternal { get; set; }
        public bool IsWorkspaceInvitationCreators { get; set; }
        public IEnumerable<Category> KMCategories { get; set; } = new List<Category>();

        // User interface state
        public List<TreeNode> RecentSearchs { get; } = new List<TreeNode>();
        public Dictionary<string, bool> TreeState { get; set; }
        private System.Windows.Forms.TreeView _treeView1;
        public System.Windows.Forms.TreeView treeView1
        {
            get { return _treeView1 ?? (_treeView1 = new System.Windows.Forms.TreeView()); }
            set { _treeView1 = value; }
        }
        public bool EmailGridShowing { get; set; }
        public Color ToolBarColour { get; set; } = SystemColors.Control;
        public Color RightPaneColour { get; set; } = SystemColors.Window;
        public Color ActiveSearchBarColor { get; set; } = SystemColors.Control;
    }

    /// <summary>
    /// Entry points to the running add-in, as the generated Globals class of an Outlook add-in
    /// offers them: the add-in object and the form regions shown in each explorer.
    /// </summary>
    internal sealed partial class Globals
    {
        internal static ThisAddIn ThisAddIn { get; set; }

        internal static FormRegionCollection FormRegions { get; } = new FormRegionCollection();
    }

    /// <summary>The form regions shown in each Outlook window, looked up by that window.</summary>
    internal sealed class FormRegionCollection
    {
        private readonly Dictionary<object, WindowFormRegionCollection> _regions = new Dictionary<object, WindowFormRegionCollection>();

        internal WindowFormRegionCollection this[Outlook.Explorer explorer]
        {
            get
            {
                lock (_regions)
                {
                    if (!_regions.TryGetValue(explorer, out var regions))
                        _regions[explorer] = regions = new WindowFormRegionCollection();
                    return regions;
                }
            }
        }
    }

    internal sealed class WindowFormRegionCollection
    {
        public List<object> Base { get; } = new List<object>();
    }
}
