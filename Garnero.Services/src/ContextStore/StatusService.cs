namespace Garnero.Services.ContextStore
{
  using Garnero.Services.Rest;

  #region StatusService

	/// <summary>
	/// Provides access to the <c>status</c> context.
	/// </summary>
  internal class StatusService : RestService, IStatusService
	{
    #region Public Methods
    #region Constructors

    /// <summary>
    /// Creates an instance.
    /// </summary>
    /// <param name="server"></param>
    public StatusService(LorviniaServer server) : base(server)
    {
    }

    #endregion
    #region GetServerStatus(StatusService)

    /// <summary>
    /// Get a new <see cref="string"/> synchronously.
    /// </summary>
    /// <returns><inheritdoc cref="string" path="/doc/summary"/></returns>
    public string GetServerStatus()
    {
      // Status uses a plain RestMethodCall on the server rather than a session, so it needs no
      // sign-in and takes no impersonation settings.
      RestMethodCall methodCall = new RestMethodCall(Server, "GET", "LORVINIAStatus/status/getstatus", new string[] {});
      // The status reply is read as raw text instead of XML, so no data type is parsed from it.
      TextReceiver receiver = new TextReceiver();
      var sender = new BasicSender();

      methodCall.ExecuteSynchronous(sender, receiver);

      return receiver.Text;
    }

    /// <summary>
    /// Get a new <see cref="string"/> asynchronously.
    /// </summary>
    /// <param name="successCallback">The function that will be called when the call has been processed successfully.</param>
    /// <param name="errorCallback">The function that will be called when some error has happened.</param>
    /// <returns><inheritdoc cref="string" path="/doc/summary"/></returns>
    public RestMethodCall GetServerStatusAsync(System.Action<string> successCallback, System.Action<RestException> errorCallback = null)
    {
      // Same unauthenticated status request as the synchronous method, with the text delivered
      // through successCallback.
      RestMethodCall methodCall = new RestMethodCall(Server, "GET", "LORVINIAStatus/status/getstatus", new string[] {});
      TextReceiver receiver = new TextReceiver(successCallback, errorCallback);
      var sender = new BasicSender();
      
      methodCall.ExecuteAsynchronous(sender, receiver);
    
      return methodCall;
    }

    #endregion
    #region UnitTestThrowLorviniaException(StatusService)

    /// <summary>
    /// Unit test throw lorvinia exception synchronously.
    /// </summary>
    /// <param name="httpErrorCode"><inheritdoc cref="string" path="/doc/summary"/></param>
    /// <param name="lorviniaErrorCode"><inheritdoc cref="string" path="/doc/summary"/></param>
    /// <param name="lorviniaErrorDescription"><inheritdoc cref="string" path="/doc/summary"/></param>
    /// <returns><inheritdoc cref="string" path="/doc/summary"/></returns>
    public string UnitTestThrowLorviniaException(string httpErrorCode, string lorviniaErrorCode, string lorviniaErrorDescription)
    {
      // The three arguments fill the {0}/{1}/{2} path slots in order, so swapping them changes
      // which error the server is asked to produce.
      RestMethodCall methodCall = new RestMethodCall(Server, "GET", "LORVINIAStatus/status/unittest/throwkmcsexception/{0}/{1}/{2}", new string[] {httpErrorCode, lorviniaErrorCode, lorviniaErrorDescription});
      TextReceiver receiver = new TextReceiver();
      var sender = new BasicSender();

      // This call is expected to end in an error from the server; in the synchronous form that
      // error reaches the caller through ExecuteSynchronous rather than as returned text.
      methodCall.ExecuteSynchronous(sender, receiver);

      return receiver.Text;
    }

    /// <summary>
    /// Unit test throw lorvinia exception asynchronously.
    /// </summary>
    /// <param name="httpErrorCode"><inheritdoc cref="string" path="/doc/summary"/></param>
    /// <param name="lorviniaErrorCode"><inheritdoc cref="string" path="/doc/summary"/></param>
    /// <param name="lorviniaErrorDescription"><inheritdoc cref="string" path="/doc/summary"/></param>
    /// <param name="successCallback">The function that will be called when the call has been processed successfully.</param>
    /// <param name="errorCallback">The function that will be called when some error has happened.</param>
    /// <returns><inheritdoc cref="string" path="/doc/summary"/></returns>
    public RestMethodCall UnitTestThrowLorviniaExceptionAsync(string httpErrorCode, string lorviniaErrorCode, string lorviniaErrorDescription, System.Action<string> successCallback, System.Action<RestException> errorCallback = null)
    {
      // Asynchronous form of the same request; the error it provokes is passed to errorCallback
      // when one is given.
      RestMethodCall methodCall = new RestMethodCall(Server, "GET", "LORVINIAStatus/status/unittest/throwkmcsexception/{0}/{1}/{2}", new string[] {httpErrorCode, lorviniaErrorCode, lorviniaErrorDescription});
      TextReceiver receiver = new TextReceiver(successCallback, errorCallback);
      var sender = new BasicSender();
      
      methodCall.ExecuteAsynchronous(sender, receiver);
    
      return methodCall;
    }

    #endregion
    #endregion
  }

  #endregion
}
