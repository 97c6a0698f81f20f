/*
 * Declares the crawler calls of the context store as REST routes. Each call comes in two forms: a
 * blocking form that returns the parsed result, and an Async form that returns a RestMethodCall
 * and reports through callbacks. Both forms of a pair carry the same route, verb and
 * MinimumHttpApiLevel of 7, each declared in its own attribute, so a change to one must be copied
 * to its twin.
 */
using System;
using Garnero.Services;
using Garnero.Services.Rest;

namespace Garnero.Services.ContextStore
{
    public interface ICrawlerService: IRestService
    {

        /// <summary>
        /// Each placeholder in braces carries the name of a method parameter. The date goes in as a
        /// plain string, so this interface sets no format for it.
        /// </summary>
        [RestMethod("ContextStore-API/Crawler/GroupMembershipChangeSet.ashx?fromDateTime={fromDateTime}",RestMethodHttpVerb.Get,MinimumHttpApiLevel = 7)]
        GroupMembershipList GetGroupMembershipChangeSet(  String fromDateTime, ImpersonationSettings impersonationSettings = null);

        /// <summary>
        /// The error callback and impersonation settings default to null, so a caller may pass only
        /// the date and a success callback.
        /// </summary>
        [RestMethod("ContextStore-API/Crawler/GroupMembershipChangeSet.ashx?fromDateTime={fromDateTime}", RestMethodHttpVerb.Get, MinimumHttpApiLevel = 7)]
        RestMethodCall GetGroupMembershipChangeSetAsync(  String fromDateTime, Action<GroupMembershipList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

        /// <summary>
        /// All four query values, batchSize included, are typed as strings, so no numeric or range
        /// check happens at this level.
        /// </summary>
        [RestMethod("ContextStore-API/Crawler/IndexingChangeSet.ashx?fromDateTime={fromDateTime}&batchSize={batchSize}&artifactType={artifactType}&contextTypes={contextTypes}", RestMethodHttpVerb.Get, MinimumHttpApiLevel = 7)]
        IndexingChangeSet GetIndexingChangeSet(  String fromDateTime,  String batchSize,  String artifactType,  String contextTypes, ImpersonationSettings impersonationSettings = null);

        [RestMethod("ContextStore-API/Crawler/IndexingChangeSet.ashx?fromDateTime={fromDateTime}&batchSize={batchSize}&artifactType={artifactType}&contextTypes={contextTypes}", RestMethodHttpVerb.Get, MinimumHttpApiLevel = 7)]
        RestMethodCall GetIndexingChangeSetAsync(  String fromDateTime,  String batchSize,  String artifactType,  String contextTypes, Action<IndexingChangeSet> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

        [RestMethod("ContextStore-API/Crawler/IndexingEmailArtifact.ashx?artifactId={artifactId}", RestMethodHttpVerb.Get, MinimumHttpApiLevel = 7)]
        IndexingEmailArtifact GetIndexingEmailArtifact(  String artifactId, ImpersonationSettings impersonationSettings = null);

        [RestMethod("ContextStore-API/Crawler/IndexingEmailArtifact.ashx?artifactId={artifactId}", RestMethodHttpVerb.Get, MinimumHttpApiLevel = 7)]
        RestMethodCall GetIndexingEmailArtifactAsync(  String artifactId, Action<IndexingEmailArtifact> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

        /// <summary>
        /// This uses the same path as the single-artifact GET above and is told apart by verb. The
        /// POST takes an ArtifactList argument instead of a query placeholder and returns an
        /// IndexingEmailArtifactList.
        /// </summary>
        [RestMethod("ContextStore-API/Crawler/IndexingEmailArtifact.ashx", RestMethodHttpVerb.Post, MinimumHttpApiLevel = 7)]
        IndexingEmailArtifactList GetIndexingEmailArtifacts(  ArtifactList artifacts, ImpersonationSettings impersonationSettings = null);

        [RestMethod("ContextStore-API/Crawler/IndexingEmailArtifact.ashx", RestMethodHttpVerb.Post, MinimumHttpApiLevel = 7)]
        RestMethodCall GetIndexingEmailArtifactsAsync(  ArtifactList artifacts, Action<IndexingEmailArtifactList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
    }
}
