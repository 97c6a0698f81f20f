// Stands in for the Lorvinia server: the dispatch table, verb + path template -> handler (templates as in Garnero.Services' service classes).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Garnero.Services.ContextStore;

namespace LorviniaStandIn
{
    public partial class LorviniaStandInServer
    {
        /// <summary>
        /// Fills the route table with one handler per verb and path template, then sorts the table
        /// once at the end. Each handler reads its query or body through q and works on the
        /// in-memory data in S.D, and most handlers that change data return through Saved. Routes
        /// added with On carry their LORVINIA service prefix in the template; routes added with
        /// Rest and Perm do not.
        /// </summary>
        void Register()
        {
            // ---- session and status (no token) ----
            On("GET", "LORVINIASession/session/token/basic", q =>
            {
                // A missing header becomes an empty string, which decodes to text with no colon
                // and so ends in the 401 below.
                var h = q.Header("LORVINIAAuthorization") ?? "";
                string up;
                // The "Basic " prefix is optional: without it, the whole header is read as Base64.
                // Text that is not Base64 gets the same 401 as a wrong password, so the reply
                // never says which part failed.
                try { up = Encoding.UTF8.GetString(Convert.FromBase64String(h.StartsWith("Basic ") ? h.Substring(6) : h)); }
                catch (FormatException) { throw new HttpError(401, "Unrecognised username or password"); }
                // The split is at the first colon, so a password may contain colons: "u:a:b" gives
                // the logon "u" and the password "a:b".
                var i = up.IndexOf(':');
                var u = i < 0 ? null : S.UserByLogon(up.Substring(0, i));
                // Substring(i + 1) runs only after a user was found, and that needs a colon, so i
                // is not negative there. The password comparison is exact and case-sensitive, and
                // a disabled account fails like a wrong password.
                if (u == null || u.Password != up.Substring(i + 1) || !u.User.Enabled) throw new HttpError(401, "Unrecognised username or password");
                // The token is returned in the LORVINIASessionToken response header, not in the
                // body.
                var r = Resp.Ok(); r.Headers["LORVINIASessionToken"] = NewToken(u); return r;
            }, true);
            // Both single sign-on routes always answer 401, so basic logon is the only way to get
            // a token here.
            On("GET", "LORVINIASession/session/token/sso", q => { throw new HttpError(401, "Single sign-on is not configured on this server"); }, true);
            On("GET", "LORVINIASession/session/token/kerberos", q => { throw new HttpError(401, "Kerberos is not configured on this server"); }, true);
            On("GET", "LORVINIAStatus/status/getstatus", q => Resp.Text("1"), true);

            // ---- users and roles ----
            Rest("GET", "users/logonid/{id}", q => Resp.Xml(Need(S.UserByLogon(q["id"]), "User").User));
            // An unknown token leaves id null. It is replaced by an empty string so that UserById
            // still gets a string, and Need reports the result under the name "Session".
            Rest("GET", "users/sessiontoken/{tok}", q => { string id; _tokens.TryGetValue(q["tok"], out id); return Resp.Xml(Need(S.UserById(id ?? ""), "Session").User); });
            Rest("GET", "users", q => Resp.Xml(ToList<UserList, User>(S.D.Users.Select(u => u.User))));
            // Searches match the term anywhere, ignoring case; registered before users/{id}, which would take "search" as an id.
            Rest("GET", "users/search", q => Resp.Xml(ToList<UserList, User>(S.D.Users.Select(u => u.User).Where(u => Matches(q, u.LogonId) || Matches(q, u.DisplayName)))));
            Rest("GET", "users/{id}", q => Resp.Xml(Need(S.UserById(q["id"]), "User").User));
            Rest("GET", "users/{id}/emailaddresses", q =>
            {
                // The user whose addresses are listed comes from Target with the path id, not from
                // the caller.
                var u = Target(q, q["id"]);
                // The first address in Emails is marked primary and the rest are not.
                // primarySpecified is set so that XmlSerializer writes Primary even when it is
                // false.
                return Resp.Xml(ToList<UserEmailAddressList, UserEmailAddress>(u.Emails.Select((e, i) => new UserEmailAddress { UserId = u.User.Id, SmtpAddress = e, Primary = i == 0, primarySpecified = true })));
            });
            // A user's groups are built from its role names, one group per role, through
            // RoleGroup.
            Rest("GET", "userGroups/{id}", q => Resp.Xml(ToList<GroupList, Group>(Target(q, q["id"]).RoleNames.Select(RoleGroup))));
            // Groups are not stored anywhere: they are the distinct role names across all users,
            // so a role that no user holds has no group.
            Rest("GET", "groups", q => Resp.Xml(ToList<GroupList, Group>(Groups())));
            Rest("GET", "groups/search", q => Resp.Xml(ToList<GroupList, Group>(Groups().Where(g => Matches(q, g.Name)))));
            Rest("GET", "groups/{id}", q => Resp.Xml(Need(Groups().FirstOrDefault(g => g.Id == q["id"]), "Group")));
            // A group's members are the users whose Principals include the group id.
            Rest("GET", "groups/{id}/users", q => Resp.Xml(ToList<UserList, User>(S.D.Users.Where(u => u.Principals.Contains(q["id"])).Select(u => u.User))));

            // ---- favourites and recents ----
            Rest("GET", "contexts/favourites", q => Resp.Xml(ToList<ContextList, Context>(q.User.Favourites.Select(S.ContextOf).Where(c => c != null && S.CanRead(q.User, c.Id)))));
            // Adding is idempotent: a context already among the favourites is not added twice, and
            // the context is returned either way.
            Rest("GET", "contexts/favourites/add/{id}", q => { var c = NeedContext(q, q["id"]); if (!q.User.Favourites.Contains(c.Id)) q.User.Favourites.Add(c.Id); return Saved(Resp.Xml(c)); });
            // Removing only needs the context to exist through ContextOf. List.Remove does nothing
            // when the id is not in the list.
            Rest("GET", "contexts/favourites/remove/{id}", q => { var c = Need(S.ContextOf(q["id"]), "Context"); q.User.Favourites.Remove(c.Id); return Saved(Resp.Xml(c)); });
            Rest("DELETE", "favourites/users/{id}", q => { Target(q, q["id"]).Favourites.Clear(); return Saved(Resp.Ok()); });
            Rest("GET", "contexts/recents/add/{id}", q =>
            {
                // Recents is kept newest first and capped at 20. The id is removed from wherever
                // it stands and put at the front, so re-adding a listed id moves it without
                // growing the list, and a 21st entry drops the oldest. The raw path id is stored,
                // whether it names a folder or a workspace.
                NeedContainer(q, q["id"]); var l = q.User.Recents; l.Remove(q["id"]); l.Insert(0, q["id"]); if (l.Count > 20) l.RemoveAt(20);
                return Saved(Resp.Xml(S.ContextOf(q["id"])));
            });
            Rest("DELETE", "contexts/recents/clear", q => { q.User.Recents.Clear(); return Saved(Resp.Ok()); });
            // Each stored id is mapped to its workspace through ContextOf. Distinct then shows a
            // workspace once even when several of its folders are recent, and ids that no longer
            // resolve or are not readable drop out.
            Rest("GET", "contexts/recents", q => Resp.Xml(ToList<ContextList, Context>(q.User.Recents.Select(S.ContextOf).Where(c => c != null && S.CanRead(q.User, c.Id)).Distinct())));
            // Recent items are resolved to artifacts and filtered by type. Readable then removes
            // anything the caller may not read, even when the list belongs to another user.
            Rest("GET", "users/{id}/recents/emails", q => { var u = Target(q, q["id"]); return Resp.Xml(ToList<EmailArtifactList, EmailArtifact>(Readable(q, u.RecentItems.Select(S.Artifact).OfType<EmailArtifact>()))); });
            Rest("GET", "users/{id}/recents/manageddocs", q => { var u = Target(q, q["id"]); return Resp.Xml(ToList<ManagedDocArtifactList, ManagedDocArtifact>(Readable(q, u.RecentItems.Select(S.Artifact).OfType<ManagedDocArtifact>()))); });
            Rest("DELETE", "recentArtifacts/{id}", q => { Target(q, q["id"]).RecentItems.Clear(); return Saved(Resp.Ok()); });

            // ---- tree ----
            Rest("GET", "tree", q => Resp.Xml(Tree(q, string.Equals(q["savedSearches"], "TRUE", StringComparison.OrdinalIgnoreCase))));
            Rest("GET", "contexts/{id}/tree", q =>
            {
                var c = NeedContext(q, q["id"]); var l = new TreeNodeList();
                // The workspace's subtree hangs under a parent node named "L-" plus the caller's
                // user id, with nodes of kind "LCF".
                Subtree(q, l, "LCF", "L-" + q.User.User.Id, c);
                return Resp.Xml(l);
            });
            // Paging happens before nodes are built, so fromResultN and toResultN count contexts.
            Rest("GET", "contexts/search/treenodes", q => Resp.Xml(ToList<TreeNodeList, TreeNode>(
                Page(FindContexts(q, q["contextType"], q["searchTerm"]), q["fromResultN"], q["toResultN"]).Select(c => Node(q, "SCF", "S-" + q.User.User.Id, c)))));
            // Builds one node per distinct subgroup code among Contexts(q, null). Contexts without
            // a SubCode are skipped, the type and term filters apply only when given, and the
            // first context found for each code names the node. Contexts with the codes A, A and B
            // give two nodes, A then B, and paging applies after sorting. Every node gets the same
            // Id, "S-".
            Rest("GET", "subGroupsAsTreeNodes/search", q => Resp.Xml(ToList<TreeNodeList, TreeNode>(Page(Contexts(q, null)
                .Where(c => !string.IsNullOrEmpty(c.SubCode) && (string.IsNullOrEmpty(q["subGroupType"]) || c.SubGroupingType == q["subGroupType"]) && (string.IsNullOrEmpty(q["searchTerm"]) || Has(q["searchTerm"], c.SubCode, c.SubName)))
                .GroupBy(c => c.SubCode).Select(g => g.First()).OrderBy(c => c.SubCode), q["fromResultN"], q["toResultN"])
                .Select(c => new TreeNode { Id = "S-", Pid = "S-" + q.User.User.Id, UserId = q.User.User.Id, Name = c.SubName, ContextSubCode = c.SubCode, ContextSubName = c.SubName, ContextSubDescription = c.SubDescription, ContextSubDisplayName = c.SubName, CanRead = true }))));
            // Lists the contexts of one subgroup, matched by exact SubCode, then pages them.
            Rest("GET", "subgroups/{code}/contexts/treenodes", q => Resp.Xml(ToList<TreeNodeList, TreeNode>(
                Page(Contexts(q, null).Where(c => c.SubCode == q["code"]), q["fromResultN"], q["toResultN"]).Select(c => Node(q, "SCF", "S-" + q.User.User.Id, c)))));
            // Suggests up to five filing targets for a posted email by counting where similar
            // emails that the caller can read are filed.
            Rest("POST", "treenodes/predicted", q =>
            {
                var e = q.Read<EmailArtifact>();
                // Each similar email votes once for each container it is in, and the posted email
                // itself is excluded by id. A container counts only if it exists and the caller
                // may create artifacts in it.
                var votes = S.D.Emails.Where(x => x.Id != e.Id && S.CanRead(q.User, x.Id) && Similar(x, e)).SelectMany(Store.ContainerIds)
                    .Where(c => S.Container(c) != null && S.Rights(q.User, c).CreateArtifacts).GroupBy(c => c).ToList();
                // The total counts every vote, not just those of the five groups kept, so the five
                // weightings can add up to less than 100.
                var total = votes.Sum(g => g.Count());
                var l = new TreeNodeWithWeightingList();
                foreach (var g in votes.OrderByDescending(g => g.Count()).Take(5))
                {
                    var n = Node(q, "P", "P-" + q.User.User.Id, S.Container(g.Key));
                    var w = new TreeNodeWithWeighting();
                    // The plain node is copied into the weighted type by reflection. Only public
                    // writable properties declared on TreeNode itself are copied, so properties
                    // that TreeNode inherits are skipped.
                    foreach (var pr in typeof(TreeNode).GetProperties().Where(p => p.CanWrite && p.DeclaringType == typeof(TreeNode))) pr.SetValue(w, pr.GetValue(n));
                    // The weighting is an integer percentage rounded down: 2 votes and 1 vote give
                    // 66 and 33. With no votes the loop never runs, so total is never zero here.
                    w.Weighting = 100 * g.Count() / total;
                    l.Add(w);
                }
                return Resp.Xml(l);
            });

            // ---- contexts ----
            Rest("GET", "contexts", q => Resp.Xml(ToList<ContextList, Context>(Page(Contexts(q, q["contextType"]).Where(c => string.IsNullOrEmpty(q["subGroupingType"]) || c.SubGroupingType == q["subGroupingType"]), q["fromResultN"], q["toResultN"]))));
            // Both count routes ignore paging, and this one also ignores subGroupingType.
            Rest("GET", "contexts/count", q => Resp.Text(Contexts(q, q["contextType"]).Count().ToString()));
            Rest("GET", "contexts/search", q => Resp.Xml(ToList<ContextList, Context>(Page(FindContexts(q, q["contextType"], q["searchTerm"]), q["fromResultN"], q["toResultN"]))));
            Rest("GET", "contexts/search/count", q => Resp.Text(FindContexts(q, q["contextType"], q["searchTerm"]).Count().ToString()));
            // The lookup by code searches all contexts; the id it finds then goes through
            // NeedContext, as in contexts/{id}.
            Rest("GET", "contexts/code/{code}", q => Resp.Xml(NeedContext(q, Need(S.D.Contexts.FirstOrDefault(c => c.Code == q["code"]), "Context").Id)));
            Rest("GET", "contexts/{id}", q => Resp.Xml(Fill(NeedContext(q, q["id"]))));
            Rest("PUT", "contexts", q =>
            {
                // Only admins and holders of the ContextCreator or AdhocCreator role may create a
                // workspace.
                Check(q.User.IsAdmin || q.User.HasRole("ContextCreator") || q.User.HasRole("AdhocCreator"));
                // The posted Id, Pid and ContainerType are overwritten, so a new workspace is
                // always top-level.
                var c = q.Read<Context>(); c.Id = Store.NewId("CX"); c.Pid = null; c.ContainerType = "CONTEXT"; Stamp(c, true);
                // The default code is numbered from the current count: with 7 contexts it is
                // "WS-008", and past 999 it grows to four digits. A default code that is already
                // taken hits the duplicate check below, just like a posted code.
                if (string.IsNullOrEmpty(c.Code)) c.Code = "WS-" + (S.D.Contexts.Count + 1).ToString("000");
                if (string.IsNullOrEmpty(c.ExternalTag)) c.ExternalTag = NextTag(q);
                if (S.D.Contexts.Any(x => x.Code == c.Code)) throw new HttpError(400, "Workspace code " + c.Code + " exists already", 1001);
                S.D.Contexts.Add(c);
                // The creator owns the ACL, and every context type except PERSONAL_AREA and
                // GARBAGE_AREA starts out public.
                S.D.Acls.Add(new Acl { Id = c.Id, Owner = q.User.User.Id, Public = c.ContextType != "PERSONAL_AREA" && c.ContextType != "GARBAGE_AREA" });
                Audit(q, c.Id, "CREATE");
                return Saved(Resp.Xml(Fill(c)));
            });
            Rest("POST", "contexts/update", q =>
            {
                // An update replaces the stored context with the posted one; only CDate and Pid
                // are kept from the old copy.
                var c = q.Read<Context>(); var old = Need(S.D.Contexts.FirstOrDefault(x => x.Id == c.Id), "Context");
                // Rights are checked on the posted id before anything changes.
                Check(Rights(q, c.Id).Update);
                c.CDate = old.CDate; c.cDateSpecified = true; c.Pid = old.Pid; Stamp(c, false);
                // The new object takes the old one's place, so its position in the list is kept.
                S.D.Contexts[S.D.Contexts.IndexOf(old)] = c;
                Audit(q, c.Id, "UPDATE");
                return Saved(Resp.Xml(Fill(c)));
            });
            // Returns every folder whose ContextContainerId is this workspace, at any depth, not
            // only direct children.
            Rest("GET", "contexts/{id}/contextfolders", q => { var c = NeedContext(q, q["id"]); return Resp.Xml(ToList<ContextFolderList, ContextFolder>(S.D.Folders.Where(f => f.ContextContainerId == c.Id).Select(f => (ContextFolder)Fill(f)))); });
            Rest("PUT", "contexts/{id}/contextfolders/path", q =>
            {
                Container parent = NeedContext(q, q["id"]);
                Check(Rights(q, parent.Id).Create);
                // The path is split on both kinds of slash and empty segments are skipped, so
                // "a//b/" and "a\b" both give a, then b. Each segment reuses a child with exactly
                // that name (case-sensitive) or creates one. NewFolder checks Create rights on
                // every parent it adds a folder under.
                foreach (var name in (q["contextFolderPath"] ?? "").Split('\\', '/').Where(x => x.Length > 0))
                    parent = S.Children(parent.Id).FirstOrDefault(f => f.Name == name) ?? NewFolder(q, new ContextFolder { Name = name, Pid = parent.Id });
                // An empty path leaves parent as the workspace itself, which is not a
                // ContextFolder, so Need fails.
                return Saved(Resp.Xml(Need(parent as ContextFolder, "Folder path")));
            });

            // ---- folders ----
            Rest("PUT", "contextfolders", q => Saved(Resp.Xml(NewFolder(q, q.Read<ContextFolder>()))));
            // A workspace answers as its own root folder: the add-in files PC subfolders under it and its filed-to links jump to it.
            Rest("GET", "contextfolders/{id}", q => { var c = NeedContainer(q, q["id"]); return Resp.Xml(c as ContextFolder ?? new ContextFolder { Id = c.Id, Name = c.Name, FolderPath = c.FolderPath, ContextContainerId = Need(c as Context, "Folder").Id }); });
            Rest("POST", "contextfolders/update", q =>
            {
                // Unlike a workspace update, only Name, Description and ExternalTag change, and
                // they change on the stored object in place; all other posted fields are ignored.
                var f = q.Read<ContextFolder>(); var old = Need(S.D.Folders.FirstOrDefault(x => x.Id == f.Id), "Folder");
                Check(Rights(q, f.Id).Update);
                old.Name = f.Name; old.Description = f.Description; old.ExternalTag = f.ExternalTag; Stamp(old, false);
                Audit(q, f.Id, "UPDATE");
                return Saved(Resp.Xml(Fill(old)));
            });
            Rest("POST", "contextfolders/{id}/move", q =>
            {
                // Create rights on the target are checked once; Update rights are checked on each
                // moved folder.
                var target = NeedContainer(q, q["id"]); Check(Rights(q, target.Id).Create);
                // Folders are changed one at a time in memory, so when a later folder in the list
                // fails its checks, the earlier ones have already moved.
                foreach (var f0 in q.Read<ContextFolderList>())
                {
                    var f = Need(S.D.Folders.FirstOrDefault(x => x.Id == f0.Id), "Folder");
                    Check(Rights(q, f.Id).Update);
                    // The subtree is taken before Pid changes, and a target inside it is refused.
                    var sub = S.Subtree(f.Id).ToList();
                    if (sub.Contains(target.Id)) throw new HttpError(400, "A folder cannot move into itself", 1002);
                    f.Pid = target.Id;
                    // Every folder in the moved subtree takes the target's workspace, so a move
                    // between workspaces re-homes all descendants. Pid changes only on the moved
                    // folder itself.
                    foreach (var x in S.D.Folders.Where(x => sub.Contains(x.Id))) x.ContextContainerId = S.ContextOf(target.Id).Id;
                    Audit(q, f.Id, "MOVE", "to " + target.Id);
                }
                return Saved(Resp.Ok());
            });

            // ---- containers ----
            Rest("GET", "containers/externaltags", q =>
            {
                // The parameter is a comma-separated list. Entries are trimmed and blank ones
                // dropped, so an empty parameter matches nothing.
                var tags = (q["externalTags"] ?? "").Split(',').Select(t => t.Trim()).Where(t => t.Length > 0).ToList();
                // A container matches by exact id, exact ExternalTag, or a tag that ends with the
                // term: the tag "AB-0042" is found by "0042" and also by "42". Only readable
                // workspaces and folders are returned.
                var cs = S.D.Contexts.Cast<Container>().Concat(S.D.Folders).Where(c => S.CanRead(q.User, c.Id) &&
                    tags.Any(t => c.Id == t || (!string.IsNullOrEmpty(c.ExternalTag) && (c.ExternalTag == t || c.ExternalTag.EndsWith(t)))));
                return Resp.Xml(ToList<ContainerList, Container>(cs.Select(Fill)));
            });
            Rest("GET", "containers/{id}", q => Resp.Xml(NeedContainer(q, q["id"]), typeof(Container)));
            Rest("GET", "containers/{id}/artifacts", q =>
            {
                // Extensions are compared without leading dots, so ".pdf" and "pdf" match, and the
                // comparison is case-sensitive. When an extension is given, artifacts that are not
                // managed documents drop out, because their extension reads as null.
                var arts = InContainer(q, q["id"], q["artifactType"]).Where(a => string.IsNullOrEmpty(q["extension"]) || (a as ManagedDocArtifact)?.Extension?.TrimStart('.') == q["extension"].TrimStart('.'));
                // newerThanId skips everything up to and including that artifact, in InContainer's
                // order. An id that is not in the list skips everything and gives an empty result.
                if (!string.IsNullOrEmpty(q["newerThanId"])) arts = arts.SkipWhile(a => a.Id != q["newerThanId"]).Skip(1);
                arts = Page(arts, q["fromResultN"], q["toResultN"]);
                // With idOnly, each result is a bare Artifact carrying only Id and ArtifactType;
                // otherwise each result goes through Out.
                if (string.Equals(q["idOnly"], "true", StringComparison.OrdinalIgnoreCase)) arts = arts.Select(a => new Artifact { Id = a.Id, ArtifactType = a.ArtifactType });
                else arts = arts.Select(Out);
                return Resp.Xml(ToList<ArtifactList, Artifact>(arts));
            });
            Rest("GET", "containers/{id}/artifacts/count", q =>
            {
                // The count applies artifactType and newerThanId, but not the extension filter or
                // paging.
                var arts = InContainer(q, q["id"], q["artifactType"]);
                if (!string.IsNullOrEmpty(q["newerThanId"])) arts = arts.SkipWhile(a => a.Id != q["newerThanId"]).Skip(1);
                return Resp.Text(arts.Count().ToString());
            });
            Rest("GET", "containers/{id}/artifacts/emails", q => Resp.Xml(ToList<EmailArtifactList, EmailArtifact>(InContainer(q, q["id"], "EMAIL").Cast<EmailArtifact>().Select(Out))));
            Rest("GET", "containers/{id}/artifacts/manageddocs", q => Resp.Xml(ToList<ManagedDocArtifactList, ManagedDocArtifact>(InContainer(q, q["id"], "MANAGED_DOC").Cast<ManagedDocArtifact>().Select(Out))));
            Rest("PUT", "containers/{id}/artifacts", q =>
            {
                var c = NeedContainer(q, q["id"]);
                // The audit type is COPY when a sourceContainerId is sent, and FILE otherwise.
                foreach (var a in Listed(q, q.Read<ArtifactList>())) { Link(q, a, c.Id); Audit(q, a.Id, q["sourceContainerId"] != null ? "COPY" : "FILE", "to " + c.Id); }   // sourceContainerId only names where it came from
                return Saved(Resp.Xml(Fill(c), typeof(Container)));
            });
            Rest("POST", "containers/{id}/artifacts/move", q =>
            {
                var c = NeedContainer(q, q["id"]);
                // A move passes sourceContainerId on to Link; filing does not.
                foreach (var a in Listed(q, q.Read<ArtifactList>())) { Link(q, a, c.Id, q["sourceContainerId"]); Audit(q, a.Id, "MOVE", "to " + c.Id); }
                return Saved(Resp.Ok());
            });
            Rest("POST", "containers/{id}/artifacts", q =>
            {
                var c = NeedContainer(q, q["id"]); var l = new ArtifactList();
                // The listed artifacts are collected into a list before the loop adds clones to
                // S.D.Docs.
                foreach (var a0 in Listed(q, q.Read<ArtifactList>()).ToList())
                {
                    var a = a0; var d = a as ManagedDocArtifact;
                    // Only managed documents are deep-cloned, and only when deepCloneManagedDocs
                    // is "true". Anything else is linked as the same artifact, which then sits in
                    // both containers.
                    if (d != null && string.Equals(q["deepCloneManagedDocs"], "true", StringComparison.OrdinalIgnoreCase))
                    {
                        // The clone starts a series of its own at version 1.0 as the working copy.
                        // It is unlocked and in no container until Link below, and its stored
                        // content is copied under the new id.
                        var n = (ManagedDocArtifact)d.Clone(); n.Id = Store.NewId("MD"); n.SeriesId = Store.NewId("SE"); n.VersionLabel = "1.0"; n.IsWorkingCopy = true;
                        n.LockedBy = null; n.lockedDateSpecified = false; n.Containers = new Container[0]; n.CDate = default(DateTime); Stamp(n, true);
                        CopyBlob(d.Id, n.Id); S.D.Docs.Add(n); a = n;
                    }
                    Link(q, a, c.Id); Audit(q, a.Id, "COPY", "to " + c.Id); l.Add(Out(a));
                }
                return Saved(Resp.Xml(l));
            });
            Rest("POST", "containers/{id}/artifacts/delete", q =>
            {
                var c = NeedContainer(q, q["id"]);
                // Removal unlinks the artifact from this container only; the artifact itself
                // stays.
                foreach (var a in Listed(q, q.Read<ArtifactList>())) { Unlink(q, a, c.Id); Audit(q, a.Id, "REMOVE", "from " + c.Id); }
                return Saved(Resp.Xml(Fill(c), typeof(Container)));
            });

            // ---- artifacts ----
            Rest("GET", "artifacts/{id}", q => Resp.Xml(Art<Artifact>(q, q["id"]), typeof(Artifact)));
            // The rights check runs first, on the raw id, and throws Forbidden through a throw
            // expression. The conditional binds more loosely than ??, so its else branch is the
            // whole chain: artifact, else container, else saved search, else Need fails. The
            // object cast gives the chain a common type.
            Rest("GET", "kmcsobjects/{id}", q => Resp.Xml(!Rights(q, q["id"]).Read ? throw Forbidden : (object)S.Artifact(q["id"]) ?? S.Container(q["id"]) ?? Need<LorviniaObject>(S.D.SavedSearches.FirstOrDefault(s => s.Id == q["id"]), "Object"), typeof(LorviniaObject)));
            // Reading an email adds it to the caller's recent items, which is why the reply goes
            // through Saved.
            Rest("GET", "artifacts/emails/{id}", q => { var e = Art<EmailArtifact>(q, q["id"]); Recent(q, e.Id); return Saved(Resp.Xml(e)); });
            // The email is found by its header hash and content hash together, then read through
            // Art like a lookup by id.
            Rest("GET", "artifacts/emails/hashes/{h}/{c}", q => Resp.Xml(Art<EmailArtifact>(q, Need(S.D.Emails.FirstOrDefault(e => e.HeaderHash == q["h"] && e.ContentHash == q["c"]), "Email").Id)));
            Rest("POST", "artifacts/emails/array", q => Resp.Xml(ToList<EmailArtifactList, EmailArtifact>(Listed(q, q.Read<ArtifactList>()).OfType<EmailArtifact>().Select(Out))));
            Rest("PUT", "artifacts/emails", q =>
            {
                var e = q.Read<EmailArtifact>();
                // Duplicates are matched on HeaderHash and ContentHash together, and only when the
                // posted HeaderHash is not empty.
                var dup = S.D.Emails.FirstOrDefault(x => !string.IsNullOrEmpty(e.HeaderHash) && x.HeaderHash == e.HeaderHash && x.ContentHash == e.ContentHash);
                // Container ids are taken from the posted body before e may be swapped for the
                // duplicate, so a repeated upload files the stored email into the posted
                // containers.
                var pending = Store.ContainerIds(e);
                if (dup != null) e = dup;
                else
                {
                    // A new email starts with no containers; the pending ids are linked back
                    // below.
                    e.Id = Store.NewId("EM"); e.ArtifactType = "EMAIL"; Stamp(e, true); e.Containers = new Container[0];
                    // Attachments without an id get one, and each records the email's new id.
                    foreach (var ad in e.AttachedDocs ?? new AttachedDoc[0]) { if (string.IsNullOrEmpty(ad.AttachedDocId)) ad.AttachedDocId = Store.NewId("AD"); ad.EmailArtifactId = e.Id; }
                    // HasAttachment is true only if at least one attachment is not hidden. With no
                    // attachments at all, "== true" turns the null into false.
                    e.HasAttachment = e.AttachedDocs?.Any(ad => !ad.IsHidden) == true;
                    S.D.Emails.Add(e); Audit(q, e.Id, "CREATE", q["source"]);
                }
                foreach (var c in pending) Link(q, e, c);
                Recent(q, e.Id);
                return Saved(Resp.Xml(Out(e)));
            });
            Rest("GET", "attachedDoc/{id}", q => Resp.Xml(AttachedDoc(q, q["id"]).Item2));
            Rest("POST", "attachedDocToManagedDoc/{id}/{target}/copy", q =>
            {
                // The id is an email's, with the attachment's file name, or the attachment's own.
                var em = S.Artifact(q["id"]) as EmailArtifact;
                // When the id names an email, the filename parameter picks its attachment by exact
                // Filename; otherwise the id must be an attachment's own id.
                var ad = em != null ? Need((em.AttachedDocs ?? new AttachedDoc[0]).FirstOrDefault(x => x.Filename == q["filename"]), "Attachment " + q["filename"]) : AttachedDoc(q, q["id"]).Item2;
                // For an email id the read check is made here; for an attachment id it is made
                // inside AttachedDoc.
                if (em != null) Check(S.CanRead(q.User, em.Id));
                var c = NeedContainer(q, q["target"]);
                // A filename parameter renames the new document, while OriginalFilename keeps the
                // attachment's name. Title drops only the last extension: "Plan.v2.docx" gives
                // "Plan.v2".
                var d = new ManagedDocArtifact { Filename = q["filename"] ?? ad.Filename, OriginalFilename = ad.Filename, Title = Path.GetFileNameWithoutExtension(q["filename"] ?? ad.Filename), Name = ad.Name ?? ad.Filename, ContentType = ad.ContentType, Extension = ad.Extension, Size = ad.Size, sizeSpecified = true, ContentHash = q["contentHash"] ?? ad.ContentHash };
                // NewDoc assigns the id and links the container before the attachment's content is
                // copied under that id.
                d = NewDoc(q, d, c.Id); CopyBlob(ad.AttachedDocId, d.Id);
                return Saved(Resp.Xml(d));
            });

            // ---- managed documents ----
            Rest("GET", "artifacts/manageddocs/{id}", q => { var d = Art<ManagedDocArtifact>(q, q["id"]); Recent(q, d.Id); return Saved(Resp.Xml(d)); });
            Rest("POST", "artifacts/manageddocs/array", q => Resp.Xml(ToList<ManagedDocArtifactList, ManagedDocArtifact>(Listed(q, q.Read<ArtifactList>()).OfType<ManagedDocArtifact>().Select(Out))));
            Rest("GET", "artifacts/manageddocs/series/{id}", q => Resp.Xml(ToList<ManagedDocArtifactList, ManagedDocArtifact>(Readable(q, Series(q["id"])))));
            Rest("PUT", "artifacts/manageddocs", q =>
            {
                // Container ids are read before NewDoc empties Containers, and they are linked
                // afterwards.
                var d = q.Read<ManagedDocArtifact>(); var pending = Store.ContainerIds(d);
                d = NewDoc(q, d, null);
                foreach (var c in pending) Link(q, d, c);
                // applyLock locks the new document to its creator, with the local time.
                if (string.Equals(q["applyLock"], "true", StringComparison.OrdinalIgnoreCase)) { d.LockedBy = q.User.User; d.LockedDate = DateTime.Now; d.lockedDateSpecified = true; }
                return Saved(Resp.Xml(Out(d)));
            });
            // One handler serves two routes. It replaces the stored document with the posted one
            // and keeps creation, series, version and creator fields from the old copy.
            Func<Req, Resp> update = q =>
            {
                var d = q.Read<ManagedDocArtifact>(); var old = Art<ManagedDocArtifact>(q, d.Id, true);
                // A lock held by another user blocks the save unless saveWithForceUnlock is
                // "true", the server allows force unlock and the caller is an admin; in that case
                // the posted lock fields are kept as sent. In all other cases the stored lock
                // fields are carried over, so such an update cannot change the lock.
                if (old.LockedBy != null && old.LockedBy.Id != q.User.User.Id)
                {
                    if (!string.Equals(q["saveWithForceUnlock"], "true", StringComparison.OrdinalIgnoreCase)) throw new HttpError(400, "Lock on document already exists", 4004);
                    if (!S.D.ForceUnlockAllowed || !q.User.IsAdmin) throw new HttpError(400, "Force unlock of managed document not allowed", 4003);
                }
                else { d.LockedBy = old.LockedBy; d.LockedDate = old.LockedDate; d.lockedDateSpecified = old.lockedDateSpecified; }
                // The date check allows one second of slack: with a stored UDate of 10:00:05, a
                // posted 10:00:04.5 passes and 10:00:03 fails with 4005. It runs only when
                // optionalDateCheck is asked for and the posted UDate is marked as specified.
                if (string.Equals(q["optionalDateCheck"], "true", StringComparison.OrdinalIgnoreCase) && d.uDateSpecified && d.UDate < old.UDate.AddSeconds(-1))
                    throw new HttpError(400, "The document was changed by someone else", 4005);
                // A document posted with no containers keeps its old ones.
                var ids = Store.ContainerIds(d); if (ids.Count == 0) ids = Store.ContainerIds(old);
                d.CDate = old.CDate; d.cDateSpecified = true; d.SeriesId = old.SeriesId; d.VersionLabel = old.VersionLabel; d.CreatedBy = old.CreatedBy;
                d.ArtifactType = "MANAGED_DOC"; d.LastModifiedBy = q.User.User; Stamp(d, false);
                // The new object takes the old one's place in S.D.Docs, and SetContainerIds then
                // records its containers.
                S.D.Docs[S.D.Docs.IndexOf(old)] = d; S.SetContainerIds(d, ids);
                Audit(q, d.Id, "UPDATE", q["requestSource"]);
                return Saved(Resp.Xml(Out(d)));
            };
            Rest("POST", "artifacts/manageddocs/update", update);
            Rest("POST", "artifacts/manageddocs/update/withsource", update);
            Rest("PUT", "artifacts/manageddocs/{id}/lock", q => Saved(Resp.Xml(Lock(q, q["id"], string.Equals(q["aquireLockWithForce"], "true", StringComparison.OrdinalIgnoreCase)))));
            Rest("DELETE", "artifacts/manageddocs/{id}/lock", q => Saved(Resp.Xml(Unlock(q, q["id"], string.Equals(q["releaseLockWithForce"], "true", StringComparison.OrdinalIgnoreCase)))));
            Rest("POST", "artifacts/manageddocs/{id}/lock/releaserequest", q =>
            {
                var d = Art<ManagedDocArtifact>(q, q["id"]);
                // A release request needs a current lock. It names the requester and the lock
                // owner and leaves the lock in place.
                if (d.LockedBy == null) throw new HttpError(400, "The document is not locked", 4006);
                var r = new ManagedDocLockReleaseRequest { RequestId = Store.NewId("LR"), ManagedDocId = d.Id, RequestorId = q.User.User.Id, LockOwnerId = d.LockedBy.Id, RequestDate = DateTime.Now, requestDateSpecified = true };
                S.D.LockRequests.Add(r); Audit(q, d.Id, "LOCK_RELEASE_REQUEST");
                return Saved(Resp.Xml(r));
            });
            Rest("POST", "managedDocToAnotherVersion/{id}/copy", q =>
            {
                var d = Art<ManagedDocArtifact>(q, q["id"]);
                // Without a versionLabel, the label comes from NextLabel for the series, with a
                // depth of "2".
                return Saved(Resp.Xml(NewVersion(q, d, string.IsNullOrEmpty(q["versionLabel"]) ? NextLabel(d.SeriesId, "2") : q["versionLabel"])));
            });
            Rest("GET", "managedDocNextVersionLabel/{id}", q => Resp.Text(NextLabel(q["id"], q["versionDepth"])));
            // Returns the readable member of the series whose label equals what NextLabel gives
            // for this series and depth.
            Rest("GET", "managedDocNextVersion/{id}", q => Resp.Xml(Need(Readable(q, Series(q["id"])).FirstOrDefault(x => x.VersionLabel == NextLabel(q["id"], q["versionDepth"])), "Version")));
            Rest("GET", "managedDocVersionFromSeries/{id}", q => Resp.Xml(Need(Readable(q, Series(q["id"])).FirstOrDefault(x => x.VersionLabel == q["versionLabel"]), "Version")));
            Rest("GET", "managedDocPrecedingVersion/{id}", q =>
            {
                var d = Art<ManagedDocArtifact>(q, q["id"]);
                // The result is the last member, in the order Series yields, whose Version value
                // is lower than the current document's.
                return Resp.Xml(Need(Readable(q, Series(d.SeriesId)).LastOrDefault(x => Version(x.VersionLabel) < Version(d.VersionLabel)), "Version"));
            });
            // The series is copied to a list first, so each Delete does not change the sequence
            // being walked.
            Rest("DELETE", "managedDocSeries/{id}", q => { foreach (var d in Series(q["id"]).ToList()) Delete(q, d.Id); return Saved(Resp.Ok()); });
            Rest("POST", "workingCopyWithAttachedDoc/{id}/supersede", q =>
            {
                // A missing attachment id becomes an empty string, so AttachedDoc reports it as
                // not found.
                var ad = AttachedDoc(q, q.Read<AttachedDoc>().AttachedDocId ?? "").Item2; var d = Art<ManagedDocArtifact>(q, q["id"], true);
                // The lock rules match the update's, except that a permitted force clears the lock
                // here.
                if (d.LockedBy != null && d.LockedBy.Id != q.User.User.Id)
                {
                    if (!string.Equals(q["saveWithForceUnlock"], "true", StringComparison.OrdinalIgnoreCase)) throw new HttpError(400, "Lock on document already exists", 4004);
                    if (!S.D.ForceUnlockAllowed || !q.User.IsAdmin) throw new HttpError(400, "Force unlock of managed document not allowed", 4003);
                    d.LockedBy = null; d.lockedDateSpecified = false;
                }
                // The document's content is replaced by the attachment's, and size and hash follow
                // it. The id and version label stay the same.
                CopyBlob(ad.AttachedDocId, d.Id);
                d.Size = ad.Size; d.sizeSpecified = true; d.ContentHash = ad.ContentHash; d.LastModifiedBy = q.User.User; Stamp(d, false);
                Audit(q, d.Id, "SUPERSEDE", ad.Filename);
                return Saved(Resp.Xml(d));
            });
            Rest("GET", "documentTypes", q => Resp.Xml(ToList<DocumentTypeList, DocumentType>(S.D.DocumentTypes)));
            Rest("GET", "contextTypes", q => Resp.Xml(ToList<ContextTypeList, ContextType>(S.D.ContextTypes)));
            // Categories of one kind of object (ARTIFACT-EMAIL, ARTIFACT-MANAGEDDOC); a category naming no kind applies to all.
            Rest("GET", "categories", q => Resp.Xml(ToList<CategoryList, Category>(S.D.Categories.Where(c => string.IsNullOrEmpty(q["compositeObjectType"]) || c.CompositeObjectTypes == null || c.CompositeObjectTypes.Any(t => t.Name == q["compositeObjectType"])))));
            Rest("GET", "languages", q => Resp.Xml(ToList<LanguageList, Language>(S.D.Languages)));

            // ---- search ----
            Rest("POST", "artifacts/generalSearch", q => Resp.Xml(ToList<ArtifactList, Artifact>(Search(q, q["artifactType"], q.Text).Select(a => new Artifact { Id = a.Id, ArtifactType = a.ArtifactType }))));
            Rest("POST", "artifacts/generalSearch/partitioned", q =>
            {
                DateTime from, to;
                // A missing or unparsable date widens the range to DateTime.MinValue or
                // DateTime.MaxValue.
                if (!Date(q["fromDate"], out from)) from = DateTime.MinValue;
                if (!Date(q["toDate"], out to)) to = DateTime.MaxValue;
                // Emails are dated by ReceivedDate and other artifacts by CDate; both bounds are
                // inclusive.
                var hits = Search(q, q["artifactType"], q.Text).Where(a => { var d = (a as EmailArtifact)?.ReceivedDate ?? a.CDate; return d >= from && d <= to; });
                var r = Resp.Xml(ToList<ArtifactList, Artifact>(hits.Select(a => new Artifact { Id = a.Id, ArtifactType = a.ArtifactType })));
                // The bounds used are echoed in headers. With no dates sent they read
                // "0001-01-01T00:00:00" and "9999-12-31T23:59:59".
                r.Headers["fromDate"] = from.ToString("yyyy-MM-ddTHH:mm:ss"); r.Headers["toDate"] = to.ToString("yyyy-MM-ddTHH:mm:ss");
                return r;
            });

            // ---- saved searches ----
            Rest("PUT", "savedsearches", q =>
            {
                // The server assigns the id and the owner, whatever the body says.
                var s = q.Read<SavedSearch>(); s.Id = Store.NewId("SS"); s.Owner = q.User.User; Stamp(s, true);
                S.D.SavedSearches.Add(s); return Saved(Resp.Xml(s));
            });
            // Lists only the caller's own saved searches.
            Rest("GET", "savedsearches", q => Resp.Xml(ToList<SavedSearchList, SavedSearch>(S.D.SavedSearches.Where(s => s.Owner?.Id == q.User.User.Id))));
            // A saved search can be read with read rights on its id or by its owner.
            Rest("GET", "savedsearches/{id}", q => { var s = Need(S.D.SavedSearches.FirstOrDefault(x => x.Id == q["id"]), "Saved search"); Check(Rights(q, s.Id).Read || s.Owner?.Id == q.User.User.Id); return Resp.Xml(s); });
            Rest("POST", "savedsearches/update", q =>
            {
                var s = q.Read<SavedSearch>(); var old = Need(S.D.SavedSearches.FirstOrDefault(x => x.Id == s.Id), "Saved search");
                Check(old.Owner?.Id == q.User.User.Id || q.User.IsAdmin);
                // Name is always taken from the post, even when null; the other fields keep their
                // old values when the post leaves them null.
                old.Name = s.Name; old.Definition = s.Definition ?? old.Definition; old.Type = s.Type ?? old.Type; old.HomeContainer = s.HomeContainer ?? old.HomeContainer; Stamp(old, false);
                return Saved(Resp.Ok());
            });
            Rest("DELETE", "savedsearches/{id}", q => { Delete(q, q["id"]); return Saved(Resp.Ok()); });

            // ---- comments, deletion, audit ----
            Rest("PUT", "comments", q =>
            {
                foreach (var c in q.Read<CommentList>())
                {
                    // The object must be an artifact or a container, and read rights are enough to
                    // comment on it.
                    Need(S.Artifact(c.LorviniaObjectId) ?? (object)S.Container(c.LorviniaObjectId), "Object " + c.LorviniaObjectId);
                    Check(Rights(q, c.LorviniaObjectId).Read);
                    // Author and LastUpdatedBy are both set to the caller, whatever the body
                    // sends.
                    c.Id = Store.NewId("CM"); c.Author = c.LastUpdatedBy = q.User.User; Stamp(c, true);
                    S.D.Comments.Add(c); Audit(q, c.LorviniaObjectId, "COMMENT", c.Body);
                }
                return Saved(Resp.Ok());
            });
            Rest("POST", "comments/update", q =>
            {
                foreach (var c in q.Read<CommentList>())
                {
                    var old = Need(S.D.Comments.FirstOrDefault(x => x.Id == c.Id), "Comment");
                    // Only the author or an admin may edit a comment, and only its Body changes.
                    Check(old.Author?.Id == q.User.User.Id || q.User.IsAdmin);
                    old.Body = c.Body; old.LastUpdatedBy = q.User.User; Stamp(old, false);
                }
                return Saved(Resp.Ok());
            });
            // Comments are returned oldest first.
            Rest("GET", "kmcsobjects/{id}/comments", q => { Check(Rights(q, q["id"]).Read); return Resp.Xml(ToList<CommentList, Comment>(S.D.Comments.Where(c => c.LorviniaObjectId == q["id"]).OrderBy(c => c.CDate))); });
            Rest("POST", "kmcsobjects/delete", q => { foreach (var o in q.Read<LorviniaObjectList>()) Delete(q, o.Id); return Saved(Resp.Ok()); });
            Rest("GET", "kmcsobjects/{id}/audithistory", q =>
            {
                Check(Rights(q, q["id"]).Read);
                DateTime f, t;
                // Each filter applies only when given: a date that does not parse switches its
                // bound off, and so does an empty auditUserId or auditType. Results come newest
                // first.
                var l = S.D.Audit.Where(m => m.LorviniaObjectId == q["id"]
                    && (!Date(q["fromDate"], out f) || m.AuditDate >= f) && (!Date(q["toDate"], out t) || m.AuditDate <= t)
                    && (string.IsNullOrEmpty(q["auditUserId"]) || m.User?.Id == q["auditUserId"]) && (string.IsNullOrEmpty(q["auditType"]) || m.AuditType == q["auditType"]));
                return Resp.Xml(ToList<AuditMessageList, AuditMessage>(l.OrderByDescending(m => m.AuditDate)));
            });
            Rest("POST", "audit/artifacts/copyas", q => AuditAll(q, "COPY_AS"));
            // The type defaults to SAVE_AS_PRINT; a sent type is upper-cased.
            Rest("POST", "audit/artifacts/saveasprint", q => AuditAll(q, string.IsNullOrEmpty(q["type"]) ? "SAVE_AS_PRINT" : q["type"].ToUpperInvariant()));
            Rest("POST", "audit/emails/replyforward", q => AuditOne<EmailArtifact>(q, q["parentArtifactId"], (q["action"] ?? "REPLY").ToUpperInvariant()));
            Rest("POST", "audit/emails/sendas", q =>
            {
                // The mail is new; the artifacts it sends are named in its attached docs' ids.
                var ids = (q.Read<EmailArtifact>().AttachedDocs ?? new AttachedDoc[0]).Select(x => x.AttachedDocId).Where(id => S.Artifact(id ?? "") != null).ToList();
                // If no attached document id names a stored artifact, the request fails; otherwise
                // each named artifact gets a SEND_AS entry.
                if (ids.Count == 0) throw NotFound("Artifact");
                foreach (var id in ids) Audit(q, id, "SEND_AS", q["action"] + " " + q["sourceContainer"]);
                return Saved(Resp.Ok());
            });
            // No parent is passed, so a managed document whose id is not stored names no object,
            // and the request fails.
            Rest("POST", "audit/manageddocs/copy", q => AuditOne<ManagedDocArtifact>(q, null, "COPY_DETAILS"));
            Rest("POST", "audit/manageddocs/print", q => AuditOne<ManagedDocArtifact>(q, null, "PRINT_DETAILS"));
            // When the posted email itself is not stored, the audit goes to the documentId
            // parameter.
            Rest("POST", "audit/manageddocs/email", q => AuditOne<EmailArtifact>(q, q["documentId"], "EMAIL_DETAILS"));
            Rest("POST", "audit/containers/{id}/export", q => { NeedContainer(q, q["id"]); Audit(q, q["id"], "EXPORT", q["exportType"] + " " + q["outputFormat"]); return Saved(Resp.Ok()); });

            // ---- other lookups ----
            // The Salesforce opportunity linked to a folder or, failing that, to its workspace (the data's Opportunities; few containers have one).
            Rest("GET", "salesforce/contextfolders/{id}/opportunityid", q =>
            {
                var c = NeedContainer(q, q["id"]);
                // The folder's own opportunity wins over its workspace's; when neither has one,
                // Need fails.
                return Resp.Text(Need(S.D.Opportunities.FirstOrDefault(o => o.ContainerId == c.Id) ?? S.D.Opportunities.FirstOrDefault(o => o.ContainerId == S.ContextOf(c.Id).Id), "Opportunity").Id);
            });
            Rest("POST", "dms/containermappings/bydmsid", q =>
            {
                var m = q.Read<DMSMappingDTO>();
                // The DMS id is matched against ExternalTag or container id, and workspaces are
                // searched before folders.
                var c = Need(S.D.Contexts.Cast<Container>().Concat(S.D.Folders).FirstOrDefault(x => x.ExternalTag == m.dmsContainerId || x.Id == m.dmsContainerId), "DMS mapping");
                Check(Rights(q, c.Id).Read);
                // The folder path is recomputed and also written back onto the container;
                // kmFolderPathWithCode gets the same path.
                m.kmContainerId = c.Id; m.kmFolderPath = c.FolderPath = S.FolderPath(c); m.kmFolderPathWithCode = m.kmFolderPath;
                return Resp.Xml(m);
            });

            // ---- permissions ----
            Perm("GET", "kmcsobjects/{id}/mypermissions", q => Resp.Xml(Rights(q, q["id"])));
            Perm("GET", "kmcsobjects/{id}", q =>
            {
                Check(Rights(q, q["id"]).Read);
                // Listing who holds rights needs read rights on the object.
                return Resp.Xml(ToList<PermissionList, Permission>(Everyone(q["id"])));
            });

            // Setting and removing rights both go through Grant, which first drops whatever the
            // principal already had.
            Perm("PUT", "set", q => { Grant(q, q.Read<Permission>(), true); return Saved(Resp.Ok()); });
            Perm("POST", "remove", q => { Grant(q, q.Read<Permission>(), false); return Saved(Resp.Ok()); });
            Perm("PUT", "kmcsobjects/{id}/overwrite", q =>
            {
                // Only a workspace can be overwritten, and it needs Delete rights on its ACL.
                var acl = Need(S.AclOf(NeedContext(q, q["id"]).Id), "Permissions");
                Check(Rights(q, acl.Id).Delete);
                // The list is the whole of who may read: a user left out loses a public workspace too.
                acl.Members = acl.Readers = ""; acl.Rows.Clear(); acl.Public = false;
                // Each posted entry is bound to this workspace's ACL id before it goes through
                // Grant.
                foreach (var p in q.Read<PermissionList>()) { p.Id = acl.Id; Grant(q, p, true); }
                // The reply lists the rights as they stand after the overwrite.
                return Saved(Resp.Xml(ToList<PermissionList, Permission>(Everyone(acl.Id))));
            });

            // ---- binary content ----
            Func<Req, Resp> download = q =>
            {
                // A download needs the artifact to be readable through Art and to have stored
                // content. Downloading counts as a recent item and is audited.
                var a = Art<Artifact>(q, q["id"]);
                var b = Need(S.D.Contents.FirstOrDefault(x => x.Id == a.Id), "Content of " + a.Id);
                Recent(q, a.Id); Audit(q, a.Id, "DOWNLOAD", q["requestSource"]);
                var r = Resp.Bytes(b.Data, b.ContentType);
                // For an email, the format is "msg" when the stored file name ends in .msg (any
                // case) or the email's Format is "msg", and "eml" otherwise. For other artifacts
                // the header carries the whole stored file name.
                r.Headers["Artifact-File-Format"] = a is EmailArtifact ? ((b.FileName ?? "").EndsWith(".msg", StringComparison.OrdinalIgnoreCase) || ((EmailArtifact)a).Format == "msg" ? "msg" : "eml") : (b.FileName ?? "");
                // The download name falls back to the artifact id.
                r.Headers["Content-Disposition"] = "attachment; filename=\"" + (b.FileName ?? a.Id) + "\"";
                return Saved(r);
            };
            // Three paths share this handler; the withsource and withfilename variants add nothing
            // here.
            On("GET", "LORVINIARest/stream/artifacts/{id}", download);
            On("GET", "LORVINIARest/stream/artifacts/{id}/withsource", download);
            On("GET", "LORVINIARest/stream/artifacts/{id}/withfilename", download);
            Func<Req, Resp> upload = q =>
            {
                var a = Need(S.Artifact(q["id"]), "Artifact");
                // Uploading needs UpdateArtifacts rights, and a managed document locked by someone
                // else is refused with no force option.
                Check(Rights(q, a.Id).UpdateArtifacts);
                // Multipart returns the bytes of the first part, or the raw body when there is no
                // boundary.
                var data = Multipart(q);
                var d = a as ManagedDocArtifact;
                if (d != null && d.LockedBy != null && d.LockedBy.Id != q.User.User.Id) throw new HttpError(400, "Lock on document already exists", 4004);
                // The file name is chosen in this order: fileNamePart, then the document's
                // Filename or Name, then the id plus ".msg" for msg-format emails or ".eml" for
                // anything else.
                var name = q["fileNamePart"] ?? d?.Filename ?? d?.Name ?? a.Id + ((a as EmailArtifact)?.Format == "msg" ? ".msg" : ".eml");
                // Content is replaced, not versioned: any earlier blob for this id is removed
                // first.
                S.D.Contents.RemoveAll(x => x.Id == a.Id);
                // The content type is chosen in this order: the parameter, then the document's own
                // type, then a guess from the file name's extension.
                S.D.Contents.Add(new Blob { Id = a.Id, Data = data, FileName = name, ContentType = q["contentType"] ?? d?.ContentType ?? System.Web.MimeMapping.GetMimeMapping(name) });
                if (!string.IsNullOrEmpty(q["contentHash"])) a.ContentHash = q["contentHash"];
                // A managed document takes the new size, and takes the file name too if it had
                // none.
                if (d != null) { d.Size = data.Length; d.sizeSpecified = true; if (d.Filename == null) d.Filename = name; }
                // For an email, the contents of its attachments are also extracted from the
                // upload.
                if (a is EmailArtifact) { ((EmailArtifact)a).Size = data.Length; AttachmentContents((EmailArtifact)a, data); }
                Stamp(a, false); Audit(q, a.Id, "CONTENT", name);
                return Saved(Resp.Ok());
            };
            On("PUT", "LORVINIARest/stream/artifacts/{id}", upload);
            Rest("PUT", "artifactBinaryContent/{id}", upload);
            On("GET", "LORVINIARest/stream/artifacts/emails/attacheddocs/{id}", q =>
            {
                var ad = AttachedDoc(q, q["id"]).Item2;
                var b = Need(S.D.Contents.FirstOrDefault(x => x.Id == ad.AttachedDocId), "Content of " + ad.AttachedDocId);
                // The attachment is streamed with its own content type, and the format header
                // carries its Extension.
                var r = Resp.Bytes(b.Data, ad.ContentType); r.Headers["Artifact-File-Format"] = ad.Extension ?? ""; return r;
            });
            On("PUT", "LORVINIARest/web/velvizolite/contextinvites", q =>
            {
                // A missing container id becomes an empty string and fails in NeedContext.
                var i = q.Read<ContextInvite>(); var c = NeedContext(q, i.ContainerId ?? "");
                // An invite needs an admin, the workspace owner, or the
                // WorkspaceInvitationCreators role.
                Check(q.User.IsAdmin || S.AclOf(c.Id)?.Owner == q.User.User.Id || q.User.HasRole("WorkspaceInvitationCreators"));
                // The invitee is looked up by a logon equal to the email address. When none
                // matches, ToUserId and ToUser stay null and the invite is still stored.
                var to = S.UserByLogon(i.ToEmailAddress ?? "");
                i.Id = Store.NewId("IN"); i.ContainerId = c.Id; i.Context = c; i.FromUserId = q.User.User.Id; i.FromUser = q.User.User;
                i.ToUserId = to?.User.Id; i.ToUser = to?.User; i.CDate = i.UDate = DateTime.Now; i.CDateSpecified = i.UDateSpecified = true;
                S.D.Invites.Add(i); Audit(q, c.Id, "INVITE", i.ToEmailAddress);
                return Saved(Resp.Xml(i));
            });
            On("GET", "LORVINIARest/stream/artifacts/emails/attacheddocs/{id}/preview/dynamic", q =>
            {
                var t = AttachedDoc(q, q["id"]); var ad = t.Item2;
                var b = S.D.Contents.FirstOrDefault(x => x.Id == ad.AttachedDocId);
                var ct = ad.ContentType ?? "";
                // Images, text and PDFs with stored content are returned as they are. Anything
                // else, or a missing blob, gets a small HTML page instead.
                if (b != null && (ct.StartsWith("image/") || ct.StartsWith("text/") || ct == "application/pdf")) return Resp.Bytes(b.Data, ct);
                // All text taken from the data is HTML-encoded before it goes into the page; the
                // size is a number and is written as it is.
                Func<string, string> h = System.Web.HttpUtility.HtmlEncode;
                return new Resp { ContentType = "text/html", Body = Encoding.UTF8.GetBytes(string.Format("<html><body><h3>{0}</h3><p>{1}, {2} bytes</p><p>Attached to: {3}</p></body></html>",
                    h(ad.Name ?? ad.Filename), h(ad.ContentType), ad.Size, h(t.Item1.Subject))) };
            });
            On("GET", "LORVINIARest/urlstream/kmr/artifacts/{id}/filename/{f}", q =>
            {
                // Browser links authenticate by themselves, through a session token or HTTP Basic.
                BrowserAuth(q);
                // The link names an artifact, or an email's attached document (links to attachments).
                var id = S.Artifact(q["id"]) != null ? Art<Artifact>(q, q["id"]).Id : AttachedDoc(q, q["id"]).Item2.AttachedDocId;
                // The content is looked up under the artifact's id or the attached document's id.
                var b = Need(S.D.Contents.FirstOrDefault(x => x.Id == id), "Content");
                // The download name comes from the path's {f} segment, not from the stored file.
                var r = Resp.Bytes(b.Data, b.ContentType); r.Headers["Content-Disposition"] = "attachment; filename=\"" + q["f"] + "\"";
                // The audit entry goes to the id in the link, which may be an attachment's.
                Audit(q, q["id"], "DOWNLOAD", "link");
                return Saved(r);
            }, true);
            // Routes are sorted by the number of '(' in their regex text, fewest first. List.Sort
            // is not stable, so routes with equal counts need not keep the order they were
            // registered in.
            _routes.Sort((a, b) => a.Rx.ToString().Count(ch => ch == '(').CompareTo(b.Rx.ToString().Count(ch => ch == '(')));
        }

        // A link opened in a browser: the session token header, or HTTP Basic with the user's password.
        void BrowserAuth(Req q)
        {
            // A session token header takes precedence and is checked by Authenticate.
            if (q.Header("LORVINIASessionToken") != null) { Authenticate(q); return; }
            var h = q.Header("Authorization") ?? "";
            if (h.StartsWith("Basic "))
            {
                var up = Encoding.UTF8.GetString(Convert.FromBase64String(h.Substring(6))); var i = up.IndexOf(':');
                var u = i < 0 ? null : S.UserByLogon(up.Substring(0, i));
                if (u != null && u.Password == up.Substring(i + 1)) { q.User = u; return; }
            }
            // Every other case adds a Basic challenge to the response before the 401, so a browser
            // prompts for a logon.
            q.Ctx.Response.AddHeader("WWW-Authenticate", "Basic realm=\"Lorvinia\"");
            throw new HttpError(401, "Log on to open this link");
        }

        // Grants or withdraws one user's or group's rights on a workspace: a row keeps the rights as sent.
        // The owner's rights come from Owner, so the owner's own row adds nothing and leaves a private workspace private.
        void Grant(Req q, Permission p, bool add)
        {
            // The permission's Id may be any object that ContextOf maps to a workspace, and the
            // change lands on that workspace's ACL.
            var acl = Need(S.AclOf(Need(S.ContextOf(p.Id ?? ""), "Context").Id), "Permissions");
            // Changing rights needs Delete rights on the workspace.
            Check(Rights(q, acl.Id).Delete);
            // The principal must be an existing user or a group derived from a role.
            Need((object)S.UserById(p.PermittedTo ?? "") ?? Groups().FirstOrDefault(g => g.Id == p.PermittedTo), "User or group");
            // drop removes the principal from a space-separated list and squeezes out empty
            // entries: "u1  u2 u3" without u2 becomes "u1 u3".
            Func<string, string> drop = l => string.Join(" ", (l ?? "").Split(' ').Where(x => x.Length > 0 && x != p.PermittedTo));
            // The principal's old entries are removed from Members, Readers and Rows alike, so a
            // grant replaces what was there instead of adding to it.
            acl.Members = drop(acl.Members); acl.Readers = drop(acl.Readers); acl.Rows.RemoveAll(r => r.PermittedTo == p.PermittedTo);
            // A row is added only for a grant to someone other than the owner that carries at
            // least one right, so a grant with no rights works as a removal.
            if (add && p.PermittedTo != acl.Owner && Store.Any(p)) { p.Id = acl.Id; acl.Rows.Add(p); }
            Audit(q, acl.Id, "PERMISSIONS", p.PermittedTo);
        }

        /// <summary>
        /// A missing searchTerm becomes an empty string, which IndexOf finds at position 0, so
        /// every non-null text matches.
        /// </summary>
        static bool Matches(Req q, string text) { return text != null && text.IndexOf(q["searchTerm"] ?? "", StringComparison.OrdinalIgnoreCase) >= 0; }
        static Group RoleGroup(string role) { return new Group { Id = UserRec.GroupId(role), Name = role, Description = "Role " + role }; }
        /// <summary>
        /// Returns one group per distinct role name across all users.
        /// </summary>
        IEnumerable<Group> Groups() { return S.D.Users.SelectMany(u => u.RoleNames).Distinct().Select(RoleGroup); }

        // Who holds rights on an object: each user by its own rights (so a save keeps rights given through a group on the group), and each group its workspace lists.
        IEnumerable<Permission> Everyone(string id)
        {
            // Users' rights are worked out on the object itself. Groups are the names on the
            // workspace ACL that are not user ids; when no ACL is found, only users are listed.
            var acl = S.AclOf(S.ContextOf(id)?.Id ?? "");
            var groups = acl == null ? new string[0] : acl.Named.Where(x => S.UserById(x) == null);
            // Users with no rights at all are left out by Store.Any.
            return S.D.Users.Select(u => S.Rights(u, id, true)).Where(Store.Any).Concat(groups.Select(g => S.Rights(g, acl)));
        }

        /// <summary>
        /// The first argument is a stored email and the second the posted one; any one of three
        /// tests is enough.
        /// </summary>
        static bool Similar(EmailArtifact a, EmailArtifact b)
        {
            // norm removes any run of leading reply or forward prefixes (re, fw, fwd or aw
            // followed by a colon) and lowers the case: "RE: Fwd: Budget " becomes "budget".
            Func<string, string> norm = s => System.Text.RegularExpressions.Regex.Replace(s ?? "", @"^((re|fw|fwd|aw)\s*:\s*)+", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Trim().ToLowerInvariant();
            // An empty conversation id, subject or posted sender never counts as a match.
            return (!string.IsNullOrEmpty(a.ConversationId) && a.ConversationId == b.ConversationId)
                || (norm(a.Subject).Length > 0 && norm(a.Subject) == norm(b.Subject))
                || (!string.IsNullOrEmpty(b.From) && string.Equals(a.From, b.From, StringComparison.OrdinalIgnoreCase));
        }

        ContextFolder NewFolder(Req q, ContextFolder f)
        {
            // The parent comes from the posted Pid and needs Create rights.
            var parent = NeedContainer(q, f.Pid);
            Check(Rights(q, parent.Id).Create);
            // The folder joins its parent's workspace, and the server-side fields overwrite
            // whatever was posted.
            f.Id = Store.NewId("CF"); f.ContainerType = "CONTEXT_FOLDER"; f.ContextContainerId = S.ContextOf(parent.Id).Id; Stamp(f, true);
            if (string.IsNullOrEmpty(f.ExternalTag)) f.ExternalTag = NextTag(q);
            // The folder is added to S.D.Folders before its FolderPath is computed.
            S.D.Folders.Add(f); f.FolderPath = S.FolderPath(f);
            Audit(q, f.Id, "CREATE");
            return f;
        }

        ManagedDocArtifact NewDoc(Req q, ManagedDocArtifact d, string containerId)
        {
            // The posted id and containers are discarded; containers come only from Link.
            d.Id = Store.NewId("MD"); d.ArtifactType = "MANAGED_DOC"; Stamp(d, true); d.Containers = new Container[0];
            // A missing or unknown SeriesId starts a new series, keeping a sent label or using
            // "1.0". A known series gets the next label, and every earlier member stops being the
            // working copy.
            if (string.IsNullOrEmpty(d.SeriesId) || !S.D.Docs.Any(x => x.SeriesId == d.SeriesId)) { d.SeriesId = Store.NewId("SE"); d.VersionLabel = d.VersionLabel ?? "1.0"; }
            else { d.VersionLabel = NextLabel(d.SeriesId, "2"); foreach (var x in Series(d.SeriesId)) x.IsWorkingCopy = false; }
            // The new document is always the working copy, and the caller is both its creator and
            // its last modifier.
            d.IsWorkingCopy = true; d.CreatedBy = d.LastModifiedBy = q.User.User;
            // The default DocumentId is numbered from the count: with 41 documents, the next one
            // is "DOC-00042".
            if (string.IsNullOrEmpty(d.DocumentId)) d.DocumentId = "DOC-" + (S.D.Docs.Count + 1).ToString("00000");
            // Extension is taken from Filename without its dot and with its case kept: "a.b.PDF"
            // gives "PDF".
            if (string.IsNullOrEmpty(d.Extension) && d.Filename != null) d.Extension = Path.GetExtension(d.Filename).TrimStart('.');
            S.D.Docs.Add(d);
            // Linking happens only after the document is in S.D.Docs.
            if (containerId != null) Link(q, d, containerId);
            Audit(q, d.Id, "CREATE"); Recent(q, d.Id);
            return d;
        }

        // A real server keeps the content of each attachment of an uploaded email, with the type and
        // length of its MIME part. An .eml's attachments and attached emails (with or without a
        // Content-Disposition), those inside attached emails too, are matched to the email's attached
        // documents by file name (an attached email without one by its subject), as the add-in writes
        // names: without ?:/*"<>|.
        void AttachmentContents(EmailArtifact e, byte[] data)
        {
            // An email with no attached documents needs no parsing.
            if (e.AttachedDocs == null || e.AttachedDocs.Length == 0) return;
            MimeKit.MimeMessage m;
            // Data that MimeKit cannot parse throws FormatException; it leaves the attachment
            // contents unset without failing the upload.
            try { m = MimeKit.MimeMessage.Load(new MemoryStream(data)); } catch (FormatException) { return; }
            // name removes ? : / * " < > | before names are compared; the backslash is not in that
            // set.
            Func<string, string> name = s => System.Text.RegularExpressions.Regex.Replace(s ?? "", @"[?:\/*""<>|]", "");
            // A part is named by its Content-Disposition file name, else its Content-Type name,
            // else an attached email's subject. Every attached document with a matching name and
            // an id takes that part's content, so two with the same name get the same bytes.
            foreach (var part in Attachments(m))
                foreach (var ad in e.AttachedDocs.Where(x => name(x.Filename) == name(part.ContentDisposition?.FileName ?? part.ContentType.Name ?? (part as MimeKit.MessagePart)?.Message.Subject) && x.AttachedDocId != null))
                {
                    var bytes = new MemoryStream();
                    // An attached email is written out whole; other parts are decoded from their
                    // transfer encoding.
                    if (part is MimeKit.MessagePart mp) mp.Message.WriteTo(bytes); else ((MimeKit.MimePart)part).Content.DecodeTo(bytes);
                    // Content type and size are reset from the MIME part.
                    ad.ContentType = part.ContentType.MimeType; ad.Size = bytes.Length;
                    // Any existing content under the attached document's id is replaced.
                    S.D.Contents.RemoveAll(x => x.Id == ad.AttachedDocId);
                    S.D.Contents.Add(new Blob { Id = ad.AttachedDocId, Data = bytes.ToArray(), FileName = ad.Filename, ContentType = ad.ContentType });
                }
        }
        static IEnumerable<MimeKit.MimeEntity> Attachments(MimeKit.MimeMessage m)
        {
            // The walk is depth first: each attachment or attached email is followed at once by
            // the attachments inside it, at any depth.
            return m.BodyParts.Where(p => p.IsAttachment || p is MimeKit.MessagePart).SelectMany(a => new[] { a }.Concat(a is MimeKit.MessagePart mp ? Attachments(mp.Message) : new MimeKit.MimeEntity[0]));
        }

        Tuple<EmailArtifact, AttachedDoc> AttachedDoc(Req q, string id)
        {
            // The first attachment with this id across all emails is used, and reading it needs
            // read rights on its email.
            foreach (var e in S.D.Emails)
                foreach (var ad in e.AttachedDocs ?? new AttachedDoc[0])
                    if (ad.AttachedDocId == id) { Check(S.CanRead(q.User, e.Id)); return Tuple.Create(e, ad); }
            throw NotFound("Attached document " + id);
        }

        Resp AuditAll(Req q, string type)
        {
            // Every listed artifact gets an entry with the same type and source container.
            foreach (var a in Listed(q, q.Read<ArtifactList>())) Audit(q, a.Id, type, q["sourceContainer"]);
            return Saved(Resp.Ok());
        }
        Resp AuditOne<T>(Req q, string other, string type) where T : Artifact
        {
            var a = q.Read<T>();
            // A mail being sent has no id yet: it is audited on the parent it names (an artifact, or the
            // container a reply was started from) or, for a Send As, on each artifact it carries.
            var sent = (a as EmailArtifact)?.AttachedDocs;
            // Picks the targets: the posted artifact if it is stored; otherwise, when no parent is
            // given and the email has attachments, each attachment's id; otherwise the parent
            // alone.
            var ids = S.Artifact(a.Id) != null ? new[] { a.Id } : other == null && sent != null ? sent.Select(d => d.AttachedDocId).ToArray() : new[] { other };
            // Every target is checked before any is audited, so an unknown one fails the request
            // before any entry is added.
            foreach (var id in ids) Need((object)S.Artifact(id ?? "") ?? S.Container(id ?? ""), "Artifact " + id);
            // The detail is the source container, or the parent id when there is none.
            foreach (var id in ids) Audit(q, id, type, q["sourceContainer"] ?? other);
            return Saved(Resp.Ok());
        }

        static byte[] Multipart(Req q)
        {
            var ct = q.Ctx.Request.ContentType ?? "";
            var bi = ct.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
            // With no boundary in the content type, the body is the content.
            if (bi < 0) return q.Body;
            // Code page 28591 is Latin-1, which maps each byte to exactly one char, so the string
            // offsets below are also byte offsets into body.
            var body = q.Body; var text = Encoding.GetEncoding(28591).GetString(body);
            // The first part's headers end at the earliest blank line, in CRLF or LF style, and
            // start becomes the first content byte after it. "\r\n\r\n" contains no "\n\n", so the
            // two searches cannot overlap.
            var start = text.IndexOf("\n\n"); var s2 = text.IndexOf("\r\n\r\n");
            // A body with no blank line at all is rejected with 400.
            if (s2 >= 0 && (start < 0 || s2 < start)) start = s2 + 4; else if (start >= 0) start += 2; else throw new HttpError(400, "Bad multipart body", 1003);
            // A Content-Length in the part's headers sets the content length directly.
            var m = System.Text.RegularExpressions.Regex.Match(text.Substring(0, start), @"Content-Length:\s*(\d+)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            int len;
            if (m.Success) len = int.Parse(m.Groups[1].Value);
            else
            {
                // Without one, the content ends at the last boundary marker, with quotes and
                // spaces trimmed from the boundary value.
                var end = text.LastIndexOf("--" + ct.Substring(bi + 9).Trim('"', ' '));
                // One trailing LF and one CR before the marker are dropped: the content
                // "abc\r\n--B--" gives a length of 3.
                len = end - start; if (len > 0 && text[start + len - 1] == '\n') len--; if (len > 0 && text[start + len - 1] == '\r') len--;
            }
            // Only the bytes of the first part are returned.
            var r = new byte[len]; Array.Copy(body, start, r, 0, len); return r;
        }
    }
}
