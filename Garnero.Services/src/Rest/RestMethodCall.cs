/*
 * Runs one HTTP call against a RestServer using HttpWebRequest's asynchronous methods. A Sender
 * writes the request headers and body, and a Receiver reads the reply. The call moves through the
 * State values under stateLock, and the completed event is set when it ends. Asynchronous callers
 * get results through the receiver's callbacks, dispatched by ThreadDispatcher; ExecuteSynchronous
 * waits on completed and throws any stored RestException instead. A thread-pool timeout aborts the
 * request if the first callback does not arrive within the server's RequestTimeout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Garnero.Services.ContextStore;
using System.Linq;
using Ionic.Zlib;

namespace Garnero.Services.Rest
{
    public class RestMethodCall
    {
        /// <summary>
        /// GET goes Created, WaitingForResponse, ReceivingResponse, Completed; other methods pass
        /// through Connecting and SendingRequest before WaitingForResponse. Aborted is final,
        /// because SetState never leaves it.
        /// </summary>
        private enum State
        {
            Created,
            Connecting,
            SendingRequest,
            WaitingForResponse,
            ReceivingResponse,
            Completed,
            Aborted
        }

        /// <summary>
        /// Query parameters added by SetOptionalParameter, appended to the path when the call
        /// starts.
        /// </summary>
        private readonly Dictionary<string, string> optionalParameters = new Dictionary<string, string>();

        private readonly RestServer server;

        private HttpWebRequest webRequest;
        /// <summary>
        /// Created by StartTimeout and signalled by StopTimeout to cancel the pending timeout.
        /// </summary>
        private ManualResetEvent stopTimeout;

        private readonly string method;
        /// <summary>
        /// The path after formatting with the constructor's parameters and, once the call has
        /// started, with the query string appended.
        /// </summary>
        private string path;

        private readonly object stateLock = new object();
        private State state = State.Created;

        /// <summary>
        /// Set only by ExecuteSynchronous. It makes success skip receiver.Callback and makes
        /// RaiseException store the error instead of dispatching it.
        /// </summary>
        private bool calledSynchronously;

        /// <summary>
        /// Set when the call ends by success, error, abort or timeout; ExecuteSynchronous waits on
        /// it and WaitHandle exposes it.
        /// </summary>
        private readonly ManualResetEvent completed = new ManualResetEvent(false);

        private Receiver receiver;
        /// <summary>
        /// The error stored by RaiseException for ExecuteSynchronous to rethrow.
        /// </summary>
        private RestException synchronousException;

        public RestMethodCall(RestServer server, string method, string path, params string[] parameters)
        {
            this.server = server;
            // Each parameter fills a placeholder in path through string.Format; for example
            // "items/{0}" with "42" gives "items/42". A null or empty parameter throws
            // ArgumentException.
            if (parameters != null)
            {
                foreach (string parameter in parameters)
                    if (string.IsNullOrEmpty(parameter)) throw new ArgumentException("Invalid path parameter.");
                this.path = string.Format(path, parameters);
            }
            this.method = method;
        }

        public void SetOptionalParameter(string name, string value)
        {
            // Dictionary.Add throws when the same name is set twice; a null or empty value is kept
            // but left out of the query.
            optionalParameters.Add(name, value);
        }

        /// <summary>
        /// Has effect only before the call ends. It marks the state Aborted first, so
        /// HandleException treats the resulting WebException as an abort and only sets completed,
        /// with no error raised or thrown.
        /// </summary>
        public void Abort()
        {
            lock (stateLock)
            {
                if (state != State.Completed && state != State.Aborted)
                {
                    state = State.Aborted;
                    webRequest.Abort();
                }
            }
        }

        public WaitHandle WaitHandle
        {
            get
            {
                return completed;
            }
        }

        /// <summary>
        /// Ignores every change once the call is Aborted, so later steps cannot overwrite an abort.
        /// </summary>
        private void SetState(State state)
        {
            lock (stateLock)
            {
                if (this.state != State.Aborted)
                {
                    this.state = state;
                }
            }
        }

        private State GetState()
        {
            State result;
            lock (stateLock)
            {
                result = state;
            }
            return result;
        }

        /// <summary>
        /// Registers a one-shot wait on a new stopTimeout event for server.RequestTimeout. If the
        /// event is not set in time, the request is aborted; this surfaces as a WebException with
        /// status RequestCanceled, which HandleException reports as a time-out. If the event is set
        /// first, the wait is only unregistered.
        /// </summary>
        private void StartTimeout()
        {
            stopTimeout = new ManualResetEvent(false);
            RegisteredWaitHandle registeredTimeoutWaitHandle = null;
            registeredTimeoutWaitHandle = ThreadPool.RegisterWaitForSingleObject(stopTimeout, (timeoutState, timedOut) => {
                if (timedOut)
                {
                    registeredTimeoutWaitHandle.Unregister(null);
                    webRequest.Abort();
                }
                else
                {
                    registeredTimeoutWaitHandle.Unregister(null);
                }
            }, null, server.RequestTimeout, true);
        }

        /// <summary>
        /// Called at the start of the first completion callback. The timeout therefore covers
        /// connecting and the wait for the first response or request stream. It does not cover body
        /// transfer or, for non-GET methods, the wait for the reply after sending.
        /// </summary>
        private void StopTimeout()
        {
            stopTimeout.Set();
        }

        /// <summary>
        /// Runs the call and blocks until completed is set. Success returns normally, and results
        /// are read from the receiver's properties because its success callback is not called. A
        /// raised error is rethrown here. An aborted call returns without an exception.
        /// </summary>
        public void ExecuteSynchronous(Sender sender, Receiver receiver)
        {
            calledSynchronously = true;
            this.receiver = receiver;
            // Mono's HttpWebRequest runs its own continuations on the caller's TaskScheduler; inside
            // a task of a limited-concurrency scheduler whose slots are all waiting here (the export's
            // DownloadManager) they never run. Such a caller's request starts on the default scheduler.
            if (TaskScheduler.Current != TaskScheduler.Default)
                Task.Factory.StartNew(() => ExecuteAsynchronous(sender, receiver), CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).GetAwaiter().GetResult();
            else
                ExecuteAsynchronous(sender, receiver);
            completed.WaitOne();
            if (synchronousException != null)
            {
                throw synchronousException;
            }
        }

        /// <summary>
        /// Builds the URL, prepares headers, starts the timeout and begins the request; it returns
        /// before the reply arrives.
        /// </summary>
        public void ExecuteAsynchronous(Sender sender, Receiver receiver)
        {
            this.receiver = receiver;

            var sb = new StringBuilder();
            bool first = true;
            // Each non-empty value is escaped with Uri.EscapeDataString, while keys are not
            // escaped. For example q = "a b" and page = "2" give "?q=a%20b&page=2", in the
            // dictionary's enumeration order.
            foreach (var key in optionalParameters.Keys)
            {
                var value = optionalParameters[key];
                if (!string.IsNullOrEmpty(value))
                {
                    sb.Append((first) ? "?" : "&");
                    first = false;
                    sb.Append(string.Format("{0}={1}", key, Uri.EscapeDataString(value)));
                }
            }

            // The query is appended to path itself, so path holds it from here on.
            path += sb.ToString();
            webRequest = (HttpWebRequest)WebRequest.Create(new Uri(server.Url + "/" + path));
            webRequest.Method = method;

            // Chunked and unbuffered, so a file upload streams to the network without first being
            // held in memory or needing its length up front.
            if (sender is FileSender)
            {
                webRequest.AllowWriteStreamBuffering = false;
                webRequest.SendChunked = true;
                
            }

            // PrepareRequest runs before the sender's SetHeaders, so a sender setting the same
            // header replaces a subclass's value. Both run before the timeout starts, so an
            // exception here reaches the caller with no timeout registered.
            PrepareRequest(webRequest);
            sender.SetHeaders(webRequest);

            StartTimeout();

            // Mono's HttpWebRequest completes through the caller's SynchronizationContext, which a
            // user-interface thread blocked in ExecuteSynchronous never runs. The request starts
            // without one, so its callbacks run on the thread pool as they do on .NET Framework.
            var callerContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                // GET sends no body, so it goes straight to the response; every other method first
                // opens the request stream for the sender.
                if (method == "GET")
                {
                    SetState(State.WaitingForResponse);
                    webRequest.BeginGetResponse(getResponseResult =>
                    {
                        StopTimeout();
                        SetState(State.ReceivingResponse);
                        try
                        {
                            using (var response = (HttpWebResponse)webRequest.EndGetResponse(getResponseResult))
                            {
                                // ReadHeaders runs for any reply that arrived without an
                                // exception, but the body is read only on 200 OK; for example a
                                // 204 reply still reaches the success callback with nothing read.
                                // HttpWebRequest throws WebException for error statuses, which
                                // lands in HandleException.
                                receiver.ReadHeaders(response);
                                if (response.StatusCode == HttpStatusCode.OK)
                                {
                                    using (var responseBodyStream = response.GetResponseStream())
                                    {
                                        receiver.ReceiveBody(responseBodyStream);
                                    
                                    }
                                }
                                // Success is dispatched to the receiver only for asynchronous
                                // calls. Because the dispatch sits inside the try, an exception
                                // from the callback is passed to HandleException.
                                if (!calledSynchronously)
                                {
                                    ThreadDispatcher.Execute(() => receiver.Callback());
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            HandleException(exception);
                        }
                        // Reached after success and after a handled error alike, so a synchronous
                        // waiter is released either way.
                        SetState(State.Completed);
                        completed.Set();
                    }, null);
                }
                else
                {
                    SetState(State.Connecting);
                    webRequest.BeginGetRequestStream(getRequestStreamResult =>
                    {
                        StopTimeout();
                        SetState(State.SendingRequest);
                        try
                        {
                            // Disposing the request stream ends the body before the response is
                            // requested.
                            using (var requestBodyStream = webRequest.EndGetRequestStream(getRequestStreamResult))
                            {
                                sender.SendBody(requestBodyStream);
                            }
                            SetState(State.WaitingForResponse);
                            // Nested, so the response is requested only after the body has been
                            // fully written.
                            webRequest.BeginGetResponse(getResponseResult =>
                            {
                                SetState(State.ReceivingResponse);
                                try
                                {
                                    using (var response = (HttpWebResponse)webRequest.EndGetResponse(getResponseResult))
                                    {
                                        receiver.ReadHeaders(response);
                                        if (response.StatusCode == HttpStatusCode.OK)
                                        {
                                            using (var responseBodyStream = response.GetResponseStream())
                                            {
                                                receiver.ReceiveBody(responseBodyStream);
                                                if (responseBodyStream != null) responseBodyStream.Close();
                                            }
                                        }
                                        if (!calledSynchronously)
                                        {
                                            ThreadDispatcher.Execute(() => receiver.Callback());
                                        }
                                    }
                                }
                                catch (Exception exception)
                                {
                                    HandleException(exception);
                                }
                                SetState(State.Completed); 
                                completed.Set();
                            }, null);
                        }
                        catch (Exception exception)
                        {
                            // This catch covers failures opening the stream or sending the body;
                            // the reply callback has its own catch, and each path sets Completed
                            // and completed itself.
                            HandleException(exception);
                            SetState(State.Completed);
                            completed.Set();
                        }
                    }, null);
                }
            }
            finally
            {
                // Restores the caller's context once the Begin call has returned, whether or not
                // it threw.
                SynchronizationContext.SetSynchronizationContext(callerContext);
            }
        }

        /// <summary>
        /// Hook run before the sender's headers; the base adds nothing.
        /// </summary>
        protected virtual void PrepareRequest(HttpWebRequest webRequest)
        {
        }

        /// <summary>
        /// Turns a failure into a RestException for RaiseException, in this order. A
        /// SecurityException becomes a connection failure. For a WebException, an aborted call only
        /// sets completed, a RequestCanceled status as left by the timeout's abort becomes a
        /// time-out, and an HTTP error reply is converted by GetRestExceptionFromResponse. Anything
        /// else is wrapped as UnknownError with the original as the inner exception.
        /// </summary>
        protected virtual void HandleException(Exception exception)
        {
            if (exception is System.Security.SecurityException)
            {
                RaiseException(new RestException("Security exception when trying to connect to server.", RestErrorType.ConnectionFailure));
                return;
            }
            if (exception is WebException)
            {
                var webException = exception as WebException;
                if (GetState() == State.Aborted)
                {
                    completed.Set();
                    return;
                }
                if (webException.Status == WebExceptionStatus.RequestCanceled)
                {
                    RaiseException(new RestException("Failed to connect to server. - Time Out", RestErrorType.ConnectionFailure));
                    return;
                }
                if (webException.Response != null)
                {
                    var webResponse = webException.Response as HttpWebResponse;
                    if (webResponse != null)
                    {
                        // The using disposes the error reply after its body has been read into the
                        // exception.
                        using (webResponse) RaiseException(GetRestExceptionFromResponse(webResponse));
                        return;
                    }
                }
            }
            RaiseException(new RestException("Unrecognised error.", RestErrorType.UnknownError, exception));
        }

        /// <summary>
        /// Maps an error reply's status code to a RestErrorType and builds the message from the
        /// body where the content type allows.
        /// </summary>
        private RestException GetRestExceptionFromResponse(HttpWebResponse webResponse)
        {
            string contentEncoding = "";
            contentEncoding = webResponse.Headers["Content-Encoding"];

            Stream stream = null;
            // Only gzip is undone here, by a case-sensitive match; other encodings are read as
            // sent.
            if (contentEncoding != null && contentEncoding.Contains("gzip"))
            {
                stream = new GZipStream(webResponse.GetResponseStream(), CompressionMode.Decompress);
            }
            else
            {
                stream = webResponse.GetResponseStream();
            }

            HttpStatusCode statusCode = webResponse.StatusCode;
            switch (statusCode)
            {
                case HttpStatusCode.Unauthorized:
                    // A 401 on a login route means the credentials were not recognised.
                    return new RestException("Authorization failed.", path.StartsWith("LORVINIASession/") ? RestErrorType.UnrecognisedUsernameOrPassword : RestErrorType.AuthorizationError, webResponse.StatusCode);
                case HttpStatusCode.Forbidden:
                    return new RestException("Access is Forbidden to this resource", RestErrorType.AccessForbidden, webResponse.StatusCode);
                case HttpStatusCode.NotFound:
                    return new RestException("Resource Not Found", RestErrorType.HttpError, webResponse.StatusCode);
                // For a 400 with content type exactly "application/xml", the body is deserialized
                // as an ErrorList and the first entry's ErrorMessage becomes the message, or an
                // empty message if the list is empty; the list is kept on the exception. Any other
                // content type, including one with parameters, has its body read as text.
                case HttpStatusCode.BadRequest:
                    if (webResponse.ContentType == "application/xml")
                    {
                        var xmlSerializer = new XmlSerializer(typeof(ErrorList));
                        var errorList = (ErrorList)xmlSerializer.Deserialize(stream);
                        var message = "";
                        if (errorList != null)
                        {
                            var error = errorList.FirstOrDefault();
                            if (error != null)
                            {
                                message = error.ErrorMessage;
                            }
                        }
                        return new RestException(message, RestErrorType.HttpError, webResponse.StatusCode, errorList);
                    }
                    using (var responseBodyStream = stream)
                    {
                        var message = new StreamReader(stream).ReadToEnd();
                        return new RestException(message, RestErrorType.HttpError, webResponse.StatusCode);
                    }
                // Other statuses use the body as the message only for content type exactly
                // "text/plain"; otherwise the message names the content type, for example
                // "ContentType: text/html" for an HTML error page.
                default:
                    if (webResponse.ContentType == "text/plain")
                    {
                        using (var responseBodyStream = stream)
                        {
                            var message = new StreamReader(stream).ReadToEnd();
                            return new RestException(message, RestErrorType.HttpError, webResponse.StatusCode);
                        }
                    }
                    return new RestException(string.Format("ContentType: {0}", webResponse.ContentType), RestErrorType.HttpError, webResponse.StatusCode);
            }
        }

        /// <summary>
        /// For a synchronous call the error is stored and completed is set, so the waiting caller
        /// wakes and throws it. Otherwise the error goes to the receiver's error callback through
        /// ThreadDispatcher.
        /// </summary>
        protected void RaiseException(RestException exception)
        {
            if (calledSynchronously)
            {
                synchronousException = exception;
                completed.Set();
            }
            else
            {
                ThreadDispatcher.Execute(() => receiver.Callback(exception));
            }
        }
    }
}
