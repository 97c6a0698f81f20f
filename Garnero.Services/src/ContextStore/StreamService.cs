/*
 * Wraps each endpoint under the LORVINIARest/stream path as a pair of methods, one blocking and
 * one callback-based, that share the same verb, path template and query parameters. Every method
 * builds a new LorviniaMethodCall from the session inherited from the base class, pairs a sender
 * for the request body with a receiver for the response, and runs it. Synchronous forms call
 * ExecuteSynchronous and then read any result off the receiver. Asynchronous forms hand the
 * callbacks to the receiver, call ExecuteAsynchronous and return the call object straight away.
 * The class keeps no fields of its own, so the only state calls share is that session, and no
 * method needs another to have run first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Garnero.Services.Rest;
using Garnero.Services.Rest.Receivers;

namespace Garnero.Services.ContextStore {
    // Binary content: downloads go through FileReceiver into the caller's stream, uploads through
    // FileSender (multipart part "content").
    internal class StreamService : LorviniaAuthenticatedService, IStreamService, IRestService {
        /// <summary>
        /// Passes the session straight to the base class; every method reads it back through
        /// this.Session for each call it builds.
        /// </summary>
        public StreamService(LorviniaSession session) : base(session) {}

        /// <summary>
        /// Streams the artifact's PDF rendition into downloadStream. BasicSender is used because
        /// the GET carries no body, and the artifact id is passed as the argument for the {0} slot
        /// in the path template.
        /// </summary>
        public void GetArtifactAsPDF(string artifactId, System.IO.Stream downloadStream, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/{0}/pdf", artifactId);
            var receiver = new FileReceiver(downloadStream);
            var sender = new BasicSender();
            // Blocks until the call finishes. Nothing in this class closes or disposes
            // downloadStream, so the caller decides when to do so.
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        /// <summary>
        /// Sends the same request as GetArtifactAsPDF, but the callbacks ride on the FileReceiver
        /// instead of a return value. The caller must keep downloadStream usable until
        /// successCallback or errorCallback runs, because writing may happen after this method
        /// returns.
        /// </summary>
        public RestMethodCall GetArtifactAsPDFAsync(string artifactId, System.IO.Stream downloadStream, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/{0}/pdf", artifactId);
            var receiver = new FileReceiver(downloadStream, successCallback, errorCallback);
            var sender = new BasicSender();
            // impersonationSettings is passed along on each execution, so every call can run under
            // its own settings, with null as the default.
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            // The call is returned right after ExecuteAsynchronous, before the response is known;
            // the result only reaches the caller through the callbacks.
            return call;
        }

        /// <summary>
        /// Downloads the raw content into downloadStream and returns the string that ReadFileFormat
        /// gives from the receiver. containerId is an optional query parameter that defaults to
        /// null.
        /// </summary>
        public string GetArtifactBinaryContent(string artifactId, System.IO.Stream downloadStream, ImpersonationSettings impersonationSettings = null, string containerId = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/{0}", artifactId);
            // containerId is set whether or not the caller supplied it, so the call is handed null
            // when the argument is left out.
            call.SetOptionalParameter("containerId", containerId);
            var receiver = new FileReceiver(downloadStream);
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            // ReadFileFormat is only asked after ExecuteSynchronous returns, so the receiver has
            // handled the whole response before the format string is taken from it.
            return receiver.ReadFileFormat();
        }

        /// <summary>
        /// Async twin of GetArtifactBinaryContent. successCallback takes no arguments, so the
        /// ReadFileFormat string that the synchronous form returns is not handed back here.
        /// </summary>
        public RestMethodCall GetArtifactBinaryContentAsync(string artifactId, System.IO.Stream downloadStream, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null, string containerId = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/{0}", artifactId);
            call.SetOptionalParameter("containerId", containerId);
            var receiver = new FileReceiver(downloadStream, successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Hits the withsource variant of the content endpoint. requestSource is a required
        /// parameter of the method, yet it is sent through SetOptionalParameter like dmsIdentifier,
        /// which defaults to null.
        /// </summary>
        public void GetArtifactBinaryContentNew(string artifactId, System.IO.Stream downloadStream, string requestSource, string dmsIdentifier = null, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/{0}/withsource", artifactId);
            call.SetOptionalParameter("requestSource", requestSource);
            call.SetOptionalParameter("dmsIdentifier", dmsIdentifier);
            var receiver = new FileReceiver(downloadStream);
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        /// <summary>
        /// Unlike the synchronous form, dmsIdentifier has no default here and sits before the
        /// callbacks, so callers must pass it, even if only as null.
        /// </summary>
        public RestMethodCall GetArtifactBinaryContentAsyncNew(string artifactId, System.IO.Stream downloadStream, string requestSource, string dmsIdentifier, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/{0}/withsource", artifactId);
            call.SetOptionalParameter("requestSource", requestSource);
            call.SetOptionalParameter("dmsIdentifier", dmsIdentifier);
            var receiver = new FileReceiver(downloadStream, successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Streams the email stubs of a tree node into downloadStream. The id here is a node id
        /// used in the treenodes path, not an artifact id.
        /// </summary>
        public void GetEmailStubs(string nodeId, System.IO.Stream downloadStream, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/treenodes/{0}/emailstubs", nodeId);
            var receiver = new FileReceiver(downloadStream);
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        /// <summary>
        /// Callback form of GetEmailStubs. errorCallback may be left null, and
        /// impersonationSettings follows it as the last optional argument.
        /// </summary>
        public RestMethodCall GetEmailStubsAsync(string nodeId, System.IO.Stream downloadStream, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/treenodes/{0}/emailstubs", nodeId);
            var receiver = new FileReceiver(downloadStream, successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Uses the withfilename endpoint. Unlike GetArtifactBinaryContent it takes no containerId
        /// and returns nothing, so only downloadStream carries the result.
        /// </summary>
        public void GetArtifactBinaryContentWithFilename(string artifactId, System.IO.Stream downloadStream, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/{0}/withfilename", artifactId);
            var receiver = new FileReceiver(downloadStream);
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        /// <summary>
        /// Callback form of GetArtifactBinaryContentWithFilename on the same path; completion is
        /// reported through the parameterless successCallback.
        /// </summary>
        public RestMethodCall GetArtifactBinaryContentWithFilenameAsync(string artifactId, System.IO.Stream downloadStream, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/{0}/withfilename", artifactId);
            var receiver = new FileReceiver(downloadStream, successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Reads the preview endpoint as text through a TextReceiver and returns receiver.Text once
        /// the blocking call has completed.
        /// </summary>
        public string GetArtifactPreview(string artifactId, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/{0}/preview", artifactId);
            var receiver = new TextReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.Text;
        }

        /// <summary>
        /// Here successCallback takes a string, since the text is handed to it by the TextReceiver
        /// instead of being returned by the method.
        /// </summary>
        public RestMethodCall GetArtifactPreviewAsync(string artifactId, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/{0}/preview", artifactId);
            var receiver = new TextReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Asks for the preview as a Preview object read through XmlReceiver. The highlight and
        /// page-range values are all strings handed to SetOptionalParameter unchanged, and no range
        /// check happens in this method, so a fromPageNo of "3" with a toPageNo of "1" is passed on
        /// as is.
        /// </summary>
        public Preview GetArtifactPreviewAsObject(string artifactId, string highLightString, string highLightWords, string fromPageNo, string toPageNo, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/{0}/preview/object", artifactId);
            call.SetOptionalParameter("highLightString", highLightString);
            call.SetOptionalParameter("highLightWords", highLightWords);
            call.SetOptionalParameter("fromPageNo", fromPageNo);
            call.SetOptionalParameter("toPageNo", toPageNo);
            var receiver = new XmlReceiver<Preview>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            // DataObject holds the Preview that the XmlReceiver produced, and it is read only
            // after the call has run.
            return receiver.DataObject;
        }

        /// <summary>
        /// The four query parameters are set before ExecuteAsynchronous, because the call is
        /// started there; the Preview arrives through successCallback.
        /// </summary>
        public RestMethodCall GetArtifactPreviewAsObjectAsync(string artifactId, string highLightString, string highLightWords, string fromPageNo, string toPageNo, Action<Preview> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/{0}/preview/object", artifactId);
            call.SetOptionalParameter("highLightString", highLightString);
            call.SetOptionalParameter("highLightWords", highLightWords);
            call.SetOptionalParameter("fromPageNo", fromPageNo);
            call.SetOptionalParameter("toPageNo", toPageNo);
            var receiver = new XmlReceiver<Preview>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Takes the same query parameters as GetArtifactPreviewAsObject but uses the dynamic
        /// endpoint with a BasicReceiver, so the method gives no response data back to the caller.
        /// </summary>
        public void GetArtifactPreviewDynamicContentType(string artifactId, string highLightString, string highLightWords, string fromPageNo, string toPageNo, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/{0}/preview/dynamic", artifactId);
            call.SetOptionalParameter("highLightString", highLightString);
            call.SetOptionalParameter("highLightWords", highLightWords);
            call.SetOptionalParameter("fromPageNo", fromPageNo);
            call.SetOptionalParameter("toPageNo", toPageNo);
            var receiver = new BasicReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        /// <summary>
        /// Callback form of the dynamic preview. successCallback takes no arguments, matching
        /// BasicReceiver, so no preview content is passed to it.
        /// </summary>
        public RestMethodCall GetArtifactPreviewDynamicContentTypeAsync(string artifactId, string highLightString, string highLightWords, string fromPageNo, string toPageNo, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/{0}/preview/dynamic", artifactId);
            call.SetOptionalParameter("highLightString", highLightString);
            call.SetOptionalParameter("highLightWords", highLightWords);
            call.SetOptionalParameter("fromPageNo", fromPageNo);
            call.SetOptionalParameter("toPageNo", toPageNo);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Requests the dependencies of the dynamic preview, with filepath1 and filepath2 as
        /// optional query parameters. As with the other BasicReceiver methods, nothing is returned.
        /// </summary>
        public void GetArtifactPreviewDynamicContentTypeDependencies(string artifactId, string filepath1, string filepath2, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/{0}/preview/dynamic/dependencies", artifactId);
            call.SetOptionalParameter("filepath1", filepath1);
            call.SetOptionalParameter("filepath2", filepath2);
            var receiver = new BasicReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        /// <summary>
        /// Callback form of the dependencies request. filepath1 and filepath2 come before the
        /// callbacks and have no defaults.
        /// </summary>
        public RestMethodCall GetArtifactPreviewDynamicContentTypeDependenciesAsync(string artifactId, string filepath1, string filepath2, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/{0}/preview/dynamic/dependencies", artifactId);
            call.SetOptionalParameter("filepath1", filepath1);
            call.SetOptionalParameter("filepath2", filepath2);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Returns the text-only preview as a string. numchars is a string handed to
        /// SetOptionalParameter unchanged, so a value such as "500" is neither parsed nor
        /// range-checked in this method.
        /// </summary>
        public string GetArtifactPreviewTextOnly(string artifactId, string numchars, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/{0}/preview/text", artifactId);
            call.SetOptionalParameter("numchars", numchars);
            var receiver = new TextReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.Text;
        }

        /// <summary>
        /// Callback form of GetArtifactPreviewTextOnly; the text is given to successCallback rather
        /// than returned.
        /// </summary>
        public RestMethodCall GetArtifactPreviewTextOnlyAsync(string artifactId, string numchars, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/{0}/preview/text", artifactId);
            call.SetOptionalParameter("numchars", numchars);
            var receiver = new TextReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Streams the PDF of an email attachment. The id is an attached-document id placed in the
        /// emails/attacheddocs path, not the artifact id that GetArtifactAsPDF takes.
        /// </summary>
        public void GetAttachedDocAsPDF(string attachedDocId, System.IO.Stream downloadStream, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/emails/attacheddocs/{0}/pdf", attachedDocId);
            var receiver = new FileReceiver(downloadStream);
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        /// <summary>
        /// Callback form of GetAttachedDocAsPDF; downloadStream has to stay writable until one of
        /// the callbacks runs.
        /// </summary>
        public RestMethodCall GetAttachedDocAsPDFAsync(string attachedDocId, System.IO.Stream downloadStream, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/emails/attacheddocs/{0}/pdf", attachedDocId);
            var receiver = new FileReceiver(downloadStream, successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Finds an attachment through its parent artifact on a GET. artifactId fills the path,
        /// while filename and contentHash travel as optional query parameters.
        /// </summary>
        public void GetAttachedDocBinary(string artifactId, string filename, string contentHash, System.IO.Stream downloadStream, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/{0}/attacheddocs", artifactId);
            call.SetOptionalParameter("filename", filename);
            call.SetOptionalParameter("contentHash", contentHash);
            var receiver = new FileReceiver(downloadStream);
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        /// <summary>
        /// Callback form of the query-based lookup. It shares its name with the AttachedDoc
        /// overload, and the compiler tells them apart by the type of the first parameter.
        /// </summary>
        public RestMethodCall GetAttachedDocBinaryAsync(string artifactId, string filename, string contentHash, System.IO.Stream downloadStream, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/{0}/attacheddocs", artifactId);
            call.SetOptionalParameter("filename", filename);
            call.SetOptionalParameter("contentHash", contentHash);
            var receiver = new FileReceiver(downloadStream, successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Overload that POSTs the whole AttachedDoc through XmlSender instead of naming it by
        /// query parameters. No id goes into the path, so the method needs the document object
        /// itself.
        /// </summary>
        public void GetAttachedDocBinary(AttachedDoc attachedDoc, System.IO.Stream downloadStream, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/stream/artifacts/emails/attacheddocs/binary");
            var receiver = new FileReceiver(downloadStream);
            var sender = new XmlSender<AttachedDoc>(attachedDoc);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        /// <summary>
        /// Callback form of the POST overload. The same AttachedDoc is given to XmlSender, and the
        /// binary goes to downloadStream through FileReceiver.
        /// </summary>
        public RestMethodCall GetAttachedDocBinaryAsync(AttachedDoc attachedDoc, System.IO.Stream downloadStream, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/stream/artifacts/emails/attacheddocs/binary");
            var receiver = new FileReceiver(downloadStream, successCallback, errorCallback);
            var sender = new XmlSender<AttachedDoc>(attachedDoc);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Fetches an attachment's binary directly by its attached-document id. containerId is an
        /// optional query parameter that defaults to null.
        /// </summary>
        public void GetAttachedDocBinaryByID(string attachedDocId, System.IO.Stream downloadStream, ImpersonationSettings impersonationSettings = null, string containerId = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/emails/attacheddocs/{0}", attachedDocId);
            call.SetOptionalParameter("containerId", containerId);
            var receiver = new FileReceiver(downloadStream);
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        /// <summary>
        /// Callback form of GetAttachedDocBinaryByID. containerId comes last, after
        /// impersonationSettings, so passing it needs a named argument or values for every optional
        /// parameter before it.
        /// </summary>
        public RestMethodCall GetAttachedDocBinaryByIDAsync(string attachedDocId, System.IO.Stream downloadStream, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null, string containerId = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/emails/attacheddocs/{0}", attachedDocId);
            call.SetOptionalParameter("containerId", containerId);
            var receiver = new FileReceiver(downloadStream, successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Returns the Preview object for an email attachment. Only the page range is offered, with
        /// none of the highlight parameters that the artifact version takes.
        /// </summary>
        public Preview GetAttachedDocPreviewAsObject(string attachedDocId, string fromPageNo, string toPageNo, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/emails/attacheddocs/{0}/preview/object", attachedDocId);
            call.SetOptionalParameter("fromPageNo", fromPageNo);
            call.SetOptionalParameter("toPageNo", toPageNo);
            var receiver = new XmlReceiver<Preview>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Callback form; the Preview from the XmlReceiver goes to successCallback.
        /// </summary>
        public RestMethodCall GetAttachedDocPreviewAsObjectAsync(string attachedDocId, string fromPageNo, string toPageNo, Action<Preview> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/emails/attacheddocs/{0}/preview/object", attachedDocId);
            call.SetOptionalParameter("fromPageNo", fromPageNo);
            call.SetOptionalParameter("toPageNo", toPageNo);
            var receiver = new XmlReceiver<Preview>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Dynamic preview of an attachment for a page range. Like the artifact version, it uses
        /// BasicReceiver and returns no data.
        /// </summary>
        public void GetAttachedDocPreviewDynamicContentType(string attachedDocId, string fromPageNo, string toPageNo, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/emails/attacheddocs/{0}/preview/dynamic", attachedDocId);
            call.SetOptionalParameter("fromPageNo", fromPageNo);
            call.SetOptionalParameter("toPageNo", toPageNo);
            var receiver = new BasicReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        /// <summary>
        /// Callback form of the attachment dynamic preview; successCallback takes no arguments.
        /// </summary>
        public RestMethodCall GetAttachedDocPreviewDynamicContentTypeAsync(string attachedDocId, string fromPageNo, string toPageNo, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/emails/attacheddocs/{0}/preview/dynamic", attachedDocId);
            call.SetOptionalParameter("fromPageNo", fromPageNo);
            call.SetOptionalParameter("toPageNo", toPageNo);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// The only path in this class with two slots: artifactId fills {0} and filename fills {1},
        /// so the file name becomes a path segment rather than a query parameter.
        /// </summary>
        public void GetBinaryFileForEmail(string artifactId, string filename, System.IO.Stream downloadStream, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/emails/{0}/files/{1}", artifactId, filename);
            var receiver = new FileReceiver(downloadStream);
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        /// <summary>
        /// Callback form of GetBinaryFileForEmail, using the same two-part path.
        /// </summary>
        public RestMethodCall GetBinaryFileForEmailAsync(string artifactId, string filename, System.IO.Stream downloadStream, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/emails/{0}/files/{1}", artifactId, filename);
            var receiver = new FileReceiver(downloadStream, successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Returns the HTML rendition of an email as a string through TextReceiver; the HTML is not
        /// parsed here.
        /// </summary>
        public string GetHtmlRenditionOfEmail(string artifactId, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/emails/{0}/html", artifactId);
            var receiver = new TextReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.Text;
        }

        /// <summary>
        /// Callback form; the HTML text is handed to successCallback.
        /// </summary>
        public RestMethodCall GetHtmlRenditionOfEmailAsync(string artifactId, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/stream/artifacts/emails/{0}/html", artifactId);
            var receiver = new TextReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Uploads new binary content with PUT to the same path that the content download uses with
        /// GET and DeleteArtifact uses with DELETE. FileSender carries uploadStream as the body,
        /// while contentHash, fileNamePart, contentType and overrideHashValidation go as optional
        /// query parameters. All of these except contentHash default to null.
        /// </summary>
        public void SetArtifactBinaryContent(string artifactId, string contentHash, System.IO.Stream uploadStream, ImpersonationSettings impersonationSettings = null, string fileNamePart = null, string contentType = null, string overrideHashValidation = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/stream/artifacts/{0}", artifactId);
            call.SetOptionalParameter("contentHash", contentHash);
            call.SetOptionalParameter("fileNamePart", fileNamePart);
            call.SetOptionalParameter("contentType", contentType);
            call.SetOptionalParameter("overrideHashValidation", overrideHashValidation);
            var receiver = new BasicReceiver();
            // uploadStream is handed to FileSender as it is. Nothing in this class rewinds, closes
            // or disposes it, so its position and lifetime stay the caller's concern.
            var sender = new FileSender(uploadStream);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        /// <summary>
        /// Callback form of SetArtifactBinaryContent. uploadStream must stay readable until a
        /// callback runs, since the body may be sent after this method returns.
        /// </summary>
        public RestMethodCall SetArtifactBinaryContentAsync(string artifactId, string contentHash, System.IO.Stream uploadStream, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null, string fileNamePart = null, string contentType = null, string overrideHashValidation = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/stream/artifacts/{0}", artifactId);
            call.SetOptionalParameter("contentHash", contentHash);
            call.SetOptionalParameter("fileNamePart", fileNamePart);
            call.SetOptionalParameter("contentType", contentType);
            call.SetOptionalParameter("overrideHashValidation", overrideHashValidation);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new FileSender(uploadStream);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Replaces the working copy of a managed document series, sending the stream as the body.
        /// documentSize, optionalDateCheck, saveWithForceUnlock and type are all strings with no
        /// defaults, even though each goes through SetOptionalParameter.
        /// </summary>
        public void SupersedeDocumentSeriesWorkingCopy(string seriesId, string documentSize, string optionalDateCheck, string saveWithForceUnlock, System.IO.Stream uploadStream, string type, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/stream/artifacts/manageddocs/series/{0}/workingcopy", seriesId);
            call.SetOptionalParameter("documentSize", documentSize);
            call.SetOptionalParameter("optionalDateCheck", optionalDateCheck);
            call.SetOptionalParameter("saveWithForceUnlock", saveWithForceUnlock);
            call.SetOptionalParameter("type", type);
            var receiver = new BasicReceiver();
            var sender = new FileSender(uploadStream);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        /// <summary>
        /// Callback form of the series working-copy upload. type sits between uploadStream and the
        /// callbacks and must be supplied.
        /// </summary>
        public RestMethodCall SupersedeDocumentSeriesWorkingCopyAsync(string seriesId, string documentSize, string optionalDateCheck, string saveWithForceUnlock, System.IO.Stream uploadStream, string type, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "PUT", "LORVINIARest/stream/artifacts/manageddocs/series/{0}/workingcopy", seriesId);
            call.SetOptionalParameter("documentSize", documentSize);
            call.SetOptionalParameter("optionalDateCheck", optionalDateCheck);
            call.SetOptionalParameter("saveWithForceUnlock", saveWithForceUnlock);
            call.SetOptionalParameter("type", type);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new FileSender(uploadStream);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Removes the artifact with a DELETE on the base artifact path. BasicSender and
        /// BasicReceiver are used, so this method neither sends a body nor reads a result.
        /// </summary>
        public void DeleteArtifact(string artifactId, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "DELETE", "LORVINIARest/stream/artifacts/{0}", artifactId);
            var receiver = new BasicReceiver();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
        }

        /// <summary>
        /// Callback form of the delete. It keeps the name DeleteArtifact without an Async suffix,
        /// and its required Action parameter is what sets it apart from the synchronous overload,
        /// so a call that passes no callback resolves to the synchronous one.
        /// </summary>
        public RestMethodCall DeleteArtifact(string artifactId, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "DELETE", "LORVINIARest/stream/artifacts/{0}", artifactId);
            var receiver = new BasicReceiver(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }
    }
}
