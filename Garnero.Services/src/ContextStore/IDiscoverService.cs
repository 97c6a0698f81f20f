/*
 * Declares the search calls of the context store as REST routes. Each comes in a blocking form and
 * an Async form that returns a RestMethodCall and reports through a success callback and an
 * optional error callback. Every route here is a POST that takes a SearchDef and needs
 * MinimumHttpApiLevel 5. The lookup methods return types named WithCountList. PerformEmailSearch
 * returns an ArtifactList, the same type that ICrawlerService.GetIndexingEmailArtifacts accepts.
 */
using System;
using Garnero.Services;
using Garnero.Services.Rest;

namespace Garnero.Services.ContextStore
{
    public interface IDiscoverService: IRestService
    {

        /// <summary>
        /// The SearchDef has no placeholder in the route. Each lookup below follows this pattern,
        /// with only the path and result type changing.
        /// </summary>
        [RestMethod("ContextStore-API/Search/ContextTypesFilteredLookup.ashx",RestMethodHttpVerb.Post,MinimumHttpApiLevel = 5)]
        ContextTypeWithCountList ContextTypesFilteredLookup(  SearchDef searchDef, ImpersonationSettings impersonationSettings = null);

        /// <summary>
        /// The Async form passes the result type to the success callback instead of returning it.
        /// </summary>
        [RestMethod("ContextStore-API/Search/ContextTypesFilteredLookup.ashx", RestMethodHttpVerb.Post, MinimumHttpApiLevel = 5)]
        RestMethodCall ContextTypesFilteredLookupAsync(  SearchDef searchDef, Action<ContextTypeWithCountList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

        [RestMethod("ContextStore-API/Search/ContextsFilteredLookup.ashx", RestMethodHttpVerb.Post, MinimumHttpApiLevel = 5)]
        ContextWithCountList ContextsFilteredLookup(  SearchDef searchDef, ImpersonationSettings impersonationSettings = null);

        [RestMethod("ContextStore-API/Search/ContextsFilteredLookup.ashx", RestMethodHttpVerb.Post, MinimumHttpApiLevel = 5)]
        RestMethodCall ContextsFilteredLookupAsync(  SearchDef searchDef, Action<ContextWithCountList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

        [RestMethod("ContextStore-API/Search/EmailAddressFilteredLookup.ashx", RestMethodHttpVerb.Post, MinimumHttpApiLevel = 5)]
        EmailAddressWithCountList EmailAddressFilteredLookup(  SearchDef searchDef, ImpersonationSettings impersonationSettings = null);

        [RestMethod("ContextStore-API/Search/EmailAddressFilteredLookup.ashx", RestMethodHttpVerb.Post, MinimumHttpApiLevel = 5)]
        RestMethodCall EmailAddressFilteredLookupAsync(  SearchDef searchDef, Action<EmailAddressWithCountList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

        [RestMethod("ContextStore-API/Search/EmailDomainFilteredLookup.ashx", RestMethodHttpVerb.Post, MinimumHttpApiLevel = 5)]
        EmailDomainWithCountList EmailDomainFilteredLookup(  SearchDef searchDef, ImpersonationSettings impersonationSettings = null);

        [RestMethod("ContextStore-API/Search/EmailDomainFilteredLookup.ashx", RestMethodHttpVerb.Post, MinimumHttpApiLevel = 5)]
        RestMethodCall EmailDomainFilteredLookupAsync(  SearchDef searchDef, Action<EmailDomainWithCountList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

        [RestMethod("ContextStore-API/Search/GroupFilteredLookup.ashx", RestMethodHttpVerb.Post, MinimumHttpApiLevel = 5)]
        GroupWithCountList GroupFilteredLookup(  SearchDef searchDef, ImpersonationSettings impersonationSettings = null);

        [RestMethod("ContextStore-API/Search/GroupFilteredLookup.ashx", RestMethodHttpVerb.Post, MinimumHttpApiLevel = 5)]
        RestMethodCall GroupFilteredLookupAsync(  SearchDef searchDef, Action<GroupWithCountList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

        /// <summary>
        /// This is the only route here that mixes query placeholders, fromResultN and toResultN,
        /// with a SearchDef argument. Both are strings, so no numeric range check happens at this
        /// level.
        /// </summary>
        [RestMethod("ContextStore-API/Search/PerformEmailSearch.ashx?fromResultN={fromResultN}&toResultN={toResultN}", RestMethodHttpVerb.Post, MinimumHttpApiLevel = 5)]
        ArtifactList PerformEmailSearch(  String fromResultN,  String toResultN,  SearchDef searchDef, ImpersonationSettings impersonationSettings = null);

        /// <summary>
        /// This attribute must keep the same query template as the blocking form above, since the
        /// two are declared separately.
        /// </summary>
        [RestMethod("ContextStore-API/Search/PerformEmailSearch.ashx?fromResultN={fromResultN}&toResultN={toResultN}", RestMethodHttpVerb.Post, MinimumHttpApiLevel = 5)]
        RestMethodCall PerformEmailSearchAsync(  String fromResultN,  String toResultN,  SearchDef searchDef, Action<ArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

        /// <summary>
        /// As with the other lookups, the impersonation settings default to null, so a call may
        /// pass the SearchDef alone.
        /// </summary>
        [RestMethod("ContextStore-API/Search/UserFilteredLookup.ashx", RestMethodHttpVerb.Post, MinimumHttpApiLevel = 5)]
        UserWithCountList UserFilteredLookup(  SearchDef searchDef, ImpersonationSettings impersonationSettings = null);

        [RestMethod("ContextStore-API/Search/UserFilteredLookup.ashx", RestMethodHttpVerb.Post, MinimumHttpApiLevel = 5)]
        RestMethodCall UserFilteredLookupAsync(  SearchDef searchDef, Action<UserWithCountList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
    }
}
