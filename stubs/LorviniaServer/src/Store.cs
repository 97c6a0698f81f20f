// Stands in for the Lorvinia server: its store of users, workspaces, artifacts and the rest, kept in memory and in one XML data file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Garnero.Services.ContextStore;

namespace LorviniaStandIn
{
    public class UserRec
    {
        public User User;
        public string Password;
        public string Roles = "";                       // comma list: Admin, SysAdmin, AdhocCreator, ContextCreator, Exporter, ShareExternal, WorkspaceInvitationCreators
        public List<string> Emails = new List<string>();
        public List<string> Favourites = new List<string>();   // context ids
        public List<string> Recents = new List<string>();      // container ids, newest first
        public List<string> RecentItems = new List<string>();  // artifact ids, newest first
        public bool HasRole(string r) { return Roles.Split(',').Any(x => x.Trim().Equals(r, StringComparison.OrdinalIgnoreCase)); }
        public bool IsAdmin { get { return HasRole("Admin") || HasRole("SysAdmin"); } }
        // The user's own id and the ids of the groups its roles stand for: whom a workspace's lists and rows may name.
        public IEnumerable<string> Principals { get { return new[] { User.Id }.Concat(RoleNames.Select(GroupId)); } }
        public IEnumerable<string> RoleNames { get { return Roles.Split(',').Select(r => r.Trim()).Where(r => r.Length > 0); } }
        public static string GroupId(string role) { return "KNOW-GR-" + role.ToUpperInvariant(); }
    }

    public class Acl
    {
        [XmlAttribute] public string Id;        // context id
        [XmlAttribute] public string Owner;     // user id
        [XmlAttribute] public bool Public;      // readable and fileable by every user
        [XmlAttribute] public string Members = ""; // space-separated user and group ids with full rights (the seed data's form)
        [XmlAttribute] public string Readers = ""; // space-separated user and group ids with read rights (an earlier data file's form)
        [XmlElement("Row")] public List<Permission> Rows = new List<Permission>(); // a user's or group's rights as Permissions saved them
        public static bool Lists(string ids, string id) { return (" " + ids + " ").Contains(" " + id + " "); }
        // Every user and group the workspace names.
        public IEnumerable<string> Named { get { return (Members + " " + Readers).Split(' ').Where(x => x.Length > 0).Concat(Rows.Select(r => r.PermittedTo)).Distinct(); } }
    }

    public class Opportunity
    {
        [XmlAttribute] public string ContainerId;   // workspace or folder id
        [XmlAttribute] public string Id;            // its Salesforce opportunity
    }

    public class Blob
    {
        [XmlAttribute] public string Id;
        [XmlAttribute] public string FileName;
        [XmlAttribute] public string ContentType;
        public byte[] Data;
    }

    [XmlRoot("lorviniaData")]
    public class Data
    {
        public bool ForceUnlockAllowed = true;
        public List<UserRec> Users = new List<UserRec>();
        public List<Context> Contexts = new List<Context>();
        public List<Acl> Acls = new List<Acl>();
        public List<Opportunity> Opportunities = new List<Opportunity>();
        public List<ContextFolder> Folders = new List<ContextFolder>();
        public List<EmailArtifact> Emails = new List<EmailArtifact>();
        public List<ManagedDocArtifact> Docs = new List<ManagedDocArtifact>();
        public List<Comment> Comments = new List<Comment>();
        public List<SavedSearch> SavedSearches = new List<SavedSearch>();
        public List<AuditMessage> Audit = new List<AuditMessage>();
        public List<ManagedDocLockReleaseRequest> LockRequests = new List<ManagedDocLockReleaseRequest>();
        public List<DocumentType> DocumentTypes = new List<DocumentType>();
        public List<ContextType> ContextTypes = new List<ContextType>();
        public List<Category> Categories = new List<Category>();
        public List<Language> Languages = new List<Language>();
        public List<ContextInvite> Invites = new List<ContextInvite>();
        public List<Blob> Contents = new List<Blob>();
    }

    public class Store
    {
        public Data D = new Data();
        readonly string _file;
        static readonly XmlSerializer Ser = new XmlSerializer(typeof(Data));

        public Store(string file, string seed)
        {
            _file = file;
            var from = File.Exists(file) ? file : seed;
            if (from != null && File.Exists(from))
                using (var s = File.OpenRead(from)) D = (Data)Ser.Deserialize(s);
        }

        public void Save()
        {
            var tmp = _file + ".tmp";
            using (var s = File.Create(tmp)) Ser.Serialize(s, D);
            if (File.Exists(_file)) File.Delete(_file);
            File.Move(tmp, _file);
        }

        public static string NewId(string kind) { return "KNOW-" + kind + "-" + Guid.NewGuid().ToString("N").ToUpperInvariant(); }

        // ---- lookups ----
        public UserRec UserById(string id) { return D.Users.FirstOrDefault(u => u.User.Id == id); }
        public UserRec UserByLogon(string logon)
        {
            return D.Users.FirstOrDefault(u => string.Equals(u.User.LogonId, logon, StringComparison.OrdinalIgnoreCase)
                || u.Emails.Any(e => string.Equals(e, logon, StringComparison.OrdinalIgnoreCase)));
        }
        public Container Container(string id)
        {
            return (Container)D.Contexts.FirstOrDefault(c => c.Id == id) ?? D.Folders.FirstOrDefault(f => f.Id == id);
        }
        public Context ContextOf(string containerId)
        {
            var c = Container(containerId);
            var f = c as ContextFolder;
            return f != null ? D.Contexts.FirstOrDefault(x => x.Id == f.ContextContainerId) : c as Context;
        }
        public Acl AclOf(string contextId) { return D.Acls.FirstOrDefault(a => a.Id == contextId); }
        public Artifact Artifact(string id)
        {
            return (Artifact)D.Emails.FirstOrDefault(e => e.Id == id) ?? D.Docs.FirstOrDefault(d => d.Id == id);
        }
        public IEnumerable<Artifact> AllArtifacts() { return D.Emails.Cast<Artifact>().Concat(D.Docs); }
        public IEnumerable<ContextFolder> Children(string containerId) { return D.Folders.Where(f => f.Pid == containerId).OrderBy(f => f.Name); }
        public IEnumerable<string> Subtree(string containerId)
        {
            yield return containerId;
            foreach (var f in Children(containerId)) foreach (var id in Subtree(f.Id)) yield return id;
        }
        public static List<string> ContainerIds(Artifact a)
        {
            var cs = a is EmailArtifact ? ((EmailArtifact)a).Containers : ((ManagedDocArtifact)a).Containers;
            return (cs ?? new Container[0]).Where(c => c != null && c.Id != null).Select(c => c.Id).Distinct().ToList();
        }
        public void SetContainerIds(Artifact a, IEnumerable<string> ids)
        {
            var cs = ids.Distinct().Select(Container).Where(c => c != null).ToArray();
            if (a is EmailArtifact) ((EmailArtifact)a).Containers = cs; else ((ManagedDocArtifact)a).Containers = cs;
        }
        public string FolderPath(Container c)
        {
            var names = new List<string>();
            for (var x = c; x != null; x = x is ContextFolder ? Container(x.Pid) : null)
                names.Insert(0, x is Context ? "[" + ((Context)x).Code + "] " + x.Name : x.Name);
            return string.Join("\\", names);
        }

        // ---- permissions, from owners, members, public flags, saved rows and roles ----
        // With ownRights, only what the user is given by name counts, not what its groups (the admin role among them) give.
        public Permission Rights(UserRec u, string objectId, bool ownRights = false)
        {
            var p = new Permission { Id = objectId, PermittedTo = u.User.Id };
            var ctx = ContextOf(objectId);
            string owner = null;
            if (ctx == null)
            {
                var a = Artifact(objectId);
                if (a != null) { var ids = ContainerIds(a); ctx = ids.Select(ContextOf).FirstOrDefault(x => x != null); }
                var ss = D.SavedSearches.FirstOrDefault(s => s.Id == objectId);
                if (ss != null) owner = ss.Owner?.Id;
                var cm = D.Comments.FirstOrDefault(c => c.Id == objectId);
                if (cm != null) owner = cm.Author?.Id;
                if (a == null && ss == null && cm == null) return null;
                if (a != null && ctx == null) owner = u.User.Id;
            }
            var acl = ctx == null ? null : AclOf(ctx.Id);
            var principals = ownRights ? new[] { u.User.Id } : u.Principals;
            bool full = (u.IsAdmin && !ownRights) || owner == u.User.Id || (acl != null && (acl.Owner == u.User.Id || principals.Any(id => Acl.Lists(acl.Members, id))));
            bool pub = acl != null && (acl.Public || principals.Any(id => Acl.Lists(acl.Readers, id)));
            return Grants(p, full, pub, acl != null && acl.Public, acl?.Rows.Where(r => principals.Contains(r.PermittedTo)));
        }
        // A group's rights on a workspace: those its place in the workspace's lists and its row give.
        public Permission Rights(string groupId, Acl acl)
        {
            var full = Acl.Lists(acl.Members, groupId);
            return Grants(new Permission { Id = acl.Id, PermittedTo = groupId }, full, acl.Public || Acl.Lists(acl.Readers, groupId), acl.Public, acl.Rows.Where(r => r.PermittedTo == groupId));
        }
        static Permission Grants(Permission p, bool full, bool pub, bool open, IEnumerable<Permission> rows)
        {
            p.Read = p.ReadArtifacts = full || pub;
            p.CreateArtifacts = p.UpdateArtifacts = p.Create = full || open;
            p.Update = p.Delete = p.DeleteArtifacts = full;
            foreach (var r in rows ?? Enumerable.Empty<Permission>())
            {
                p.Read |= r.Read; p.ReadArtifacts |= r.ReadArtifacts; p.Create |= r.Create; p.Update |= r.Update; p.Delete |= r.Delete;
                p.CreateArtifacts |= r.CreateArtifacts; p.UpdateArtifacts |= r.UpdateArtifacts; p.DeleteArtifacts |= r.DeleteArtifacts;
            }
            return p;
        }
        public static bool Any(Permission p) { return p.Read || p.ReadArtifacts || p.Create || p.Update || p.Delete || p.CreateArtifacts || p.UpdateArtifacts || p.DeleteArtifacts; }
        public bool CanRead(UserRec u, string id) { var p = Rights(u, id); return p != null && p.Read; }
    }
}
