namespace Garnero.Services.ContextStore
{
  using Garnero.Services.Rest;

  #region QueueService

	/// <summary>
	/// Provides access to the <c>queue</c> context.
	/// </summary>
  internal class QueueService : LorviniaAuthenticatedService, IQueueService
	{
    #region Public Methods
    #region Constructors

    /// <summary>
    /// Creates an instance.
    /// </summary>
    /// <param name="session"></param>
    public QueueService(LorviniaSession session) : base(session)
    {
    }

    #endregion
    #region CreateSimpleQueue(QueueService)

    /// <summary>
    /// Create a new <see cref="SimpleQueue"/> synchronously.
    /// </summary>
    /// <param name="simpleQueue"><inheritdoc cref="SimpleQueue" path="/doc/summary"/></param>
    /// <param name="impersonationSettings"><inheritdoc cref="OAuth"/></param>
    /// <returns><inheritdoc cref="SimpleQueue" path="/doc/summary"/></returns>
    public SimpleQueue CreateSimpleQueue(SimpleQueue simpleQueue, ImpersonationSettings impersonationSettings = null)
    {
      // Creating a queue uses PUT with no path arguments; the queue itself, including its name,
      // travels in the request body rather than in the URL.
      LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/queue/simplequeues", new string[] {});
      // A receiver built without callbacks is read only after ExecuteSynchronous returns, so
      // DataObject holds the parsed reply at that point.
      XmlReceiver<SimpleQueue> receiver = new XmlReceiver<SimpleQueue>();
      var sender = new XmlSender<SimpleQueue>(simpleQueue);

      // Passing null impersonation settings runs the call as the signed-in session's own user;
      // otherwise it acts on behalf of the user those settings describe.
      methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);

      return receiver.DataObject;
    }

    /// <summary>
    /// Create a new <see cref="SimpleQueue"/> asynchronously.
    /// </summary>
    /// <param name="simpleQueue"><inheritdoc cref="SimpleQueue" path="/doc/summary"/></param>
    /// <param name="successCallback">The function that will be called when the call has been processed successfully.</param>
    /// <param name="errorCallback">The function that will be called when some error has happened.</param>
    /// <param name="impersonationSettings"><inheritdoc cref="OAuth"/></param>
    /// <returns><inheritdoc cref="SimpleQueue" path="/doc/summary"/></returns>
    public RestMethodCall CreateSimpleQueueAsync(SimpleQueue simpleQueue, System.Action<SimpleQueue> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
    {
      // The async variant builds the same request as the synchronous one; keep the verb and path
      // identical in both when changing either.
      LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/queue/simplequeues", new string[] {});
      // Results reach the caller only through these callbacks; errorCallback may be null, so
      // errors are then not reported to the caller here.
      XmlReceiver<SimpleQueue> receiver = new XmlReceiver<SimpleQueue>(successCallback, errorCallback);
      var sender = new XmlSender<SimpleQueue>(simpleQueue);
      
      methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    
      // The call object is returned so the caller can keep a handle on the request that is still
      // running.
      return methodCall;
    }

    #endregion
    #region DequeueSimpleQueueMessage(QueueService)

    /// <summary>
    /// Dequeue a new <see cref="SimpleQueueMessage"/> synchronously.
    /// </summary>
    /// <param name="queueName"><inheritdoc cref="SimpleQueue.Name" path="/doc/summary"/></param>
    /// <param name="impersonationSettings"><inheritdoc cref="OAuth"/></param>
    /// <returns><inheritdoc cref="SimpleQueueMessage" path="/doc/summary"/></returns>
    public SimpleQueueMessage DequeueSimpleQueueMessage(string queueName, ImpersonationSettings impersonationSettings = null)
    {
      // Dequeue is sent as a GET even though it removes the message from the queue, so it must not
      // be retried blindly the way a plain read could be.
      LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/queue/simplequeues/{0}/simplequeuemessage/dequeue", new string[] {queueName});
      XmlReceiver<SimpleQueueMessage> receiver = new XmlReceiver<SimpleQueueMessage>();
      // BasicSender is used because a GET carries no body; the queue name goes into the {0} slot
      // of the path.
      var sender = new BasicSender();

      methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);

      return receiver.DataObject;
    }

    /// <summary>
    /// Dequeue a new <see cref="SimpleQueueMessage"/> asynchronously.
    /// </summary>
    /// <param name="queueName"><inheritdoc cref="SimpleQueue.Name" path="/doc/summary"/></param>
    /// <param name="successCallback">The function that will be called when the call has been processed successfully.</param>
    /// <param name="errorCallback">The function that will be called when some error has happened.</param>
    /// <param name="impersonationSettings"><inheritdoc cref="OAuth"/></param>
    /// <returns><inheritdoc cref="SimpleQueueMessage" path="/doc/summary"/></returns>
    public RestMethodCall DequeueSimpleQueueMessageAsync(string queueName, System.Action<SimpleQueueMessage> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
    {
      // Same GET dequeue as the synchronous method; each call takes one message out of the queue
      // on the server.
      LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/queue/simplequeues/{0}/simplequeuemessage/dequeue", new string[] {queueName});
      XmlReceiver<SimpleQueueMessage> receiver = new XmlReceiver<SimpleQueueMessage>(successCallback, errorCallback);
      var sender = new BasicSender();
      
      methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    
      return methodCall;
    }

    #endregion
    #region EnqueueSimpleMessage(QueueService)

    /// <summary>
    /// Enqueue a new <see cref="SimpleQueueMessage"/> synchronously.
    /// </summary>
    /// <param name="queueName"><inheritdoc cref="SimpleQueue.Name" path="/doc/summary"/></param>
    /// <param name="simpleQueueMessage"><inheritdoc cref="SimpleQueueMessage" path="/doc/summary"/></param>
    /// <param name="impersonationSettings"><inheritdoc cref="OAuth"/></param>
    /// <returns><inheritdoc cref="SimpleQueueMessage" path="/doc/summary"/></returns>
    public SimpleQueueMessage EnqueueSimpleMessage(string queueName, SimpleQueueMessage simpleQueueMessage, ImpersonationSettings impersonationSettings = null)
    {
      // Enqueue uses PUT with the queue name in the path and the message in the XML body; the
      // server answers with a message object.
      LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/queue/simplequeues/{0}/simplequeuemessage/enqueue", new string[] {queueName});
      XmlReceiver<SimpleQueueMessage> receiver = new XmlReceiver<SimpleQueueMessage>();
      var sender = new XmlSender<SimpleQueueMessage>(simpleQueueMessage);

      methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);

      // The returned message is what the server sent back, which may differ from the one passed
      // in.
      return receiver.DataObject;
    }

    /// <summary>
    /// Enqueue a new <see cref="SimpleQueueMessage"/> asynchronously.
    /// </summary>
    /// <param name="queueName"><inheritdoc cref="SimpleQueue.Name" path="/doc/summary"/></param>
    /// <param name="simpleQueueMessage"><inheritdoc cref="SimpleQueueMessage" path="/doc/summary"/></param>
    /// <param name="successCallback">The function that will be called when the call has been processed successfully.</param>
    /// <param name="errorCallback">The function that will be called when some error has happened.</param>
    /// <param name="impersonationSettings"><inheritdoc cref="OAuth"/></param>
    /// <returns><inheritdoc cref="SimpleQueueMessage" path="/doc/summary"/></returns>
    public RestMethodCall EnqueueSimpleMessageAsync(string queueName, SimpleQueueMessage simpleQueueMessage, System.Action<SimpleQueueMessage> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
    {
      // Must match the synchronous enqueue request; the message is serialized when the sender is
      // built here, before the asynchronous call starts.
      LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "PUT", "LORVINIARest/queue/simplequeues/{0}/simplequeuemessage/enqueue", new string[] {queueName});
      XmlReceiver<SimpleQueueMessage> receiver = new XmlReceiver<SimpleQueueMessage>(successCallback, errorCallback);
      var sender = new XmlSender<SimpleQueueMessage>(simpleQueueMessage);
      
      methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    
      return methodCall;
    }

    #endregion
    #region GetSimpleQueue(QueueService)

    /// <summary>
    /// Get a new <see cref="SimpleQueue"/> synchronously.
    /// </summary>
    /// <param name="queueName"><inheritdoc cref="SimpleQueue.Name" path="/doc/summary"/></param>
    /// <param name="impersonationSettings"><inheritdoc cref="OAuth"/></param>
    /// <returns><inheritdoc cref="SimpleQueue" path="/doc/summary"/></returns>
    public SimpleQueue GetSimpleQueue(string queueName, ImpersonationSettings impersonationSettings = null)
    {
      // Reading a queue needs only its name; the name fills the {0} slot of the path, so it should
      // be a value that can stand in a URL segment.
      LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/queue/simplequeues/{0}", new string[] {queueName});
      XmlReceiver<SimpleQueue> receiver = new XmlReceiver<SimpleQueue>();
      var sender = new BasicSender();

      methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);

      // The result is whatever the receiver parsed from the reply, or its default if nothing was
      // parsed.
      return receiver.DataObject;
    }

    /// <summary>
    /// Get a new <see cref="SimpleQueue"/> asynchronously.
    /// </summary>
    /// <param name="queueName"><inheritdoc cref="SimpleQueue.Name" path="/doc/summary"/></param>
    /// <param name="successCallback">The function that will be called when the call has been processed successfully.</param>
    /// <param name="errorCallback">The function that will be called when some error has happened.</param>
    /// <param name="impersonationSettings"><inheritdoc cref="OAuth"/></param>
    /// <returns><inheritdoc cref="SimpleQueue" path="/doc/summary"/></returns>
    public RestMethodCall GetSimpleQueueAsync(string queueName, System.Action<SimpleQueue> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
    {
      // Same GET as the synchronous GetSimpleQueue, with results delivered through the callbacks
      // instead of a return value.
      LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/queue/simplequeues/{0}", new string[] {queueName});
      XmlReceiver<SimpleQueue> receiver = new XmlReceiver<SimpleQueue>(successCallback, errorCallback);
      var sender = new BasicSender();
      
      methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    
      return methodCall;
    }

    #endregion
    #region PeekAllSimpleQueueMessages(QueueService)

    /// <summary>
    /// Peek all new <see cref="SimpleQueueMessageList"/> synchronously.
    /// </summary>
    /// <param name="queueName"><inheritdoc cref="SimpleQueue.Name" path="/doc/summary"/></param>
    /// <param name="impersonationSettings"><inheritdoc cref="OAuth"/></param>
    /// <returns><inheritdoc cref="SimpleQueueMessage" path="/doc/summary"/></returns>
    public SimpleQueueMessageList PeekAllSimpleQueueMessages(string queueName, ImpersonationSettings impersonationSettings = null)
    {
      // Peekall reads every message without removing any, and the reply is parsed as a list type
      // rather than a single message.
      LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/queue/simplequeues/{0}/simplequeuemessage/peekall", new string[] {queueName});
      XmlReceiver<SimpleQueueMessageList> receiver = new XmlReceiver<SimpleQueueMessageList>();
      var sender = new BasicSender();

      methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);

      return receiver.DataObject;
    }

    /// <summary>
    /// Peek all new <see cref="SimpleQueueMessageList"/> asynchronously.
    /// </summary>
    /// <param name="queueName"><inheritdoc cref="SimpleQueue.Name" path="/doc/summary"/></param>
    /// <param name="successCallback">The function that will be called when the call has been processed successfully.</param>
    /// <param name="errorCallback">The function that will be called when some error has happened.</param>
    /// <param name="impersonationSettings"><inheritdoc cref="OAuth"/></param>
    /// <returns><inheritdoc cref="SimpleQueueMessage" path="/doc/summary"/></returns>
    public RestMethodCall PeekAllSimpleQueueMessagesAsync(string queueName, System.Action<SimpleQueueMessageList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
    {
      // List results arrive as one SimpleQueueMessageList through successCallback, not one
      // callback per message.
      LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/queue/simplequeues/{0}/simplequeuemessage/peekall", new string[] {queueName});
      XmlReceiver<SimpleQueueMessageList> receiver = new XmlReceiver<SimpleQueueMessageList>(successCallback, errorCallback);
      var sender = new BasicSender();
      
      methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    
      return methodCall;
    }

    #endregion
    #region PeekSimpleQueueMessage(QueueService)

    /// <summary>
    /// Peek a new <see cref="SimpleQueueMessage"/> synchronously.
    /// </summary>
    /// <param name="queueName"><inheritdoc cref="SimpleQueue.Name" path="/doc/summary"/></param>
    /// <param name="impersonationSettings"><inheritdoc cref="OAuth"/></param>
    /// <returns><inheritdoc cref="SimpleQueueMessage" path="/doc/summary"/></returns>
    public SimpleQueueMessage PeekSimpleQueueMessage(string queueName, ImpersonationSettings impersonationSettings = null)
    {
      // Peek reads the next message without taking it, so repeated peeks return the same message
      // until it is dequeued.
      LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/queue/simplequeues/{0}/simplequeuemessage/peek", new string[] {queueName});
      XmlReceiver<SimpleQueueMessage> receiver = new XmlReceiver<SimpleQueueMessage>();
      var sender = new BasicSender();

      methodCall.ExecuteSynchronous(sender, receiver, impersonationSettings);

      return receiver.DataObject;
    }

    /// <summary>
    /// Peek a new <see cref="SimpleQueueMessage"/> asynchronously.
    /// </summary>
    /// <param name="queueName"><inheritdoc cref="SimpleQueue.Name" path="/doc/summary"/></param>
    /// <param name="successCallback">The function that will be called when the call has been processed successfully.</param>
    /// <param name="errorCallback">The function that will be called when some error has happened.</param>
    /// <param name="impersonationSettings"><inheritdoc cref="OAuth"/></param>
    /// <returns><inheritdoc cref="SimpleQueueMessage" path="/doc/summary"/></returns>
    public RestMethodCall PeekSimpleQueueMessageAsync(string queueName, System.Action<SimpleQueueMessage> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
    {
      // Same non-removing peek as the synchronous method; pair it with a dequeue to actually take
      // the message.
      LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "GET", "LORVINIARest/queue/simplequeues/{0}/simplequeuemessage/peek", new string[] {queueName});
      XmlReceiver<SimpleQueueMessage> receiver = new XmlReceiver<SimpleQueueMessage>(successCallback, errorCallback);
      var sender = new BasicSender();
      
      methodCall.ExecuteAsynchronous(sender, receiver, impersonationSettings);
    
      return methodCall;
    }

    #endregion
    #endregion
  }

  #endregion
}
