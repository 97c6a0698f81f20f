/*
 * Builds the list of download items for an export. CalculateItems loads the tree through
 * TreeStructureReader and renames the first node with a timestamp. It then fetches each node's
 * container artifacts, at most three nodes at a time, skipping recycle-bin nodes. Each selected
 * document or email becomes a DownloadItem whose destination path follows the node's ancestry
 * under the base path. HydrateArtifact is called on an item later to fill in its file name and
 * size. Failures are logged and swallowed, so the returned list can be partial.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Threading.Tasks.Schedulers;
using Garnero.Services.ContextStore;

namespace ValvaLin.Export
{
  public class JobBuilder
  {
    private readonly IMainService _mainService;
    private readonly TreeStructureReader _treeStructureReader;
    private readonly bool _includeVersions;
    private readonly string _basePath;
    private readonly bool _incDocs;
    private readonly bool _incEmail;
    public int count = 1;

    public JobBuilder(IMainService mainService, TreeStructureReader treeStructureReader, string basePath, bool incDocs, bool incEmail)
    {
      _mainService = mainService;
      _treeStructureReader = treeStructureReader;
      _basePath = basePath;
      _incDocs = incDocs;
      _incEmail = incEmail;
    }


    /// <summary>
    /// Chooses by the exact ArtifactType string; any other type leaves the item unchanged.
    /// </summary>
    public void HydrateArtifact(DownloadItem item)
    {
      if (item.ArtifactType == "EMAIL")
      {
        GetEmailMetadata(item);
      }
      if (item.ArtifactType == "MANAGED_DOC")
      {
        GetManagedDocMetaData(item);
      }
    }

    private void GetManagedDocMetaData(DownloadItem item)
    {
      var managedDocArtifact = _mainService.GetManagedDocArtifact(item.Id, null);
      item.DestinationFilename = GetManagedDocFileName(managedDocArtifact);
      item.Size = managedDocArtifact.Size;
    }

    /// <summary>
    /// A blank Filename gives Id, bracketed version and Extension, sanitized: Id "42", null label,
    /// ".pdf" gives "42[vWC].pdf". Otherwise the version goes in parentheses before the extension:
    /// "report.docx" with label "2" gives "report(2).docx".
    /// </summary>
    private string GetManagedDocFileName(ManagedDocArtifact managedDocArtifact)
    {
      string filename = "";
      var vl = managedDocArtifact.VersionLabel ?? "WC";

      if (String.IsNullOrWhiteSpace(managedDocArtifact.Filename))
        {
          filename = Helper.MakeValidFileName($"{managedDocArtifact.Id}[v{vl}]{managedDocArtifact.Extension}");
        }
        else
        {
          filename = $"{Path.GetFileNameWithoutExtension(managedDocArtifact.Filename)}({vl}){Path.GetExtension(managedDocArtifact.Filename)}";
        }

      return filename;
    }

    private void GetEmailMetadata(DownloadItem item)
    {
      var emailArtifact = _mainService.GetEmailArtifact(item.Id, null);
      // The subject is sanitized for the file system, and ".msg" is appended.
      item.DestinationFilename = $"{Helper.MakeValidFileName(emailArtifact.Subject)}.msg";
      item.Size = emailArtifact.Size;
    }

    private string GetExportNodeNameAndDate(TreeNode node)
    {
      // Uses local time with day-month-year, then hours-minutes-seconds on a 12-hour clock with an
      // AM/PM marker.
      return $"{node.Name}_{DateTime.Now :dd-MM-yyyy_hh-mm-ss-tt}";
    }

    /// <summary>
    /// Holds the timestamped root name once CalculateItems has renamed the root; before that it is
    /// null.
    /// </summary>
    public string RootFolder { get; set; }

    public List<DownloadItem> CalculateItems()
    {
      var jobs = new List<DownloadItem>();

      // Fills TreeNodes, which everything below reads. It sits outside the try, so its exceptions
      // reach the caller.
      _treeStructureReader.GetStructures();

      try
      {
        // Rename root folder to include date/time
        var rootTreeNode = _treeStructureReader.TreeNodes.First();
        // This changes the shared node itself, so GetPath puts the timestamped name at the start
        // of every node's path.
        rootTreeNode.Name = GetExportNodeNameAndDate(rootTreeNode);
        RootFolder = rootTreeNode.Name;

        // Caps the number of nodes processed at once, and so the number of concurrent service
        // calls, at three.
        var customScheduler = new LimitedConcurrencyLevelTaskScheduler(3);
        var options = new ParallelOptions{TaskScheduler = customScheduler};
        var task = Task.Factory.StartNew(() =>
        {
          Parallel.ForEach(
            _treeStructureReader.TreeNodes.Where(t => !t.IsRecycleBin),  // We skip recycle bin
            options,
            t =>
            {
              var nodeJobs = GetTreeNodeJobs(t);
              // List is not thread-safe, so AddRange is serialized. Nodes can add their items in
              // any order.
              lock (jobs)
              {
                jobs.AddRange(nodeJobs);
              }
            });
        });
        // Blocks until every node is processed. A failure inside ForEach arrives here wrapped and
        // goes to the catch below.
        task.Wait();

      }
      catch (Exception ex)
      {
        // Items collected before the failure are still returned.
        Logging.Log.Info($"CalculateItems broke: {ex.Message}");
      }

      return jobs;
    }

    private IEnumerable<DownloadItem> GetTreeNodeJobs(TreeNode treeNode)
    {
        var path = System.IO.Path.Combine(_basePath, GetPath(treeNode, ""));
        var artifacts = new List<Artifact>();
        try
        {
          // Fetches every artifact of the node's container in one call. Documents are added before
          // emails, and with both flags off the node yields nothing.
          var allArtifacts = _mainService.GetContainerArtifacts(treeNode.ContainerId, "", "FALSE", "", "", "", "", "", null);
          if (_incDocs)
            artifacts.AddRange(allArtifacts.Where(d => d.ArtifactType == "MANAGED_DOC"));
          if (_incEmail)
            artifacts.AddRange(allArtifacts.Where(d => d.ArtifactType == "EMAIL"));
        }
        catch (Exception ex)
        {
          // A failing node contributes no items, and the other nodes are still processed.
          Logging.Log.Info($"GetTreeNodeJobs broke: {ex.Message}");
        }

      return artifacts.Select(artifact => new DownloadItem(artifact) {DestinationPath = path}).ToList();
    }

    /// <summary>
    /// Walks up through Pid links, putting each sanitized name in front: nodes Root, A, B give
    /// "Root/A/B" for B. The walk stops when no loaded node has the parent's Id. Each level scans
    /// the whole list.
    /// </summary>
    private string GetPath(TreeNode treeNode, string exitingpath)
    {
      while (true)
      {
        var cleanName = Helper.MakeValidFileName(treeNode.Name);
        var path = Path.Combine(cleanName, exitingpath);
        var parentNode = _treeStructureReader.TreeNodes.FirstOrDefault(n => n.Id == treeNode.Pid);
        if (parentNode == null) return path;
        treeNode = parentNode;
        exitingpath = path;
      }
    }
  }
}
