// Stands in for the Lorvinia server: the routes the add-in calls, each answered from the store.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Garnero.Services.ContextStore;

namespace LorviniaStandIn
{
    public partial class LorviniaStandInServer
    {
        static HttpError NotFound(string what) { return new HttpError(404, what + " not found"); }
        static readonly HttpError Forbidden = new HttpError(403, "Access forbidden");

        Resp Saved(Resp r) { S.Save(); return r; }
        T Need<T>(T o, string what) where T : class { if (o == null) throw NotFound(what); return o; }
        Permission Rights(Req q, string id) { return Need(S.Rights(q.User, id), "Object " + id); }
        void Check(bool ok) { if (!ok) throw Forbidden; }
        UserRec Target(Req q, string id)
        {
            var u = Need(S.UserById(id) ?? S.UserByLogon(id), "User " + id);
            Check(u == q.User || q.User.IsAdmin);
            return u;
        }

        Container NeedContainer(Req q, string id) { var c = Need(S.Container(id), "Container " + id); Check(Rights(q, id).Read); return Fill(c); }
        Context NeedContext(Req q, string id) { var c = Need(S.ContextOf(id), "Context " + id); Check(Rights(q, c.Id).Read); return c; }
        Container Fill(Container c) { c.FolderPath = S.FolderPath(c); return c; }
        // A new container's external tag: the creator's organisation code and the next seven-digit number, as the seed data's.
        string NextTag(Req q)
        {
            var n = S.D.Contexts.Cast<Container>().Concat(S.D.Folders).Select(c => System.Text.RegularExpressions.Regex.Match(c.ExternalTag ?? "", @"\d+$").Value).Where(x => x.Length > 0).Select(long.Parse).DefaultIfEmpty(0).Max();
            return q.User.User.OrgId + (n + 1).ToString("0000000");
        }

        T Art<T>(Req q, string id, bool write = false) where T : Artifact
        {
            var a = Need(S.Artifact(id) as T, "Artifact " + id);
            var p = Rights(q, id);
            Check(write ? p.UpdateArtifacts : p.ReadArtifacts);
            return Out(a);
        }
        T Out<T>(T a) where T : Artifact
        {
            S.SetContainerIds(a, Store.ContainerIds(a));
            a.Comments = S.D.Comments.Where(c => c.LorviniaObjectId == a.Id).ToArray();
            var d = a as ManagedDocArtifact;
            if (d != null) d.NumOfPreviousVersions = Series(d.SeriesId).Count(x => Version(x.VersionLabel) < Version(d.VersionLabel));
            var e = a as EmailArtifact;
            if (e != null) Addresses(e);
            return a;
        }
        // An email stored without them gets its recipients from its From/To/Cc/Bcc, and its domains from those addresses.
        static void Addresses(EmailArtifact e)
        {
            Func<string, string, IEnumerable<EmailRecipient>> of = (s, f) => (s ?? "").Split(',', ';').Select(x => x.Trim()).Where(x => x.Contains("@"))
                .Select(x => new EmailRecipient { ArtifactId = e.Id, Field = f, SmtpAddress = x.Contains("<") ? x.Substring(x.IndexOf('<') + 1).TrimEnd('>') : x });
            if (e.EmailRecipients == null) e.EmailRecipients = of(e.From, "FROM").Concat(of(e.To, "TO")).Concat(of(e.Cc, "CC")).Concat(of(e.Bcc, "BCC")).ToArray();
            if (e.EmailDomains == null) e.EmailDomains = e.EmailRecipients.Where(r => r.SmtpAddress != null && r.SmtpAddress.Contains("@"))
                .Select(r => r.SmtpAddress.Substring(r.SmtpAddress.IndexOf('@') + 1).ToLowerInvariant()).Distinct().Select(x => new EmailDomain { SmtpDomain = x }).ToArray();
        }
        IEnumerable<T> Readable<T>(Req q, IEnumerable<T> arts) where T : Artifact { return arts.Where(a => S.CanRead(q.User, a.Id)).Select(Out); }
        IEnumerable<Artifact> Listed(Req q, ArtifactList l) { return (l ?? new ArtifactList()).Select(a => S.Artifact(a.Id)).Where(a => a != null && S.CanRead(q.User, a.Id)); }

        void Audit(Req q, string objId, string type, string comments = null)
        {
            var d = S.Artifact(objId) as ManagedDocArtifact;
            var m = d != null ? new DocSeriesAuditMessage { Version = d.VersionLabel } : new AuditMessage();
            m.User = q.User.User; m.LorviniaObjectId = objId; m.AuditType = type; m.Comments = comments; m.AuditDate = DateTime.Now; m.AuditSource = "VALVALIN";
            S.D.Audit.Add(m);
        }
        void Recent(Req q, string artifactId) { var l = q.User.RecentItems; l.Remove(artifactId); l.Insert(0, artifactId); if (l.Count > 50) l.RemoveAt(50); }
        static void Stamp(LorviniaObject o, bool create)
        {
            if (create && o.CDate == default(DateTime)) o.CDate = DateTime.Now;
            o.cDateSpecified = true;
            o.UDate = DateTime.Now; o.uDateSpecified = true;
        }
        static IEnumerable<T> Page<T>(IEnumerable<T> l, string from, string to)
        {
            int f, t;
            if (int.TryParse(from, out f) && f > 0) l = l.Skip(f - 1); else f = 1;
            if (int.TryParse(to, out t) && t >= f) l = l.Take(t - f + 1);
            return l;
        }
        static bool Has(string term, params string[] fields) { return fields.Any(x => x != null && x.IndexOf(term, StringComparison.OrdinalIgnoreCase) >= 0); }
        static L ToList<L, T>(IEnumerable<T> items) where L : List<T>, new() { var l = new L(); l.AddRange(items); return l; }

        // ---- contexts ----
        IEnumerable<Context> Contexts(Req q, string type)
        {
            return S.D.Contexts.Where(c => S.CanRead(q.User, c.Id) && (string.IsNullOrEmpty(type) || string.Equals(c.ContextType, type, StringComparison.OrdinalIgnoreCase)))
                .OrderBy(c => c.Code).Select(c => (Context)Fill(c));
        }
        IEnumerable<Context> FindContexts(Req q, string type, string term)
        {
            return Contexts(q, type).Where(c => string.IsNullOrEmpty(term) || Has(term, c.Name, c.Code, c.Description, c.SubName, c.SubCode));
        }
        bool Personal(Context c) { var a = S.AclOf(c.Id); return a != null && !a.Public && !a.Named.Any(); }

        // ---- tree nodes ----
        // The user's label is the root (pid "R"); the other labels hang under it, where the add-in
        // looks for them (it takes a root for a user, and knows a label only below one).
        TreeNode Label(Req q, string id, string type, string name, string pid = "R")
        {
            return new TreeNode { Id = id, Pid = pid, UserId = q.User.User.Id, Type = type, Name = name, CanRead = true };
        }
        TreeNode Node(Req q, string prefix, string pid, Container c)
        {
            var x = S.ContextOf(c.Id); var p = S.Rights(q.User, c.Id); var acl = S.AclOf(x.Id);
            var n = new TreeNode
            {
                Id = prefix + "-" + q.User.User.Id + "-" + c.Id, Pid = pid, UserId = q.User.User.Id,
                Type = c is Context ? "CONTEXT" : "CONTEXT_FOLDER", Name = c is Context ? "[" + x.Code + "] " + x.Name : c.Name, Description = c.Description,
                ContainerId = c.Id, ContextContainerId = x.Id, ContextCode = x.Code, ContextType = x.ContextType, ContextFileable = true,
                ContextPersonal = Personal(x), ContextName = x.Name, ContainerPid = c.Pid, ContextSubCode = x.SubCode, ContextSubName = x.SubName,
                ContextSubDescription = x.SubDescription, ContextSubDisplayName = x.SubName, ContainerCcn = c.Ccn, containerCcnSpecified = true,
                ContainerFolderPath = S.FolderPath(c), ContainerExternalTag = c.ExternalTag,
                CanCreate = p.Create, CanRead = p.Read, CanUpdate = p.Update, CanDelete = p.Delete,
                CanCreateArts = p.CreateArtifacts, CanReadArts = p.ReadArtifacts, CanUpdateArts = p.UpdateArtifacts, CanDeleteArts = p.DeleteArtifacts,
                IsRecycleBin = c is Context && x.ContextType == "GARBAGE_AREA", IsOwner = acl != null && acl.Owner == q.User.User.Id
            };
            return n;
        }
        void Subtree(Req q, List<TreeNode> l, string prefix, string pid, Container c)
        {
            var n = Node(q, prefix, pid, c); l.Add(n);
            foreach (var f in S.Children(c.Id)) Subtree(q, l, prefix, n.Id, f);
        }
        TreeNodeList Tree(Req q, bool savedSearches)
        {
            var u = q.User.User.Id; var l = new TreeNodeList();
            var mine = S.D.Contexts.Where(c => Personal(c) && S.AclOf(c.Id).Owner == u).OrderBy(c => c.Name).ToList();
            l.Add(Label(q, "M-" + u, "USER_LABEL", "My Profile"));
            // The user's private workspaces hang under their own label, as the add-in expects (its Sync with OneDrive).
            var privateLabel = Label(q, "MP-" + u, "MANDATORY_CONTEXTS_LABEL", "Private Workspaces"); privateLabel.Pid = "M-" + u; l.Add(privateLabel);
            foreach (var c in mine) Subtree(q, l, "MCF", "MP-" + u, c);
            if (savedSearches)
                foreach (var s in S.D.SavedSearches.Where(s => s.Owner?.Id == u).OrderBy(s => s.Name))
                    l.Add(SavedNode(q, s));
            l.Add(Label(q, "F-" + u, "FAVOURITE_CONTEXTS_LABEL", "Favourites", "M-" + u));
            foreach (var c in q.User.Favourites.Select(S.ContextOf).Where(c => c != null && S.CanRead(q.User, c.Id)))
                Subtree(q, l, "FCF", "F-" + u, c);
            l.Add(Label(q, "S-" + u, "PUBLIC_CONTEXTS_LABEL", "Public Workspaces", "M-" + u));
            foreach (var c in Contexts(q, null).Where(c => !Personal(c)))
                Subtree(q, l, "SCF", "S-" + u, c);
            l.Add(Label(q, "R-" + u, "RECENT_CONTEXTS_LABEL", "Recently Filed Locations", "M-" + u));
            foreach (var c in q.User.Recents.Select(S.Container).Where(c => c != null && S.CanRead(q.User, c.Id)))
                l.Add(Node(q, "RCF", "R-" + u, c));
            return l;
        }
        TreeNode SavedNode(Req q, SavedSearch s)
        {
            var mineS = s.Owner?.Id == q.User.User.Id || q.User.IsAdmin;
            return new TreeNode
            {
                Id = "MSS-" + q.User.User.Id + "-" + s.Id, Pid = "M-" + q.User.User.Id, UserId = q.User.User.Id, Type = "SAVED_SEARCH", Name = s.Name,
                SavedSearchId = s.Id, SavedSearchOwnerId = s.Owner?.Id, SavedSearchHomeContainerId = s.HomeContainer?.Id,
                SavedSearchDefinition = s.Definition, SavedSearchType = s.Type, CanRead = true, CanUpdate = mineS, CanDelete = mineS, IsOwner = mineS
            };
        }

        // ---- search: the client's "(key:value)" query over stored artifacts ----
        static readonly CultureInfo GB = new CultureInfo("en-GB");
        IEnumerable<Artifact> Search(Req q, string type, string aqs)
        {
            var terms = System.Text.RegularExpressions.Regex.Matches(aqs ?? "", @"\(([^:()]+):([^()]*)\)").Cast<System.Text.RegularExpressions.Match>()
                .Select(m => new KeyValuePair<string, string>(m.Groups[1].Value.Trim().ToLowerInvariant(), m.Groups[2].Value.Trim())).ToList();
            if (terms.Count == 0 && !string.IsNullOrWhiteSpace(aqs)) terms.Add(new KeyValuePair<string, string>("body", aqs.Trim()));
            bool sub = !terms.Any(t => t.Key == "incsubfolders" && t.Value.Equals("no", StringComparison.OrdinalIgnoreCase));
            IEnumerable<Artifact> arts = type == "EMAIL" ? S.D.Emails : type == "MANAGED_DOC" ? (IEnumerable<Artifact>)S.D.Docs : S.AllArtifacts();
            foreach (var t in terms) { var k = t.Key; var v = t.Value; arts = arts.Where(a => Match(a, k, v, sub)); }
            return arts.Where(a => S.CanRead(q.User, a.Id)).ToList();
        }
        bool Match(Artifact a, string k, string v, bool sub)
        {
            var e = a as EmailArtifact; var d = a as ManagedDocArtifact;
            var list = v.Split(',').Select(x => x.Trim()).Where(x => x.Length > 0).ToList();
            switch (k)
            {
                case "body": return Has(v, e?.Subject, e?.From, e?.To, e?.Cc, d?.Title, d?.Name, d?.Filename, d?.Description, ContentText(a.Id));
                case "from": return e != null && Has(v, e.From, e.Sender, StoredFrom(e.Id));
                case "to": return e != null && Has(v, e.To);
                case "cc": return e != null && Has(v, e.Cc);
                case "subject": return Has(v, e?.Subject, d?.Title);
                case "hasattachments": return e != null && e.HasAttachment == v.Equals("yes", StringComparison.OrdinalIgnoreCase);
                case "container_id":
                    var scope = sub ? list.SelectMany(S.Subtree).ToList() : list;
                    return Store.ContainerIds(a).Any(scope.Contains);
                case "context_code": return Store.ContainerIds(a).Any(c => S.ContextOf(c)?.Code == v);
                case "context_subcode": return Store.ContainerIds(a).Any(c => list.Contains(S.ContextOf(c)?.SubCode));
                case "received": return e != null && InRange(e.ReceivedDate, v);
                case "cdate": return InRange(a.CDate, v);
                case "udate": return InRange(a.UDate, v);
                case "document_id": return d != null && Has(v, d.DocumentId, d.Id);
                case "description": return d != null && Has(v, d.Description);
                case "title": return d != null && Has(v, d.Title);
                case "filename": return d != null && Has(v, d.Filename, d.OriginalFilename);
                case "extension": return d != null && Has(v.TrimStart('.'), d.Extension);
                case "externalref": return d != null && Has(v, d.ExternalReference);
                case "author": return d != null && Has(v, new[] { d.ReferenceAuthor, d.CreatedBy?.DisplayName, d.CreatedBy?.LogonId }.Concat((d.Authors ?? new User[0]).Select(x => x.DisplayName)).ToArray());
                case "doctype": return d != null && d.DocumentType?.Name == v;
                case "language": return d != null && d.PrimaryLanguage?.Name == v;
                case "comments": return S.D.Comments.Any(c => c.LorviniaObjectId == a.Id && Has(v, c.Body));
                case "categories": return (a.Categories ?? new Category[0]).Any(c => list.Contains(c.Name));
                case "onlyworkingcopies": return d != null && d.IsWorkingCopy;
                default: return true;   // incsubfolders, includearchived: no archive here
            }
        }
        string ContentText(string id)
        {
            var b = S.D.Contents.FirstOrDefault(x => x.Id == id);
            return b?.Data == null || b.Data.Length > 1 << 20 ? null : Encoding.UTF8.GetString(b.Data);
        }
        // The From header of the stored message, as a server indexing the mail reads it.
        string StoredFrom(string id)
        {
            var b = S.D.Contents.FirstOrDefault(x => x.Id == id);
            try { return b?.Data == null ? null : MimeKit.HeaderList.Load(new System.IO.MemoryStream(b.Data))["From"]; } catch (FormatException) { return null; }
        }
        static bool Date(string s, out DateTime d)
        {
            return DateTime.TryParse(s, GB, DateTimeStyles.None, out d) || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
        }
        static bool InRange(DateTime d, string v)
        {
            var now = DateTime.Now.Date; var from = DateTime.MinValue; var to = DateTime.MaxValue;
            var monday = now.AddDays(-(((int)now.DayOfWeek + 6) % 7));
            switch (v.ToLowerInvariant())
            {
                case "none": return true;
                case "today": from = now; break;
                case "yesterday": from = now.AddDays(-1); to = now; break;
                case "in the last 7 days": from = now.AddDays(-7); break;
                case "in the last 30 days": from = now.AddDays(-30); break;
                case "this week": from = monday; break;
                case "last week": from = monday.AddDays(-7); to = monday; break;
                case "this month": from = new DateTime(now.Year, now.Month, 1); break;
                case "last month": to = new DateTime(now.Year, now.Month, 1); from = to.AddMonths(-1); break;
                default:
                    var parts = v.Split(new[] { ".." }, StringSplitOptions.None);
                    if (parts[0] != "" && !Date(parts[0], out from)) return true;
                    DateTime t; if (parts.Length > 1 && Date(parts[1], out t)) to = t;
                    break;
            }
            return d >= from && d < to;
        }

        // ---- managed document versions ----
        IEnumerable<ManagedDocArtifact> Series(string seriesId) { return S.D.Docs.Where(x => x.SeriesId == seriesId).OrderBy(x => Version(x.VersionLabel)); }
        static decimal Version(string label) { decimal v; return decimal.TryParse(label, NumberStyles.Number, CultureInfo.InvariantCulture, out v) ? v : 0; }
        string NextLabel(string seriesId, string depth)
        {
            var last = Series(seriesId).LastOrDefault()?.VersionLabel ?? "0.0";
            var p = last.Split('.'); int major = int.Parse(p[0]), minor = p.Length > 1 ? int.Parse(p[1]) : 0;
            return depth == "2" || string.Equals(depth, "minor", StringComparison.OrdinalIgnoreCase) ? major + "." + (minor + 1) : (major + 1) + ".0";
        }
        ManagedDocArtifact NewVersion(Req q, ManagedDocArtifact src, string label)
        {
            Check(S.Rights(q.User, src.Id).UpdateArtifacts);
            if (src.LockedBy != null && src.LockedBy.Id != q.User.User.Id) throw new HttpError(400, "Lock on document already exists", 4004);
            if (Series(src.SeriesId).Any(x => x.VersionLabel == label)) throw new HttpError(400, "Version " + label + " already exists", 1000);
            var n = (ManagedDocArtifact)src.Clone();
            n.Id = Store.NewId("MD"); n.VersionLabel = label; n.IsWorkingCopy = true; n.LockedBy = null; n.lockedDateSpecified = false;
            n.LastModifiedBy = q.User.User; n.CDate = default(DateTime); Stamp(n, true);
            foreach (var x in Series(src.SeriesId)) x.IsWorkingCopy = false;
            CopyBlob(src.Id, n.Id);
            S.D.Docs.Add(n); Audit(q, n.Id, "NEW_VERSION", "from " + src.VersionLabel);
            return Out(n);
        }
        void CopyBlob(string from, string to)
        {
            var b = S.D.Contents.FirstOrDefault(x => x.Id == from);
            S.D.Contents.RemoveAll(x => x.Id == to);
            if (b != null) S.D.Contents.Add(new Blob { Id = to, FileName = b.FileName, ContentType = b.ContentType, Data = b.Data });
        }

        // ---- locks ----
        ManagedDocArtifact Lock(Req q, string id, bool force)
        {
            var d = Art<ManagedDocArtifact>(q, id, true);
            if (d.LockedBy != null && d.LockedBy.Id != q.User.User.Id)
            {
                if (!force) throw new HttpError(400, "Lock on document already exists", 4004);
                if (!S.D.ForceUnlockAllowed || !q.User.IsAdmin) throw new HttpError(400, "Force unlock of managed document not allowed", 4003);
            }
            d.LockedBy = q.User.User; d.LockedDate = DateTime.Now; d.lockedDateSpecified = true;
            Audit(q, id, "LOCK", force ? "forced" : null);
            return d;
        }
        ManagedDocArtifact Unlock(Req q, string id, bool force)
        {
            var d = Art<ManagedDocArtifact>(q, id);
            if (d.LockedBy != null && d.LockedBy.Id != q.User.User.Id)
            {
                if (!force) throw new HttpError(400, "Lock on document already exists", 4004);
                if (!S.D.ForceUnlockAllowed || !q.User.IsAdmin) throw new HttpError(400, "Force unlock of managed document not allowed", 4003);
            }
            if (d.LockedBy != null) Audit(q, id, "UNLOCK", force ? "forced" : null);
            d.LockedBy = null; d.lockedDateSpecified = false;
            S.D.LockRequests.RemoveAll(r => r.ManagedDocId == id);
            return d;
        }

        // ---- deletion ----
        void Delete(Req q, string id)
        {
            var ss = S.D.SavedSearches.FirstOrDefault(s => s.Id == id);
            var cm = S.D.Comments.FirstOrDefault(c => c.Id == id);
            var c0 = S.Container(id);
            var a = S.Artifact(id);
            if (ss == null && cm == null && c0 == null && a == null) throw NotFound("Object " + id);
            var p = Rights(q, id);
            if (cm != null) Check(cm.Author?.Id == q.User.User.Id || q.User.IsAdmin);
            else Check(a != null ? p.DeleteArtifacts : p.Delete);
            if (ss != null) S.D.SavedSearches.Remove(ss);
            if (cm != null) S.D.Comments.Remove(cm);
            if (c0 != null)
            {
                var ids = S.Subtree(id).ToList();
                S.D.Folders.RemoveAll(f => ids.Contains(f.Id));
                if (c0 is Context) { S.D.Contexts.Remove((Context)c0); S.D.Acls.RemoveAll(x => x.Id == id); }
                foreach (var x in S.AllArtifacts().ToList()) S.SetContainerIds(x, Store.ContainerIds(x).Except(ids));
                foreach (var u in S.D.Users) { u.Favourites.RemoveAll(ids.Contains); u.Recents.RemoveAll(ids.Contains); }
            }
            if (a != null)
            {
                S.D.Emails.RemoveAll(x => x.Id == id); S.D.Docs.RemoveAll(x => x.Id == id);
                S.D.Comments.RemoveAll(x => x.LorviniaObjectId == id); S.D.Contents.RemoveAll(x => x.Id == id);
                foreach (var u in S.D.Users) u.RecentItems.Remove(id);
            }
            Audit(q, id, "DELETE");
        }

        // ---- artifacts into containers ----
        void Link(Req q, Artifact a, string containerId, string removeFrom = null)
        {
            Check(S.Rights(q.User, containerId)?.CreateArtifacts == true);
            var ids = Store.ContainerIds(a);
            if (removeFrom != null) { Check(S.Rights(q.User, removeFrom)?.DeleteArtifacts == true); ids.Remove(removeFrom); }
            ids.Add(containerId);
            S.SetContainerIds(a, ids);
            var c = S.Container(containerId); c.Ccn++; c.ccnSpecified = true;
        }
        void Unlink(Req q, Artifact a, string containerId)
        {
            Check(S.Rights(q.User, containerId)?.DeleteArtifacts == true);
            S.SetContainerIds(a, Store.ContainerIds(a).Where(x => x != containerId));
            var c = S.Container(containerId); c.Ccn++; c.ccnSpecified = true;
        }
        IEnumerable<Artifact> InContainer(Req q, string containerId, string type)
        {
            NeedContainer(q, containerId);
            var arts = type == "EMAIL" ? S.D.Emails : type == "MANAGED_DOC" ? (IEnumerable<Artifact>)S.D.Docs : S.AllArtifacts();
            return arts.Where(a => Store.ContainerIds(a).Contains(containerId)).OrderBy(a => a.CDate).ToList();
        }
    }
}
