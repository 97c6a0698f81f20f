/*
 * Exposes the discover search routes as typed calls, each as a blocking method plus an Async twin
 * that reports through callbacks. Every method POSTs a SearchDef through an XmlSender and reads
 * the reply with an XmlReceiver of the matching list type. The six filtered lookups differ only in
 * the final route segment and the result type, while PerformEmailSearch targets the search route
 * itself and adds two optional parameters. Blocking methods return the receiver's DataObject once
 * ExecuteSynchronous finishes; Async methods return the started call. The only shared state is the
 * session given to the constructor.
 */
using System;
using Garnero.Services.Rest;

namespace Garnero.Services.ContextStore
{
  /// <summary>
  /// Holds no fields of its own; each method builds its call, sender and receiver as locals from
  /// the inherited Session.
  /// </summary>
  internal class DiscoverService : LorviniaAuthenticatedService, IDiscoverService
  {
    /// <summary>
    /// The session is passed to the base class and read back by every method as Session.
    /// </summary>
    public DiscoverService(LorviniaSession session) : base(session) { }

    /// <summary>
    /// The SearchDef travels as the POST payload, and this same type feeds every method in the
    /// class, so one filter object can drive any of the lookups; this one asks for context types
    /// with counts.
    /// </summary>
    public ContextTypeWithCountList ContextTypesFilteredLookup(SearchDef searchDef, ImpersonationSettings impersonationSettings = null)
    {
      var call = new LorviniaMethodCall(Session, "POST", @"LORVINIARest/discover/search/filtered/lookup/contexttypes");
      var responseReceiver = new XmlReceiver<ContextTypeWithCountList>();
      var requestSender = new XmlSender<SearchDef>(searchDef);
      // The receiver is built without callbacks because its DataObject is read right after this
      // synchronous call returns.
      call.ExecuteSynchronous(requestSender, responseReceiver, impersonationSettings);

      // DataObject is only meaningful after ExecuteSynchronous has run with this receiver, so this
      // read must stay after it.
      return responseReceiver.DataObject;
    }

    /// <summary>
    /// Route must stay in step with ContextTypesFilteredLookup; the result goes to successCallback
    /// and failures to errorCallback when one is given.
    /// </summary>
    public RestMethodCall ContextTypesFilteredLookupAsync(SearchDef searchDef, Action<ContextTypeWithCountList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
    {
      var call = new LorviniaMethodCall(Session, "POST", @"LORVINIARest/discover/search/filtered/lookup/contexttypes");
      var responseReceiver = new XmlReceiver<ContextTypeWithCountList>(successCallback, errorCallback);
      var requestSender = new XmlSender<SearchDef>(searchDef);
      call.ExecuteAsynchronous(requestSender, responseReceiver, impersonationSettings);

      // Returns the call itself, giving the caller a handle to the request it started.
      return call;
    }

    /// <summary>
    /// Differs from the context-types lookup only in the route ending in contexts and in returning
    /// ContextWithCountList.
    /// </summary>
    public ContextWithCountList ContextsFilteredLookup(SearchDef searchDef, ImpersonationSettings impersonationSettings = null)
    {
      var call = new LorviniaMethodCall(Session, "POST", @"LORVINIARest/discover/search/filtered/lookup/contexts");
      var responseReceiver = new XmlReceiver<ContextWithCountList>();
      var requestSender = new XmlSender<SearchDef>(searchDef);
      call.ExecuteSynchronous(requestSender, responseReceiver, impersonationSettings);

      return responseReceiver.DataObject;
    }

    /// <summary>
    /// Same route and payload as ContextsFilteredLookup; the list arrives through successCallback.
    /// </summary>
    public RestMethodCall ContextsFilteredLookupAsync(SearchDef searchDef, Action<ContextWithCountList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
    {
      var call = new LorviniaMethodCall(Session, "POST", @"LORVINIARest/discover/search/filtered/lookup/contexts");
      var responseReceiver = new XmlReceiver<ContextWithCountList>(successCallback, errorCallback);
      var requestSender = new XmlSender<SearchDef>(searchDef);
      call.ExecuteAsynchronous(requestSender, responseReceiver, impersonationSettings);

      return call;
    }

    /// <summary>
    /// Same pattern with the route ending in emailaddresses and an EmailAddressWithCountList reply.
    /// </summary>
    public EmailAddressWithCountList EmailAddressFilteredLookup(SearchDef searchDef, ImpersonationSettings impersonationSettings = null)
    {
      var call = new LorviniaMethodCall(Session, "POST", @"LORVINIARest/discover/search/filtered/lookup/emailaddresses");
      var responseReceiver = new XmlReceiver<EmailAddressWithCountList>();
      var requestSender = new XmlSender<SearchDef>(searchDef);
      call.ExecuteSynchronous(requestSender, responseReceiver, impersonationSettings);

      return responseReceiver.DataObject;
    }

    /// <summary>
    /// Keep this route identical to EmailAddressFilteredLookup's when changing either.
    /// </summary>
    public RestMethodCall EmailAddressFilteredLookupAsync(SearchDef searchDef, Action<EmailAddressWithCountList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
    {
      var call = new LorviniaMethodCall(Session, "POST", @"LORVINIARest/discover/search/filtered/lookup/emailaddresses");
      var responseReceiver = new XmlReceiver<EmailAddressWithCountList>(successCallback, errorCallback);
      var requestSender = new XmlSender<SearchDef>(searchDef);
      call.ExecuteAsynchronous(requestSender, responseReceiver, impersonationSettings);

      return call;
    }

    /// <summary>
    /// Same pattern with the route ending in emaildomains and an EmailDomainWithCountList reply.
    /// </summary>
    public EmailDomainWithCountList EmailDomainFilteredLookup(SearchDef searchDef, ImpersonationSettings impersonationSettings = null)
    {
      var call = new LorviniaMethodCall(Session, "POST", @"LORVINIARest/discover/search/filtered/lookup/emaildomains");
      var responseReceiver = new XmlReceiver<EmailDomainWithCountList>();
      var requestSender = new XmlSender<SearchDef>(searchDef);
      call.ExecuteSynchronous(requestSender, responseReceiver, impersonationSettings);

      return responseReceiver.DataObject;
    }

    /// <summary>
    /// Keep this route identical to EmailDomainFilteredLookup's; the reply goes to successCallback.
    /// </summary>
    public RestMethodCall EmailDomainFilteredLookupAsync(SearchDef searchDef, Action<EmailDomainWithCountList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
    {
      var call = new LorviniaMethodCall(Session, "POST", @"LORVINIARest/discover/search/filtered/lookup/emaildomains");
      var responseReceiver = new XmlReceiver<EmailDomainWithCountList>(successCallback, errorCallback);
      var requestSender = new XmlSender<SearchDef>(searchDef);
      call.ExecuteAsynchronous(requestSender, responseReceiver, impersonationSettings);

      return call;
    }

    /// <summary>
    /// Same pattern with the route ending in groups and a GroupWithCountList reply.
    /// </summary>
    public GroupWithCountList GroupFilteredLookup(SearchDef searchDef, ImpersonationSettings impersonationSettings = null)
    {
      var call = new LorviniaMethodCall(Session, "POST", @"LORVINIARest/discover/search/filtered/lookup/groups");
      var responseReceiver = new XmlReceiver<GroupWithCountList>();
      var requestSender = new XmlSender<SearchDef>(searchDef);
      call.ExecuteSynchronous(requestSender, responseReceiver, impersonationSettings);

      return responseReceiver.DataObject;
    }

    /// <summary>
    /// Keep this route identical to GroupFilteredLookup's; errors go to errorCallback if one is
    /// given.
    /// </summary>
    public RestMethodCall GroupFilteredLookupAsync(SearchDef searchDef, Action<GroupWithCountList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
    {
      var call = new LorviniaMethodCall(Session, "POST", @"LORVINIARest/discover/search/filtered/lookup/groups");
      var responseReceiver = new XmlReceiver<GroupWithCountList>(successCallback, errorCallback);
      var requestSender = new XmlSender<SearchDef>(searchDef);
      call.ExecuteAsynchronous(requestSender, responseReceiver, impersonationSettings);

      return call;
    }

    /// <summary>
    /// Posts to the search route itself rather than a lookup route; fromResultN and toResultN are
    /// strings attached as optional parameters alongside the SearchDef payload, not path segments.
    /// The reply is an ArtifactList, the same type the crawler service's GetIndexingEmailArtifacts
    /// sends in its POST.
    /// </summary>
    public ArtifactList PerformEmailSearch(string fromResultN, string toResultN, SearchDef searchDef, ImpersonationSettings impersonationSettings = null)
    {
      var call = new LorviniaMethodCall(Session, "POST", @"LORVINIARest/discover/search");
      // Both optional parameters are set before the call runs, since ExecuteSynchronous is what
      // sends them.
      call.SetOptionalParameter("fromResultN", fromResultN);
      call.SetOptionalParameter("toResultN", toResultN);
      var responseReceiver = new XmlReceiver<ArtifactList>();
      var requestSender = new XmlSender<SearchDef>(searchDef);
      call.ExecuteSynchronous(requestSender, responseReceiver, impersonationSettings);
      
      return responseReceiver.DataObject;
    }

    /// <summary>
    /// Mirrors PerformEmailSearch, including both optional parameters, and delivers the
    /// ArtifactList to successCallback.
    /// </summary>
    public RestMethodCall PerformEmailSearchAsync(string fromResultN, string toResultN, SearchDef searchDef, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
    {
      var call = new LorviniaMethodCall(Session, "POST", @"LORVINIARest/discover/search");
      call.SetOptionalParameter("fromResultN", fromResultN);
      call.SetOptionalParameter("toResultN", toResultN);
      var responseReceiver = new XmlReceiver<ArtifactList>(successCallback, errorCallback);
      var requestSender = new XmlSender<SearchDef>(searchDef);
      // The optional parameters were set above, before this call starts, so they go out with the
      // request.
      call.ExecuteAsynchronous(requestSender, responseReceiver, impersonationSettings);

      return call;
    }

    /// <summary>
    /// Same pattern with the route ending in users and a UserWithCountList reply.
    /// </summary>
    public UserWithCountList UserFilteredLookup(SearchDef searchDef, ImpersonationSettings impersonationSettings = null)
    {
      var call = new LorviniaMethodCall(Session, "POST", @"LORVINIARest/discover/search/filtered/lookup/users");
      var responseReceiver = new XmlReceiver<UserWithCountList>();
      var requestSender = new XmlSender<SearchDef>(searchDef);
      call.ExecuteSynchronous(requestSender, responseReceiver, impersonationSettings);

      return responseReceiver.DataObject;
    }

    /// <summary>
    /// Keep this route identical to UserFilteredLookup's; the reply arrives through
    /// successCallback.
    /// </summary>
    public RestMethodCall UserFilteredLookupAsync(SearchDef searchDef, Action<UserWithCountList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
    {
      var call = new LorviniaMethodCall(Session, "POST", @"LORVINIARest/discover/search/filtered/lookup/users");
      var responseReceiver = new XmlReceiver<UserWithCountList>(successCallback, errorCallback);
      var requestSender = new XmlSender<SearchDef>(searchDef);
      call.ExecuteAsynchronous(requestSender, responseReceiver, impersonationSettings);

      // Returns the started call rather than a result.
      return call;
    }
  }
}
