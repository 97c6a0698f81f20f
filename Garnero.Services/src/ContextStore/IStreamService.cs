namespace Garnero.Services.ContextStore
{
    using System;
    using Garnero.Services.Rest;

    public interface IStreamService : IRestService
    {
        void GetArtifactAsPDF(string artifactId, System.IO.Stream downloadStream, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetArtifactAsPDFAsync(string artifactId, System.IO.Stream downloadStream, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns a string as well as writing the content to downloadStream. containerId is
        /// optional and comes last in both forms.
        /// </summary>
        string GetArtifactBinaryContent(string artifactId, System.IO.Stream downloadStream, ImpersonationSettings impersonationSettings = null, string containerId = null);
        RestMethodCall GetArtifactBinaryContentAsync(string artifactId, System.IO.Stream downloadStream, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null, string containerId = null);
        /// <summary>
        /// Unlike GetArtifactBinaryContent, requestSource is required here. dmsIdentifier is
        /// optional in this form but required in the callback form, which is named
        /// GetArtifactBinaryContentAsyncNew.
        /// </summary>
        void GetArtifactBinaryContentNew(string artifactId, System.IO.Stream downloadStream, string requestSource, string dmsIdentifier = null, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetArtifactBinaryContentAsyncNew(string artifactId, System.IO.Stream downloadStream, string requestSource, string dmsIdentifier, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Addressed by nodeId rather than an artifact id, and the result goes into downloadStream.
        /// </summary>
        void GetEmailStubs(string nodeId, System.IO.Stream downloadStream, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetEmailStubsAsync(string nodeId, System.IO.Stream downloadStream, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void GetArtifactBinaryContentWithFilename(string artifactId, System.IO.Stream downloadStream, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetArtifactBinaryContentWithFilenameAsync(string artifactId, System.IO.Stream downloadStream, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns the preview as a string. The text-only form below adds numchars, which is passed
        /// as a string, not a number.
        /// </summary>
        string GetArtifactPreview(string artifactId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetArtifactPreviewAsync(string artifactId, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// The highlight and page-range parameters are all strings, so pages 1 to 3 are given as
        /// "1" and "3". The call returns a Preview object.
        /// </summary>
        Preview GetArtifactPreviewAsObject(string artifactId, string highLightString, string highLightWords, string fromPageNo, string toPageNo, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetArtifactPreviewAsObjectAsync(string artifactId, string highLightString, string highLightWords, string fromPageNo, string toPageNo, Action<Preview> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes the same arguments as GetArtifactPreviewAsObject but returns nothing and has no
        /// stream parameter, so its callback form only signals completion.
        /// </summary>
        void GetArtifactPreviewDynamicContentType(string artifactId, string highLightString, string highLightWords, string fromPageNo, string toPageNo, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetArtifactPreviewDynamicContentTypeAsync(string artifactId, string highLightString, string highLightWords, string fromPageNo, string toPageNo, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes two file paths as strings alongside the artifact id and returns nothing.
        /// </summary>
        void GetArtifactPreviewDynamicContentTypeDependencies(string artifactId, string filepath1, string filepath2, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetArtifactPreviewDynamicContentTypeDependenciesAsync(string artifactId, string filepath1, string filepath2, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        string GetArtifactPreviewTextOnly(string artifactId, string numchars, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetArtifactPreviewTextOnlyAsync(string artifactId, string numchars, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void GetAttachedDocAsPDF(string attachedDocId, System.IO.Stream downloadStream, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetAttachedDocAsPDFAsync(string attachedDocId, System.IO.Stream downloadStream, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Two overloads fetch an attached doc's binary. This one takes the artifact id, filename
        /// and contentHash as strings, and the next takes an AttachedDoc object.
        /// GetAttachedDocBinaryByID fetches by the attached doc's own id.
        /// </summary>
        void GetAttachedDocBinary(string artifactId, string filename, string contentHash, System.IO.Stream downloadStream, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetAttachedDocBinaryAsync(string artifactId, string filename, string contentHash, System.IO.Stream downloadStream, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void GetAttachedDocBinary(AttachedDoc attachedDoc, System.IO.Stream downloadStream, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetAttachedDocBinaryAsync(AttachedDoc attachedDoc, System.IO.Stream downloadStream, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void GetAttachedDocBinaryByID(string attachedDocId, System.IO.Stream downloadStream, ImpersonationSettings impersonationSettings = null, string containerId = null);
        RestMethodCall GetAttachedDocBinaryByIDAsync(string attachedDocId, System.IO.Stream downloadStream, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null, string containerId = null);
        /// <summary>
        /// Attached-doc previews take only a page range, without the highlight parameters that the
        /// artifact previews have.
        /// </summary>
        Preview GetAttachedDocPreviewAsObject(string attachedDocId, string fromPageNo, string toPageNo, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetAttachedDocPreviewAsObjectAsync(string attachedDocId, string fromPageNo, string toPageNo, Action<Preview> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void GetAttachedDocPreviewDynamicContentType(string attachedDocId, string fromPageNo, string toPageNo, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetAttachedDocPreviewDynamicContentTypeAsync(string attachedDocId, string fromPageNo, string toPageNo, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes a filename alongside the artifact id and writes the file into downloadStream.
        /// </summary>
        void GetBinaryFileForEmail(string artifactId, string filename, System.IO.Stream downloadStream, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetBinaryFileForEmailAsync(string artifactId, string filename, System.IO.Stream downloadStream, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns the HTML as a string rather than writing it to a stream.
        /// </summary>
        string GetHtmlRenditionOfEmail(string artifactId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetHtmlRenditionOfEmailAsync(string artifactId, Action<string> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Upload. contentHash goes with the stream, and fileNamePart, contentType and
        /// overrideHashValidation are optional and sent as given (named so by ValvaLin's callers).
        /// </summary>
        void SetArtifactBinaryContent(string artifactId, string contentHash, System.IO.Stream uploadStream, ImpersonationSettings impersonationSettings = null, string fileNamePart = null, string contentType = null, string overrideHashValidation = null);
        /// <summary>
        /// The callbacks come before impersonationSettings and the three optional upload strings.
        /// Setting contentType positionally therefore also means passing errorCallback,
        /// impersonationSettings and fileNamePart, which named arguments avoid.
        /// </summary>
        RestMethodCall SetArtifactBinaryContentAsync(string artifactId, string contentHash, System.IO.Stream uploadStream, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null, string fileNamePart = null, string contentType = null, string overrideHashValidation = null);
        /// <summary>
        /// documentSize, optionalDateCheck, saveWithForceUnlock and type are all strings and none
        /// is optional, so each must be supplied as text. Only impersonationSettings may be
        /// omitted.
        /// </summary>
        void SupersedeDocumentSeriesWorkingCopy(string seriesId, string documentSize, string optionalDateCheck, string saveWithForceUnlock, System.IO.Stream uploadStream, string type, ImpersonationSettings impersonationSettings = null);
        RestMethodCall SupersedeDocumentSeriesWorkingCopyAsync(string seriesId, string documentSize, string optionalDateCheck, string saveWithForceUnlock, System.IO.Stream uploadStream, string type, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// The callback form reuses the name DeleteArtifact without an Async suffix and is told
        /// apart only by its successCallback and errorCallback parameters.
        /// </summary>
        void DeleteArtifact(string artifactId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall DeleteArtifact(string artifactId, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
    }
}
