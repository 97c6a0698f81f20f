/*
 * Wraps the crawler REST routes of the session's server as typed calls, each offered as a blocking
 * method plus an Async twin. Every method builds a fresh LorviniaMethodCall on the inherited
 * Session, pairs it with an XmlReceiver for the expected result type and a sender for the request,
 * then runs it with the caller's impersonation settings. The blocking form returns the receiver's
 * DataObject once the call has run; the Async form hands the callbacks to the receiver and returns
 * the call itself. No state is kept between calls beyond the session given to the constructor.
 */
using System;
using Garnero.Services.Rest;

namespace Garnero.Services.ContextStore
{
  /// <summary>
  /// Declares no fields of its own; every call, sender and receiver is a local built per method
  /// from the base class's Session.
  /// </summary>
  internal class CrawlerService : LorviniaAuthenticatedService, ICrawlerService
  {
    /// <summary>
    /// The session goes straight to the base class, which exposes it to every method here as
    /// Session.
    /// </summary>
    public CrawlerService(LorviniaSession session) : base(session) { }

    /// <summary>
    /// fromDateTime fills the {0} segment as given, so a value T yields .../membershipsync/T; this
    /// method does no formatting of its own, so the caller must pass it in the form the server
    /// expects.
    /// </summary>
    public GroupMembershipList GetGroupMembershipChangeSet(string fromDateTime, ImpersonationSettings impersonationSettings = null)
    {
      var call = new LorviniaMethodCall(Session, "GET", @"LORVINIARest/crawler/groups/membershipsync/{0}", fromDateTime);
      var responseReceiver = new XmlReceiver<GroupMembershipList>();
      var requestSender = new BasicSender();
      // The receiver is built without callbacks because the result is read back from it after this
      // synchronous call returns.
      call.ExecuteSynchronous(requestSender, responseReceiver, impersonationSettings);

      // DataObject holds what ExecuteSynchronous put into this same receiver, so this read must
      // stay after the call.
      return responseReceiver.DataObject;
    }

    /// <summary>
    /// Uses the same route template as GetGroupMembershipChangeSet, so a change to one must be
    /// copied to the other; the result reaches the caller through successCallback and failures go
    /// to errorCallback, which may be left null.
    /// </summary>
    public RestMethodCall GetGroupMembershipChangeSetAsync(string fromDateTime, Action<GroupMembershipList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
    {
      var call = new LorviniaMethodCall(Session, "GET", @"LORVINIARest/crawler/groups/membershipsync/{0}", fromDateTime);
      var responseReceiver = new XmlReceiver<GroupMembershipList>(successCallback, errorCallback);
      var requestSender = new BasicSender();
      call.ExecuteAsynchronous(requestSender, responseReceiver, impersonationSettings);

      // Returns the call object rather than a result, giving the caller a handle to the request it
      // started.
      return call;
    }

    /// <summary>
    /// fromDateTime and batchSize are both strings and line up with {0} and {1} in that order, e.g.
    /// (T, 50) gives .../indexingchangeset/T/50, while artifactType and contextTypes go on the call
    /// as optional parameters instead of path segments.
    /// </summary>
    public IndexingChangeSet GetIndexingChangeSet(string fromDateTime, string batchSize, string artifactType, string contextTypes, ImpersonationSettings impersonationSettings = null)
    {
      var call = new LorviniaMethodCall(Session, "GET", @"LORVINIARest/crawler/indexingchangeset/{0}/{1}", fromDateTime, batchSize);
      call.SetOptionalParameter("artifactType", artifactType);
      call.SetOptionalParameter("contextTypes", contextTypes);
      var responseReceiver = new XmlReceiver<IndexingChangeSet>();
      var requestSender = new BasicSender();
      call.ExecuteSynchronous(requestSender, responseReceiver, impersonationSettings);

      return responseReceiver.DataObject;
    }

    /// <summary>
    /// Mirrors GetIndexingChangeSet step for step, including its route and optional parameters, but
    /// delivers the IndexingChangeSet to successCallback.
    /// </summary>
    public RestMethodCall GetIndexingChangeSetAsync(string fromDateTime, string batchSize, string artifactType, string contextTypes, Action<IndexingChangeSet> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
    {
      var call = new LorviniaMethodCall(Session, "GET", @"LORVINIARest/crawler/indexingchangeset/{0}/{1}", fromDateTime, batchSize);
      call.SetOptionalParameter("artifactType", artifactType);
      call.SetOptionalParameter("contextTypes", contextTypes);
      var responseReceiver = new XmlReceiver<IndexingChangeSet>(successCallback, errorCallback);
      var requestSender = new BasicSender();
      call.ExecuteAsynchronous(requestSender, responseReceiver, impersonationSettings);

      return call;
    }

    /// <summary>
    /// Fetches one artifact by id through a GET route; GetIndexingEmailArtifacts fetches several in
    /// one POST.
    /// </summary>
    public IndexingEmailArtifact GetIndexingEmailArtifact(string artifactId, ImpersonationSettings impersonationSettings = null)
    {
      var call = new LorviniaMethodCall(Session, "GET", @"LORVINIARest/crawler/indexingemailartifacts/{0}", artifactId);
      var responseReceiver = new XmlReceiver<IndexingEmailArtifact>();
      var requestSender = new BasicSender();
      call.ExecuteSynchronous(requestSender, responseReceiver, impersonationSettings);

      return responseReceiver.DataObject;
    }

    public RestMethodCall GetIndexingEmailArtifactAsync(string artifactId, Action<IndexingEmailArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
    {
      var call = new LorviniaMethodCall(Session, "GET", @"LORVINIARest/crawler/indexingemailartifacts/{0}", artifactId);
      var responseReceiver = new XmlReceiver<IndexingEmailArtifact>(successCallback, errorCallback);
      var requestSender = new BasicSender();
      call.ExecuteAsynchronous(requestSender, responseReceiver, impersonationSettings);

      return call;
    }

    /// <summary>
    /// Uses POST so the ArtifactList can travel as the request payload through XmlSender; the route
    /// has no placeholders and ends in a slash, unlike the single-artifact route.
    /// </summary>
    public IndexingEmailArtifactList GetIndexingEmailArtifacts(ArtifactList artifacts, ImpersonationSettings impersonationSettings = null)
    {
      var call = new LorviniaMethodCall(Session, "POST", @"LORVINIARest/crawler/indexingemailartifacts/");
      var responseReceiver = new XmlReceiver<IndexingEmailArtifactList>();
      var requestSender = new XmlSender<ArtifactList>(artifacts);
      call.ExecuteSynchronous(requestSender, responseReceiver, impersonationSettings);

      return responseReceiver.DataObject;
    }

    /// <summary>
    /// Same route and payload as GetIndexingEmailArtifacts; the resulting list goes to
    /// successCallback.
    /// </summary>
    public RestMethodCall GetIndexingEmailArtifactsAsync(ArtifactList artifacts, Action<IndexingEmailArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
    {
      var call = new LorviniaMethodCall(Session, "POST", @"LORVINIARest/crawler/indexingemailartifacts/");
      var responseReceiver = new XmlReceiver<IndexingEmailArtifactList>(successCallback, errorCallback);
      var requestSender = new XmlSender<ArtifactList>(artifacts);
      call.ExecuteAsynchronous(requestSender, responseReceiver, impersonationSettings);

      return call;
    }
  }
}
