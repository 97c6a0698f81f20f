// Stand-in for the Microsoft.Graph client (v3/v4 request-builder style) as the OneDrive uploaders call it.
// The user's OneDrive is a local directory: folders and files live under it, invitations are recorded in
// its file .invitations.xml. No network.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Microsoft.Graph
{
    /// <summary>
    /// Here the client works on a local directory and reads and writes files directly. The real
    /// GraphServiceClient is built with an authentication provider and sends HTTP requests to
    /// Microsoft Graph.
    /// </summary>
    public class GraphServiceClient
    {
        // driveDirectory: the local directory that stands for the signed-in user's OneDrive.
        public GraphServiceClient(string driveDirectory)
        {
            Directory.CreateDirectory(driveDirectory);
            Me = new UserRequestBuilder(new DriveItemRequestBuilder(Path.GetFullPath(driveDirectory).TrimEnd(Path.DirectorySeparatorChar), ""));
        }

        public UserRequestBuilder Me { get; }
    }

    public class UserRequestBuilder
    {
        internal UserRequestBuilder(DriveItemRequestBuilder root) { Drive = new DriveRequestBuilder(root); }
        public DriveRequestBuilder Drive { get; }
    }

    public class DriveRequestBuilder
    {
        internal DriveRequestBuilder(DriveItemRequestBuilder root) { Root = root; }
        public DriveItemRequestBuilder Root { get; }
    }

    // Addresses one drive item by its path below the drive directory ("" is the root).
    public class DriveItemRequestBuilder
    {
        internal const string InvitationsFile = ".invitations.xml";
        private static readonly object InvitationsLock = new object();
        internal readonly string DriveDirectory, ItemPath;

        internal DriveItemRequestBuilder(string driveDirectory, string itemPath) { DriveDirectory = driveDirectory; ItemPath = itemPath; }

        internal string FullPath => Path.Combine(DriveDirectory, ItemPath.Replace('/', Path.DirectorySeparatorChar));

        // "/" and "\" both separate segments; empty segments are dropped.
        public DriveItemRequestBuilder ItemWithPath(string path)
        {
            var segments = (ItemPath + "/" + path).Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            return new DriveItemRequestBuilder(DriveDirectory, string.Join("/", segments));
        }

        public DriveItemChildrenCollectionRequestBuilder Children => new DriveItemChildrenCollectionRequestBuilder(this);

        public GraphRequest<DriveItem> Request() => new GraphRequest<DriveItem>(() => Item(FullPath));

        public GraphRequest<UploadSession> CreateUploadSession(DriveItemUploadableProperties item) =>
            new GraphRequest<UploadSession>(() => new UploadSession { DriveDirectory = DriveDirectory, Target = FullPath, ConflictBehavior = ConflictBehavior(item?.AdditionalData, "replace") });

        /// <summary>
        /// This stub appends the invitation to .invitations.xml in the drive directory and
        /// completes with null. The real request asks the service to share the item and returns the
        /// permissions it granted.
        /// </summary>
        public GraphRequest<object> Invite(IEnumerable<DriveRecipient> recipients, bool? requireSignIn = null, IEnumerable<string> roles = null, bool? sendInvitation = null, string message = null) =>
            new GraphRequest<object>(() =>
            {
                Item(FullPath);
                var invitation = new XElement("invitation",
                    new XAttribute("path", "/" + ItemPath), new XAttribute("date", DateTime.UtcNow.ToString("o")),
                    new XAttribute("requireSignIn", requireSignIn ?? false), new XAttribute("sendInvitation", sendInvitation ?? false),
                    new XAttribute("roles", string.Join(",", roles ?? Enumerable.Empty<string>())), new XElement("message", message ?? ""),
                    recipients.Select(r => new XElement("recipient", r.Email)));
                lock (InvitationsLock)
                {
                    var file = Path.Combine(DriveDirectory, InvitationsFile);
                    var doc = System.IO.File.Exists(file) ? XDocument.Load(file) : new XDocument(new XElement("invitations"));
                    doc.Root.Add(invitation);
                    doc.Save(file);
                }
                return null;
            });

        internal DriveItem Item(string fullPath)
        {
            if (!Directory.Exists(fullPath) && !System.IO.File.Exists(fullPath))
                throw new ServiceException("itemNotFound: " + fullPath.Substring(DriveDirectory.Length));
            return ItemOf(DriveDirectory, fullPath);
        }

        internal static DriveItem ItemOf(string driveDirectory, string fullPath) => new DriveItem
        {
            Id = fullPath.Substring(driveDirectory.Length).Replace(Path.DirectorySeparatorChar, '/').Trim('/'),
            Name = Path.GetFileName(fullPath),
            Folder = Directory.Exists(fullPath) ? new Folder() : null
        };

        internal static string ConflictBehavior(IDictionary<string, object> additionalData, string byDefault) =>
            additionalData != null && additionalData.TryGetValue("@microsoft.graph.conflictBehavior", out var value) ? value as string : byDefault;

        // Where a new item named like fullPath goes: "replace" takes the name, "rename" picks "name 1", "name 2"...,
        // anything else fails when the name is taken.
        internal static string Place(string fullPath, string conflictBehavior)
        {
            if (!Directory.Exists(fullPath) && !System.IO.File.Exists(fullPath) || conflictBehavior == "replace") return fullPath;
            if (conflictBehavior != "rename") throw new ServiceException("nameAlreadyExists: " + Path.GetFileName(fullPath));
            string dir = Path.GetDirectoryName(fullPath), name = Path.GetFileNameWithoutExtension(fullPath), ext = Path.GetExtension(fullPath);
            for (int i = 1; ; i++)
            {
                var candidate = Path.Combine(dir, name + " " + i + ext);
                if (!Directory.Exists(candidate) && !System.IO.File.Exists(candidate)) return candidate;
            }
        }
    }

    public class DriveItemChildrenCollectionRequestBuilder
    {
        private readonly DriveItemRequestBuilder _parent;
        internal DriveItemChildrenCollectionRequestBuilder(DriveItemRequestBuilder parent) { _parent = parent; }

        public DriveItemChildrenCollectionRequestBuilder Request() => this;

        /// <summary>
        /// Every entry comes back in a single page in this stub. The real service returns results
        /// in pages and gives a NextPageRequest for the rest.
        /// </summary>
        public Task<DriveItemChildrenCollectionPage> GetAsync() => Task.Run(() =>
        {
            var dir = _parent.Item(_parent.FullPath);
            if (dir.Folder == null) return new DriveItemChildrenCollectionPage();
            var page = new DriveItemChildrenCollectionPage();
            foreach (var entry in Directory.EnumerateFileSystemEntries(_parent.FullPath).OrderBy(p => p, StringComparer.Ordinal))
                if (_parent.ItemPath != "" || Path.GetFileName(entry) != DriveItemRequestBuilder.InvitationsFile)
                    page.CurrentPage.Add(DriveItemRequestBuilder.ItemOf(_parent.DriveDirectory, entry));
            return page;
        });

        // Creates a folder (item.Folder set) or an empty file named item.Name in this item.
        public Task<DriveItem> AddAsync(DriveItem item) => Task.Run(() =>
        {
            if (_parent.Item(_parent.FullPath).Folder == null) throw new ServiceException("invalidRequest: not a folder");
            var path = DriveItemRequestBuilder.Place(Path.Combine(_parent.FullPath, item.Name), DriveItemRequestBuilder.ConflictBehavior(item.AdditionalData, "fail"));
            if (item.Folder != null) Directory.CreateDirectory(path);
            else System.IO.File.WriteAllBytes(path, new byte[0]);
            return DriveItemRequestBuilder.ItemOf(_parent.DriveDirectory, path);
        });
    }

    // A request that runs its operation on a pool thread when sent.
    public class GraphRequest<T>
    {
        private readonly Func<T> _operation;
        internal GraphRequest(Func<T> operation) { _operation = operation; }

        public GraphRequest<T> Request() => this;
        /// <summary>
        /// This stub ignores maxRetry. The real WithMaxRetry sets how many times the Graph retry
        /// handler resends a failed request.
        /// </summary>
        public GraphRequest<T> WithMaxRetry(int maxRetry) => this;
        public Task<T> GetAsync() => Task.Run(_operation);
        public Task<T> PostAsync() => Task.Run(_operation);
    }

    public class DriveItemChildrenCollectionPage
    {
        public IList<DriveItem> CurrentPage { get; } = new List<DriveItem>();
    }

    public class DriveItem
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public Folder Folder { get; set; }
        public IDictionary<string, object> AdditionalData { get; set; }
    }

    public class Folder { }

    public class DriveRecipient
    {
        public string Email { get; set; }
    }

    public class DriveItemUploadableProperties
    {
        public string ODataType { get; set; }
        public IDictionary<string, object> AdditionalData { get; set; }
    }

    // Where the upload goes and what to do when the name is taken.
    public class UploadSession
    {
        /// <summary>
        /// This stub's session holds only internal paths. The real UploadSession carries the
        /// UploadUrl, ExpirationDateTime and NextExpectedRanges that the service returns.
        /// </summary>
        internal string DriveDirectory, Target, ConflictBehavior;
    }

    public class UploadResult<T>
    {
        public bool UploadSucceeded { get; set; }
        public T ItemResponse { get; set; }
    }

    // Copies the stream into the session's file in slices of maxSliceSize bytes, reporting the bytes written.
    public class LargeFileUploadTask<T> where T : DriveItem, new()
    {
        private readonly UploadSession _session;
        private readonly Stream _stream;
        private readonly int _sliceSize;

        public LargeFileUploadTask(UploadSession uploadSession, Stream uploadStream, int maxSliceSize = 5 * 1024 * 1024)
        {
            _session = uploadSession;
            _stream = uploadStream;
            _sliceSize = maxSliceSize;
        }

        /// <summary>
        /// This stub ignores maxRetry and copies the stream into a local file in a single run. The
        /// real task PUTs each slice to the session's upload URL and retries a slice when it fails.
        /// </summary>
        public Task<UploadResult<T>> UploadAsync(IProgress<long> progress = null, int maxRetry = 3) => Task.Run(() =>
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_session.Target));
            var target = DriveItemRequestBuilder.Place(_session.Target, _session.ConflictBehavior);
            var buffer = new byte[_sliceSize];
            long written = 0;
            using (var file = new FileStream(target, FileMode.Create, FileAccess.Write))
            {
                int read;
                while ((read = _stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    file.Write(buffer, 0, read);
                    progress?.Report(written += read);
                }
            }
            var item = DriveItemRequestBuilder.ItemOf(_session.DriveDirectory, target);
            return new UploadResult<T> { UploadSucceeded = true, ItemResponse = new T { Id = item.Id, Name = item.Name } };
        });
    }

    /// <summary>
    /// This stub carries only a message whose prefix names the error code. The real
    /// ServiceException wraps an Error object and exposes the HTTP StatusCode.
    /// </summary>
    public class ServiceException : Exception
    {
        public ServiceException(string message) : base(message) { }
    }
}
