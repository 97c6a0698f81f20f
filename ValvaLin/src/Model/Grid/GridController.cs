/*
 * Coordinates what the grids show. It builds the backing stores and four data sources, then starts
 * load tasks for a tree container, recent items, a plain search, a saved search or a year-by-year
 * partitioned search. Each entry point records CurrentGridDisplayResult and then calls StartTask,
 * which publishes that value on GridDisplaySubject before the TaskRunner runs the task, so the
 * kind must be set first. Refresh replays the last kind using LastSelectedTreeNode or
 * LastSearchDefinition. The partitioned search shares a _fromDate/_toDate window that starts as
 * the current calendar year and moves one year per page.
 */
using System;
using System.Reactive.Subjects;
using System.Threading;
using Garnero.Services.ContextStore;
using ValvaLin.Cache;

namespace ValvaLin.Model.Grid
{
    public class GridController : IDisposable
    {
        private readonly ILorviniaSession _session;
        private readonly ICacheController _cache;
        private readonly SynchronizationContext _synchronizationContext;

        /// <summary>
        /// The partitioned-search window defaults to 1 January through 31 December of the current
        /// year.
        /// </summary>
        private DateTime _fromDate = new DateTime(DateTime.Today.Year, 1, 1);

        private DateTime _toDate = new DateTime(DateTime.Today.Year, 12, 31);
        /// <summary>
        /// Passed to SearchDefinition.SetDateRange for partitioned searches. Paging forward sets it
        /// to "prev" and paging back sets it to "next".
        /// </summary>
        private string _searchDirection = "next";

        private EmailDataSource _emailDataSource;
        private ManagedDocsDataSource _managedDocsDataSource;
        private readonly TaskRunner _taskRunner;
        private EmailGridBackingStore _emailStore;
        private ManagedDocGridBackingStore _managedDocStore;
        private AttachmentDataSource _attachmentDataSource;
        private AllItemsDataSource _allItemsDataSource;
        
        public Subject<GridDisplayResultType> GridDisplaySubject;
        public GridDisplayResultType CurrentGridDisplayResult { get; set; }

        public GridController(ILorviniaSession session, ICacheController controller, SynchronizationContext synchronizationContext)
        {
            _session = session;
            _cache = controller;
            _synchronizationContext = synchronizationContext;
            _taskRunner = new TaskRunner();
            // The data sources must exist before WireUpBackingStores reads their stores.
            BuildUpDataSources();
            InitSubjects();
            WireUpBackingStores();
        }

        private void InitSubjects()
        {
            GridDisplaySubject = new Subject<GridDisplayResultType>();
        }

        /// <summary>
        /// Order matters: the email and document builders create the stores and the email data
        /// source that the attachment and all-items sources take as arguments.
        /// </summary>
        private void BuildUpDataSources()
        {
            BuildEmailDataSource();
            BuildManagedDocSource();
            BuildAttachmentDataSource();
            BuildAllItemsDataSource();
        }

        private void BuildAllItemsDataSource()
        {
            _allItemsDataSource = new AllItemsDataSource(_emailStore, _managedDocStore, _synchronizationContext);
        }

        private void BuildAttachmentDataSource()
        {
            _attachmentDataSource = new AttachmentDataSource(_emailStore, _emailDataSource, _synchronizationContext);
        }

        private void BuildEmailDataSource()
        {
            _emailStore = new EmailGridBackingStore();
            _emailDataSource = new EmailDataSource(_emailStore, _synchronizationContext);
        }

        private void BuildManagedDocSource()
        {
            _managedDocStore = new ManagedDocGridBackingStore();
            _managedDocsDataSource = new ManagedDocsDataSource(_managedDocStore, _synchronizationContext);
        }

        /// <summary>
        /// Takes the stores the data sources expose, so tasks started later write into the same
        /// stores those data sources display.
        /// </summary>
        private void WireUpBackingStores()
        {
            _emailStore = _emailDataSource.BackingStore;
            _managedDocStore = _managedDocsDataSource.BackingStore;
        }

        public TreeNode LastSelectedTreeNode { get; set; }

        /// <summary>
        /// A node that is null or cannot read artifacts empties the grids instead of loading.
        /// </summary>
        public void SetContainer(TreeNode treeNode, string artifactType = null)
        {
            LastSelectedTreeNode = treeNode;

            if (LastSelectedTreeNode != null && LastSelectedTreeNode.CanReadArts)
            {
                RunLoadContainerTask(artifactType);
            }
            else
            {
                // Cancels any running load first, so it cannot refill the grids after they are
                // cleared.
                _taskRunner.Cancel();
                ClearGrids();
                
                // Clearing raised Reset; these Finished messages let listeners such as
                // AllItemsDataSource rebuild from the now-empty stores.
                _emailStore.StatusUpdate(new LoadStatusMessage{Status = LoadStatus.Finished});
                _managedDocStore.StatusUpdate(new LoadStatusMessage() { Status = LoadStatus.Finished });
            }
        }

        /// <summary>
        /// Runs the saved search over the current date window without resetting it. It always uses
        /// direction "next" and passes this controller to the task.
        /// </summary>
        public void SetSavedSearch(TreeNode treeNode)
        {
            
            var searchDefintition = new SearchDefinition(treeNode);
            
            searchDefintition.SetDateRange(_fromDate, _toDate, "next");
            
            var getSearchTask =
                new GetGeneralSearchTask(_session, _cache, _emailStore, _managedDocStore, this)
                {
                    SearchDefinition = searchDefintition
                };

            LastSearchDefinition = searchDefintition;
            LastSelectedTreeNode = treeNode;
            CurrentGridDisplayResult = GridDisplayResultType.SavedSearch;
            StartTask(getSearchTask);

        }


        /// <summary>
        /// Runs a search as given: no date window is applied here and no controller is passed to
        /// the task.
        /// </summary>
        public void SetSearch(SearchDefinition searchDefinition)
        {
            var getSearchTask = new GetGeneralSearchTask(_session, _cache, _emailStore, _managedDocStore, null) {SearchDefinition = searchDefinition};

            LastSearchDefinition = searchDefinition;

            // Any other artifact type leaves CurrentGridDisplayResult unchanged.
            switch (searchDefinition.ArtifactType)
            {
                case SearchDefinition.ArtifactTypes.EMAIL:
                    CurrentGridDisplayResult = GridDisplayResultType.EmailSearch;
                    break;
                case SearchDefinition.ArtifactTypes.MANAGED_DOC:
                    CurrentGridDisplayResult = GridDisplayResultType.DocumentSearch;
                    break;
                case SearchDefinition.ArtifactTypes.BOTH:
                    CurrentGridDisplayResult = GridDisplayResultType.Search;
                    break;
            }

            StartTask(getSearchTask);
        }
        private void ResetSearchRange()
        {
            _fromDate = new DateTime(DateTime.Today.Year, 1, 1);
            _toDate = new DateTime(DateTime.Today.Year, 12, 31);
        }

        /// <summary>
        /// Starts a partitioned search at the current year, whatever window earlier paging left
        /// behind.
        /// </summary>
        public void SetPartitionedSearch(SearchDefinition searchDefinition)
        {
            ResetSearchRange();
            DoPartitionedSearch(searchDefinition);
        }


        /// <summary>
        /// Applies the shared window and direction to the definition and remembers it, so the
        /// paging methods can rerun it.
        /// </summary>
        private void DoPartitionedSearch(SearchDefinition searchDefinition)
        {
            searchDefinition.SetDateRange(_fromDate, _toDate, _searchDirection);

            var getSearchTask =
                new GetGeneralSearchTask(_session, _cache, _emailStore, _managedDocStore, this) {SearchDefinition = searchDefinition};

            LastSearchDefinition = searchDefinition;

            switch (searchDefinition.ArtifactType)
            {
                case SearchDefinition.ArtifactTypes.EMAIL:
                    CurrentGridDisplayResult = GridDisplayResultType.EmailSearch;
                    break;
                case SearchDefinition.ArtifactTypes.MANAGED_DOC:
                    CurrentGridDisplayResult = GridDisplayResultType.DocumentSearch;
                    break;
                case SearchDefinition.ArtifactTypes.BOTH:
                    CurrentGridDisplayResult = GridDisplayResultType.Search;
                    break;
            }

            StartTask(getSearchTask);
        }

        /// <summary>
        /// Moves the window one year later. It needs a prior partitioned search, since it reruns
        /// LastSearchDefinition.
        /// </summary>
        public void PartitionedSearchNextPage()
        {
            _fromDate = _fromDate.AddYears(1);
            _toDate = _toDate.AddYears(1);
            _searchDirection = "prev";

            DoPartitionedSearch(LastSearchDefinition);
        }

        /// <summary>
        /// Moves the window one year earlier, rerunning LastSearchDefinition, so it needs a prior
        /// partitioned search too.
        /// </summary>
        public void PartitionedSearchPrevPage()
        {
            _fromDate = _fromDate.AddYears(-1);
            _toDate = _toDate.AddYears(-1);

            _searchDirection = "next";
            DoPartitionedSearch(LastSearchDefinition);
        }

        /// <summary>
        /// True whenever the window does not end on 31 December of the current year. From the
        /// default window, one PrevPage ends it a year earlier, so this turns true; one NextPage
        /// after that makes it false again.
        /// </summary>
        public bool CanSearchNextPage()
        {
            return _toDate.Date != new DateTime(DateTime.Today.Year, 12, 31);
        }


        /// <summary>
        /// Sets the window directly. The next SetSavedSearch or paging call uses it, while
        /// SetPartitionedSearch resets it.
        /// </summary>
        public void SetDateRange(DateTime fromDate, DateTime toDate)
        {
            _fromDate = fromDate;
            _toDate = toDate;
        }

        /// <summary>
        /// Requires LastSelectedTreeNode to be set, since the task's container id comes from it.
        /// "EMAIL_ARTIFACT" and "MANAGED_DOC" pick the narrower display kinds; null or any other
        /// value shows the combined container.
        /// </summary>
        public void RunLoadContainerTask(string artifactType)
        {
            var getAllTask = new GetContainerDataTask(_session, _cache, _emailStore, _managedDocStore, artifactType) { ContainerId = LastSelectedTreeNode.ContainerId };

            switch (artifactType)
            {
                case "EMAIL_ARTIFACT":
                    CurrentGridDisplayResult = GridDisplayResultType.EmailContainer;
                    break;
                case "MANAGED_DOC":
                    CurrentGridDisplayResult = GridDisplayResultType.DocumentContainer;
                    break;
                default:
                {
                    CurrentGridDisplayResult = GridDisplayResultType.Container;
                    break;
                }
            }

            StartTask(getAllTask);
        }

        /// <summary>
        /// Loads a container by id without touching LastSelectedTreeNode, always as the combined
        /// container view.
        /// </summary>
        public void RunLoadContainerTaskOnStartup(string containerId)
        {
            var getAllTask = new GetContainerDataTask(_session, _cache, _emailStore, _managedDocStore, null) { ContainerId = containerId };

            CurrentGridDisplayResult = GridDisplayResultType.Container;
            StartTask(getAllTask, 1);
        }

        private void UpdateGridDisplaySubject()
        {
            GridDisplaySubject.OnNext(CurrentGridDisplayResult);
        }


        public void StartTask(ICommand task)
        {
            UpdateGridDisplaySubject();
            _taskRunner.RunTask(task);
        }

        /// <summary>
        /// Passes 1 to the runner whatever the value of i.
        /// </summary>
        public void StartTask(ICommand task, int i)
        {
            UpdateGridDisplaySubject();
            _taskRunner.RunTask(task, 1);
        }


        /// <summary>
        /// Cancels the running task without clearing the grids.
        /// </summary>
        public void StopTask()
        {
            _taskRunner.Cancel();
        }

        public AllItemsDataSource AllItemsDataSource 
        { 
            get { return _allItemsDataSource; } 
        }

        public EmailDataSource EmailDataSource 
        { 
            get { return _emailDataSource; } 
        }

        public ManagedDocsDataSource ManagedDocsDataSource 
        {
            get { return _managedDocsDataSource; } 
        }

        public AttachmentDataSource AttachmentDataSource 
        {
            get { return _attachmentDataSource;  }
        }

        /// <summary>
        /// Loads recent items, remembering the node so Refresh can replay this view.
        /// </summary>
        internal void SetRecents(TreeNode treeNode)
        {
            LastSelectedTreeNode = treeNode;
            var getRecents = new GetRecentsDataTask(_session, _cache, _emailStore, _managedDocStore);

            CurrentGridDisplayResult = GridDisplayResultType.Recents;
            StartTask(getRecents);
        }

        public SearchDefinition LastSearchDefinition { get; set; }

        public enum GridDisplayResultType
        {
            Container,
            Search,
            Recents,
            SavedSearch,
            EmailSearch,
            DocumentSearch,
            EmailContainer,
            DocumentContainer
        }

        /// <summary>
        /// Clearing each store raises its Reset status to that store's listeners.
        /// </summary>
        internal void ClearGrids()
        {
            EmailDataSource.BackingStore.Clear();
            ManagedDocsDataSource.BackingStore.Clear();
        }

        /// <summary>
        /// Reruns the last load. The container kinds reload LastSelectedTreeNode with the given
        /// artifactType, so a call without one falls back to the combined container view.
        /// </summary>
        internal void Refresh(string artifactType = null)
        {
            switch (CurrentGridDisplayResult)
            {
                case GridDisplayResultType.Container:
                    SetContainer(LastSelectedTreeNode, artifactType);
                    break;
                case GridDisplayResultType.EmailContainer:
                    SetContainer(LastSelectedTreeNode, artifactType);
                    break;
                case GridDisplayResultType.DocumentContainer:
                    SetContainer(LastSelectedTreeNode, artifactType);
                    break;
                case GridDisplayResultType.Recents:
                    SetRecents(LastSelectedTreeNode);
                    break;
                case GridDisplayResultType.Search:
                case GridDisplayResultType.SavedSearch:
                case GridDisplayResultType.EmailSearch:
                case GridDisplayResultType.DocumentSearch:
                    RefreshSearch();
                    break;
            }
        }

        /// <summary>
        /// Needs LastSearchDefinition to be set. A partitioned search restarts at the current year
        /// rather than at the page last shown.
        /// </summary>
        internal void RefreshSearch()
        {
            if (LastSearchDefinition.IsPartitionedSearch())
            {
                SetPartitionedSearch(LastSearchDefinition);
            }
            else
            {
                SetSearch(LastSearchDefinition);
            }
        }


        /// <summary>
        /// With disposing false nothing is released; otherwise the four data sources and the
        /// display subject are disposed.
        /// </summary>
        protected virtual void Dispose( bool disposing )
        {
            if( disposing )
            {
                _emailDataSource?.Dispose();
                _managedDocsDataSource?.Dispose();
                _attachmentDataSource?.Dispose();
                _allItemsDataSource?.Dispose();
                GridDisplaySubject?.Dispose();
            }
        }


        public void Dispose()
        {
            Dispose( true );

            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue 
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }
    }
}
