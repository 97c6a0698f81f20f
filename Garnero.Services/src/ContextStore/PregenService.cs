using System;
using System.IO;
using System.Security.Cryptography;
using Garnero.Services.Rest;

/*
 * Pregen service interface implementation
 */


namespace Garnero.Services.ContextStore
{
	/// <summary>
	/// This service downloads stored e-mail files for a container and writes them to a stream
	/// supplied by the caller.
	/// </summary>
	internal class PregenService : LorviniaAuthenticatedService, IPregenService
	{
		public PregenService(LorviniaSession session) : base(session) {}


/// <summary>
/// Downloads the email file(s) contained within a container
/// </summary>
/// <param name="downloadStream">The Stream to write the downloaded file(s) to</param>
/// <param name="containerId">The ID of the container whose file are to be downloaded</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public void DownloadContainerEmailArtifacts(string containerId, Stream downloadStream, ImpersonationSettings impersonationSettings = null)
		{	
				// Unlike the permissions endpoints, this URL has only the container id as its
				// placeholder and no user id segment.
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"GET", "LORVINIARest/pregen/download/containers/{0}/artifacts/emails", new string[] { containerId });
				// The FileReceiver writes the response into the caller's stream. The caller owns
				// that stream and must keep it open until the call completes.
				FileReceiver receiver = new FileReceiver(downloadStream);
				BasicSender XmlSender = new BasicSender();
				methodCall.ExecuteSynchronous(XmlSender, receiver, impersonationSettings);
			return;
		}
		
		
/// <summary>
/// Downloads the email file(s) contained within a container
/// </summary>
/// <param name="downloadStream">The Stream to write the downloaded file(s) to</param>
/// <param name="containerId">The ID of the container whose file are to be downloaded</param>
/// <param name="successCallback">The method to call on successful completion of the method</param>
/// <param name="errorCallback">An optional method to call if the method fails</param>
/// <param name="impersonationSettings">An optional object containing details of users to impersonate during this call</param>
		public RestMethodCall DownloadContainerEmailArtifactsAsync(string containerId, Stream downloadStream, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
		{	
				LorviniaMethodCall methodCall = new LorviniaMethodCall(Session,
										"GET", "LORVINIARest/pregen/download/containers/{0}/artifacts/emails", new string[] { containerId });
				// In the background form the stream is written after this method returns. It must
				// stay open and must not be used elsewhere until a callback fires.
				FileReceiver receiver = new FileReceiver(downloadStream, successCallback, errorCallback);
				BasicSender XmlSender = new BasicSender();
				// The call returns before the download finishes. Completion is signalled only
				// through the callbacks.
				methodCall.ExecuteAsynchronous(XmlSender, receiver, impersonationSettings);
			return methodCall;
		}
	}
}
