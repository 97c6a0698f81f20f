/*
 * Files mail into containers from the bracketed tags in its subject, and writes such tags into the
 * subject of outgoing mail. FileEmailIfConatinsSubjectTags opens a message by entry ID through a
 * Redemption session that shares Outlook's MAPI logon, then hands it to AutoFileIfSubjectTag. That
 * method resolves each tag either by external tag or through a DMS mapping, and uploads the mail
 * to every resolved container where the user may create artifacts. AddSubjectTag goes the other
 * way: it reads the pending and committed container IDs stored on the mail, resolves them to
 * containers and asks SubjectTagger for the tagged subject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Outlook;
using Garnero.Services.ContextStore;
using Exception = System.Exception;
using log4net;
using Redemption;
using System.Collections;
using System.Runtime.InteropServices;

namespace ValvaLin {
	public static class SubjectTagging {
		private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Matches one bracketed run that holds no ']' and no line break, e.g. "Re: [ORG-1234.5678]
		/// x" yields "[ORG-1234.5678]".
		/// </summary>
		private static readonly Regex InsideSquareTagsRegex = new Regex(@"\[([^]\n\r]*)\]");
		/// <summary>
		/// The same pattern without a capture group, used by CleanSubject to remove every bracketed
		/// run.
		/// </summary>
		private static readonly Regex SquareRegex = new Regex(@"\[[^]\n\r]*\]");

		/// <summary>
		/// Opens the message through Redemption and files it if its subject carries container tags.
		/// </summary>
		public static void FileEmailIfConatinsSubjectTags(string entryId) {
			RDOMail mail = null;
			RDOSession session = null;
			try {
				// Creating the session and taking Outlook's MAPIOBJECT happen under the shared
				// RdoLock, so the Redemption session reuses the logged-on Outlook session.
				lock (ThisAddIn.RdoLock) {
					session = RedemptionLoader.new_RDOSession();
					session.MAPIOBJECT = Globals.ThisAddIn.Application.Session.MAPIOBJECT;
				}
				mail = session.GetMessageFromID(entryId);
				AutoFileIfSubjectTag(mail);
			}
			catch (Exception e) {
				Log.Error(e);
				Log.ErrorFormat("FileEmailIfConatinsSubjectTags  {0}", entryId);
			}
			finally {
				// The COM references are released whether or not filing succeeded, the mail before
				// the session.
				if (mail != null) {
					Marshal.ReleaseComObject(mail);
				}
				if (session != null) {
					Marshal.ReleaseComObject(session);
				}
			}
		}

		/// <summary>
		/// Returns true if the mail was uploaded to at least one container. It returns false for a
		/// blank subject, for mail that already has a container ID, when no tag is found, or when
		/// an exception reaches the outer catch.
		/// </summary>
		public static bool AutoFileIfSubjectTag(dynamic mail) {
			Log.Debug("AutoFileIfSubjectTag IN");
			var beenFiled = false;
			try {
				if (String.IsNullOrWhiteSpace(mail.Subject)) {
					return false;
				}

				var containerId = MapiUtils.GetContainerId(mail);
				if (!String.IsNullOrEmpty(containerId)) {
					return false;
				}
				// get the Subject of the MailItem
				var subjectString = mail.Subject;
				if (!InsideSquareTagsRegex.IsMatch(subjectString)){
					return false;
				}
				var containers = InsideSquareTagsRegex.Matches(subjectString);

				foreach (var match in containers) {
					var tag = match.Value;
					// Match.Value includes the brackets, so they are stripped here to get the bare
					// tag.
					tag = tag.Replace("[", "").Replace("]", "");

					var tagWoInitNumber = tag;
					// Tags that contain the user's OrgId are looked up by external tag. With
					// ExternalTagOnly the whole tag is the key; otherwise only its last nine
					// characters are, e.g. "ORG-1234.5678" gives "1234.5678". A tag shorter than
					// nine characters throws there, and the outer catch then returns false.
					if (tagWoInitNumber.Contains(ThisAddIn.LorviniaSession.LoggedOnUser.OrgId)) {	
						ContainerList containerList;
						if (VelviZoConfig.ExternalTagOnly) {
							containerList = ThisAddIn.LorviniaSession.MainService.GetContainersFromExternalTags(tagWoInitNumber);
						} else {
							containerList = ThisAddIn.LorviniaSession.MainService.GetContainersFromExternalTags(tagWoInitNumber.Substring(tagWoInitNumber.Length - 9, 9));
						}
						
						if (containerList.Any())
						{
							// Check user has create artifacts permissions.
							foreach (var c in containerList)
							{
								// Each matching container is checked on its own, so one mail can
								// be uploaded to several containers.
								var permission = ThisAddIn.LorviniaSession.PermissionsService.GetMyPermissionsOnLorviniaObject(c.Id);
								if (permission.CreateArtifacts)
								{
									// commit email
									MapiUtils.SetPendingLorviniaPropertiesOnMailItem(mail, c);
									Filing.UploadMail((string)mail.EntryID, c.Id);
									beenFiled = true;
								}
							}

						}
					}
					else {
						// Other tags are treated as DMS IDs, but only when a DMS identifier is
						// configured and is not the text "null". Errors in this branch are logged,
						// and the loop goes on to the next tag.
						try {
							var dmsIdentifier = VelviZoConfig.DmsIdentifier;
							if (!(String.IsNullOrEmpty(dmsIdentifier) || dmsIdentifier.ToLower() == "null")) {
								// Keeps the second dash-separated part if there is one, e.g.
								// "ORG-4711-2" gives "4711"; a tag without a dash is kept whole.
								tagWoInitNumber = tagWoInitNumber.Split('-').Length > 1 ? tagWoInitNumber.Split('-')[1] : tagWoInitNumber.Split('-')[0];
								var dmsMapping = new DMSMappingDTO() {
									dmsContainerId = tagWoInitNumber.Trim(),
									dmsIdentifier = dmsIdentifier
								};
								// Get the mapping back from the service as the container may not exist locally.
								var dmsMapDto = ThisAddIn.LorviniaSession.MainService.GetDMSContainerMappingByDMSID(dmsMapping);
								var container = ThisAddIn.LorviniaSession.MainService.GetContainer(dmsMapDto?.kmContainerId);
								if (container != null) {
									var permission = ThisAddIn.LorviniaSession.PermissionsService.GetMyPermissionsOnLorviniaObject(container.Id);
									if (permission.CreateArtifacts) {
										// commit email
										MapiUtils.SetPendingLorviniaPropertiesOnMailItem(mail, container);
										Filing.UploadMail((string)mail.EntryID, container.Id);
										beenFiled = true;
									}
								}
							}
						}
						catch (Exception e) {
							Logging.Log.Error(e.Message);
						}
					}
				}
				return beenFiled;
			}
			catch (Exception e) {
				Log.Debug("Exception in AutoFileIfSubjectTag");
				Log.Error(e);
				return false;
			}finally{
				Log.Debug("AutoFileIfSubjectTag OUT");
			}
		}

		/// <summary>
		/// Overwrites the subject with the text SubjectTagger builds from the current subject and
		/// the resolved tags.
		/// </summary>
		public static void AddSubjectTag(MailItem mail) {
			var tagging = new SubjectTagger(mail.Subject);
			var localLookup = LocalContainerLookup.GetLookupContainers(mail);

			var pendingCommittedContainerIdList = GetCommitedandPendingIds(mail);
			var outboundContainers = GetOutBoundContainers(localLookup, pendingCommittedContainerIdList);

			string[] idsToTag;
			if (VelviZoConfig.ExternalTagOnly) {
				idsToTag = outboundContainers.Select(c => c.ExternalTag).ToArray();
			} else {
				idsToTag = outboundContainers.Select(c => {
					// Prefixes the first bracketed part of the folder path, e.g. path "Clients
					// [ACME] x" and tag "1234.5678" give "ACME-1234.5678". A path without brackets
					// is used whole.
					var tWo = c.FolderPath.Split('[', ']').Length > 1 ? c.FolderPath.Split('[', ']')[1] : c.FolderPath.Split('[', ']')[0];
					return tWo + "-" + c.ExternalTag;
					}).ToArray();
			}

			var r = tagging.GetTaggedSubject(idsToTag);
			mail.Subject = r;

		}

		/// <summary>
		/// When the local lookup has containers, a local match is used only if it has an external
		/// tag; any other ID is sent to the service as an external tag. When the lookup is empty,
		/// all IDs go to the service in one comma-joined call.
		/// </summary>
		private static IEnumerable<Container> GetOutBoundContainers(ContainerList localLookup, IEnumerable<string> pendingCommittedContainerIdList) {
			var outBound = new ContainerList();
			if (localLookup.Any()) {
				foreach (var conatiner in pendingCommittedContainerIdList) {

					var c = localLookup.FirstOrDefault(ca => ca.Id == conatiner);
					if (c != null && !String.IsNullOrEmpty(c.ExternalTag)) {
						outBound.Add(c);
						continue;
					}

					var containers = ThisAddIn.LorviniaSession.MainService.GetContainersFromExternalTags(conatiner);
					if (containers.Any()) {
						outBound.AddRange(containers);
					}
				}
			}
			else {
				var pendingCommittedIdString = string.Join(",", pendingCommittedContainerIdList);
				outBound = ThisAddIn.LorviniaSession.MainService.GetContainersFromExternalTags(pendingCommittedIdString);
			}
			return outBound;
		}

		/// <summary>
		/// A tag passes if it has at most nine characters and a '.' at index 4, e.g. "1234.5678". A
		/// tag shorter than five characters throws.
		/// </summary>
		private static bool CheckIfKmTag(string tag) {
			if(tag.Length > 9){
				return false;
			}
			if (tag.Substring(4,1) != ".") {
				return false;
			}
			return true;
		}

		private static string CleanSubject(string p) {
			return SquareRegex.Replace(p, "");
		}

		/// <summary>
		/// Lists pending IDs before committed ones; duplicates are kept.
		/// </summary>
		private static IEnumerable<string> GetCommitedandPendingIds(MailItem mail) {
			var conatinerIds = new List<string>();
			conatinerIds.AddRange(GetPending(mail));
			conatinerIds.AddRange(GetCommited(mail));
			return conatinerIds;
		}

		private static IEnumerable<string> GetCommited(MailItem mail) {
			var containerIds = new List<string>();
			var commited =
				MapiUtils.GetMAPIProperty(mail,
					"http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIACommittedContainerIDs");
			if (!String.IsNullOrEmpty(commited)) {
				var ids = SplitContainerIds(commited);
				if (ids.Any()) {
					containerIds.AddRange(ids);
				}
			}
			return containerIds;
		}

		private static IEnumerable<string> GetPending(MailItem mail) {
			var containerIds = new List<string>();
			var pending =
				MapiUtils.GetMAPIProperty(mail,
					"http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIAContainerIDs");

			if(!String.IsNullOrEmpty(pending)) {
				var ids = SplitContainerIds(pending);
				if(ids.Any()) {
					containerIds.AddRange(ids);
				}
			}
			return containerIds;
		}

		/// <summary>
		/// Splits on spaces and drops empty entries, e.g. "a  b " gives ["a", "b"].
		/// </summary>
		private static string[] SplitContainerIds(string pending) {
			var ids = pending.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			return ids;
		}
	}
}
