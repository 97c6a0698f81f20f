/*
 * Holds one search's type, scope, artifact kind, body text, optional tree node and optional date
 * range, and turns them into the query text that ToString returns. Each constructor fills a
 * different subset of fields, and any field it skips keeps its enum default: Advanced, Global or
 * EMAIL. A tree node is only needed when a Simple search has Context or Folder scope, because only
 * then does the query text read from it. SaveSearch stores ToString's result as the saved
 * definition.
 */
using System;

namespace ValvaLin
{
    using Garnero.Services.ContextStore;

    /// <summary>
    /// Derives from EventArgs, so an instance can be passed directly as event data.
    /// </summary>
    public class SearchDefinition : EventArgs
    {
        public SearchTypes SearchType
        {
            get { return this._searchType; }
        }

        public SearchScopes SearchScope
        {
            get { return this._searchScope; }
        }

        public ArtifactTypes ArtifactType
        {
            get { return _artifactTypes; }
        }

        public DateTime FromDate
        {
            get { return _fromDate; }
        }

        public DateTime ToDate
        {
            get { return _toDate; }
        }

        public string SearchDirection
        {
            get { return this._searchDirection; }
        }

        public enum ArtifactTypes
        {
            EMAIL = 0, MANAGED_DOC = 1, BOTH = 2
        }

        /// <summary>
        /// The result is the text that gets stored when a search is saved, so changing the format
        /// changes what is persisted.
        /// </summary>
        public override string ToString()
        {
            return BuildSearchString();
        }

        #region Privates
        private readonly SearchTypes _searchType;
        private readonly string _body;
        private readonly SearchScopes _searchScope;
        private readonly TreeNode _treeNode;
        private readonly ArtifactTypes _artifactTypes;
        private string _savedSearchId;
        private string _savedSearchHomeContainerId;
        private DateTime _fromDate;
        private DateTime _toDate;
        private string _searchDirection;
        private bool _isPartitionedSearch;

        /// <summary>
        /// Only Simple searches with Context or Folder scope are changed, and _treeNode must be
        /// non-null in those two cases. Context puts a prefix in front of the body: with context
        /// code C1 and body abc, the result is (context_code:C1)abc. Folder appends two terms
        /// instead: with body abc and container 7, the result is
        /// abc(incsubFolders:no)(container_id:7). Any other combination returns the body unchanged.
        /// </summary>
        private string BuildSearchString()
        {
            string searchStr = _body;

            if (_searchScope == SearchScopes.Context && _searchType == SearchTypes.Simple)
            {
                searchStr = $"(context_code:{_treeNode.ContextCode}){_body}";
            }
            else if (_searchScope == SearchScopes.Folder && _searchType == SearchTypes.Simple)
            {
                searchStr = $"{_body}(incsubFolders:no)(container_id:{_treeNode.ContainerId})";
            }

            return searchStr;
        }
        #endregion

        public enum SearchScopes
        {
            Global = 0,
            Context = 1,
            None = 2,
            Folder = 3,
            CurrentArea = 4
        }

        public enum SearchTypes
        {
            Advanced = 0,
            Simple = 1
        }

        /// <summary>
        /// Rebuilds a definition from a saved-search tree node, matching the stored type without
        /// regard to case. EMAIL or MANAGED_DOC gives an Advanced search of that artifact kind, any
        /// other text gives a Simple search, and a null type gives a Simple search over both kinds.
        /// Scope is left at Global, so ToString returns the stored definition text unchanged.
        /// </summary>
        public SearchDefinition(TreeNode searchTreeNode)
        {
            if (searchTreeNode.SavedSearchType != null)
            {
                switch (searchTreeNode.SavedSearchType.ToUpperInvariant())
                {
                    case "EMAIL":
                        this._searchType = SearchTypes.Advanced;
                        this._artifactTypes = ArtifactTypes.EMAIL;
                        break;
                    case "MANAGED_DOC":
                        this._searchType = SearchTypes.Advanced;
                        this._artifactTypes = ArtifactTypes.MANAGED_DOC;
                        break;
                    default:
                        this._searchType = SearchTypes.Simple;
                        break;
                }
            }
            else
            {
                this._searchType = SearchTypes.Simple;
                this._artifactTypes = ArtifactTypes.BOTH;
            }
            this._body = searchTreeNode.SavedSearchDefinition;
            this._savedSearchId = searchTreeNode.SavedSearchId;
            this._savedSearchHomeContainerId = searchTreeNode.SavedSearchHomeContainerId;
        }

        /// <summary>
        /// No scope or tree node is given, so the scope stays Global and ToString returns the body
        /// as is.
        /// </summary>
        public SearchDefinition(SearchTypes searchType, string body)
        {
            this._searchType = searchType;
            this._body = body;
        }

        public SearchDefinition(SearchTypes searchType, string body, SearchScopes searchScope, TreeNode treeNode)
        {
            this._searchType = searchType;
            this._body = body;
            this._searchScope = searchScope;
            this._treeNode = treeNode;
        }

        public SearchDefinition(SearchTypes searchType, string body, SearchScopes searchScope, ArtifactTypes artifactTypes)
        {
            _searchType = searchType;
            _body = body;
            _searchScope = searchScope;
            _artifactTypes = artifactTypes;
        }

        public SearchDefinition(SearchTypes searchType, string body, SearchScopes searchScope, ArtifactTypes artifactTypes, TreeNode treeNode)
        {
            _searchType = searchType;
            _body = body;
            _searchScope = searchScope;
            _artifactTypes = artifactTypes;
            _treeNode = treeNode;
        }

        /// <summary>
        /// Marks the search as partitioned, and nothing in this class ever resets that flag.
        /// </summary>
        public void SetDateRange(DateTime fromDate, DateTime toDate, string direction)
        {
            this._isPartitionedSearch = true;
            this._fromDate = fromDate;
            this._toDate = toDate;
            this._searchDirection = direction;
        }

        public bool IsPartitionedSearch()
        {
            return _isPartitionedSearch;
        }


        /// <summary>
        /// A plain substring test on the body, so any occurrence of these words counts, even inside
        /// a longer word. _body must be non-null here.
        /// </summary>
        public bool IsAdvancedSearchWithDate()
        {
            return _body.Contains("received") || _body.Contains("cdate") || _body.Contains("udate");
        }
    }
}
