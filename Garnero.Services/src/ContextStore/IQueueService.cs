namespace Garnero.Services.ContextStore
{
    using System;
    using Garnero.Services.Rest;

    public interface IQueueService : IRestService
    {
        /// <summary>
        /// Takes a SimpleQueue and returns a SimpleQueue, so callers can read back the queue as the
        /// call returns it.
        /// </summary>
        SimpleQueue CreateSimpleQueue(SimpleQueue simpleQueue, ImpersonationSettings impersonationSettings = null);
        RestMethodCall CreateSimpleQueueAsync(SimpleQueue simpleQueue, Action<SimpleQueue> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        SimpleQueueMessage DequeueSimpleQueueMessage(string queueName, ImpersonationSettings impersonationSettings = null);
        RestMethodCall DequeueSimpleQueueMessageAsync(string queueName, Action<SimpleQueueMessage> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns a SimpleQueueMessage rather than void, so the caller gets a message object back
        /// from the enqueue.
        /// </summary>
        SimpleQueueMessage EnqueueSimpleMessage(string queueName, SimpleQueueMessage simpleQueueMessage, ImpersonationSettings impersonationSettings = null);
        RestMethodCall EnqueueSimpleMessageAsync(string queueName, SimpleQueueMessage simpleQueueMessage, Action<SimpleQueueMessage> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        SimpleQueue GetSimpleQueue(string queueName, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetSimpleQueueAsync(string queueName, Action<SimpleQueue> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Returns a SimpleQueueMessageList, whereas PeekSimpleQueueMessage and
        /// DequeueSimpleQueueMessage each return one SimpleQueueMessage.
        /// </summary>
        SimpleQueueMessageList PeekAllSimpleQueueMessages(string queueName, ImpersonationSettings impersonationSettings = null);
        RestMethodCall PeekAllSimpleQueueMessagesAsync(string queueName, Action<SimpleQueueMessageList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        SimpleQueueMessage PeekSimpleQueueMessage(string queueName, ImpersonationSettings impersonationSettings = null);
        RestMethodCall PeekSimpleQueueMessageAsync(string queueName, Action<SimpleQueueMessage> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
    }
}
