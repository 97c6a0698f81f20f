/*
 * Wraps a set of server statistics endpoints as method pairs: a blocking form that returns the
 * parsed XML result, and an Async form that hands the result to callbacks and returns the call
 * object. Each method builds a new LorviniaMethodCall on the Session inherited from
 * LorviniaAuthenticatedService. It passes the HTTP verb, a path template under
 * LORVINIARest/bi/user/{0}/ and a locally declared id string for that placeholder, which is the
 * same literal in every method here. Methods ending in Day also set dayFrom and dayTo on the call
 * before it runs, and expect a BIStatDayList rather than a BIStatList. POST calls serialize their
 * list with XmlSender, GET calls pass a BasicSender, and each then executes with the caller's
 * impersonation settings. The class adds no fields of its own, so the only state its methods share
 * is the session given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Garnero.Services.Rest;
using Garnero.Services.Rest.Receivers;

namespace Garnero.Services.ContextStore {
    // Email statistics: lists of contexts, context types or users in the body (POST), the day range as query parameters.
    internal class BIService : LorviniaAuthenticatedService, IBIService, IRestService {
        /// <summary>
        /// The session goes to LorviniaAuthenticatedService and is read back through this.Session
        /// in every method. It is the only value the class receives, so every request built here
        /// runs on whichever session the service was created with.
        /// </summary>
        public BIService(LorviniaSession session) : base(session) {}

        /// <summary>
        /// Blocking request to the ctxtFldrsEmailAddrs path with the folder list as the body. The
        /// steps are: build the call, create a callback-free receiver, wrap the list in a sender,
        /// execute, then return what the receiver parsed. The call object is not returned, so the
        /// caller gets only the BIStatList. Any failure is left to ExecuteSynchronous, because this
        /// method has no try block or result check of its own.
        /// </summary>
        public BIStatList BiEmailCtxtFldrsEmailAddrs(ContextFolderList contextFolders, ImpersonationSettings impersonationSettings = null) {
            // The id is a fixed literal, not read from the session or from an argument. It is
            // passed next to the path template to fill its {0}. Every method in the class declares
            // the same value, so changing it in one place leaves the other paths unchanged.
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // Each invocation creates its own call object, so requests from different methods or
            // threads share nothing here except this.Session. The verb is POST because the folder
            // list travels in the request body.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtFldrsEmailAddrs", kmDomainUserId);
            // This receiver is built without callbacks. In the blocking form it only collects the
            // parsed object, which is read back once execution returns.
            var receiver = new XmlReceiver<BIStatList>();
            // The folder list is handed to the sender as given. No null or empty check is made on
            // contextFolders in this method.
            var sender = new XmlSender<ContextFolderList>(contextFolders);
            // impersonationSettings is passed through unchanged, including its null default. The
            // method does not inspect it, so any effect it has comes from the call's execution.
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            // DataObject is read only after ExecuteSynchronous returns. That is the point at which
            // this method expects the receiver to hold the parsed BIStatList.
            return receiver.DataObject;
        }

        /// <summary>
        /// Async partner of BiEmailCtxtFldrsEmailAddrs. It builds the same POST to
        /// ctxtFldrsEmailAddrs but never reads DataObject. The parsed list is delivered only to
        /// successCallback, and errors typed as RestException go to errorCallback, which defaults
        /// to null. The caller receives the call object itself, widened to RestMethodCall.
        /// </summary>
        public RestMethodCall BiEmailCtxtFldrsEmailAddrsAsync(ContextFolderList contextFolders, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtFldrsEmailAddrs", kmDomainUserId);
            // The callbacks are bound to the receiver before the call starts, so they are already
            // in place when a response is handled.
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextFolderList>(contextFolders);
            // The method does not wait for or read a result after this line. Whatever
            // ExecuteAsynchronous arranges for the response goes through the receiver built above.
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            // The caller gets the request handle, not the statistics. The data reaches the caller
            // only through successCallback.
            return call;
        }

        /// <summary>
        /// Blocking request to ctxtFldrsEmailDoms. It repeats BiEmailCtxtFldrsEmailAddrs step for
        /// step and differs only in the path segment. The folder list is posted as XML, and the
        /// BIStatList is taken from the receiver once ExecuteSynchronous is back. Because the pairs
        /// are identical apart from the segment, a change to how requests are built has to be made
        /// in each method separately.
        /// </summary>
        public BIStatList BiEmailCtxtFldrsEmailDoms(ContextFolderList contextFolders, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtFldrsEmailDoms", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new XmlSender<ContextFolderList>(contextFolders);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Callback form of ctxtFldrsEmailDoms. The receiver is given both callbacks before
        /// ExecuteAsynchronous, and the call is returned without waiting. A caller that passes no
        /// errorCallback supplies null, which is handed to the receiver as it is.
        /// </summary>
        public RestMethodCall BiEmailCtxtFldrsEmailDomsAsync(ContextFolderList contextFolders, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtFldrsEmailDoms", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextFolderList>(contextFolders);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking request to ctxtFldrsUsers, the last of the three folder-list endpoints. Unlike
        /// the ctxts, ctyps and users groups, the folder group has no Day variant and no GET
        /// average in this class. Statistics for folders therefore cannot be limited to a day range
        /// through these methods.
        /// </summary>
        public BIStatList BiEmailCtxtFldrsUsers(ContextFolderList contextFolders, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtFldrsUsers", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new XmlSender<ContextFolderList>(contextFolders);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async form of ctxtFldrsUsers. It has the same body and path as the blocking method, with
        /// the result routed to successCallback instead of being returned. The returned
        /// RestMethodCall is the same object that carries the request.
        /// </summary>
        public RestMethodCall BiEmailCtxtFldrsUsersAsync(ContextFolderList contextFolders, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtFldrsUsers", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextFolderList>(contextFolders);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking request to ctxtsConvs, the first endpoint that takes a ContextList. The only
        /// change from the folder methods is the sender's type argument,
        /// XmlSender&lt;ContextList&gt;. The ctxts group pairs most endpoints with a Day variant,
        /// and adds two GET averages that take no list.
        /// </summary>
        public BIStatList BiEmailCtxtsConvs(ContextList contexts, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsConvs", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async form of ctxtsConvs. The receiver is typed BIStatList, like the blocking method, so
        /// successCallback gets the same object that BiEmailCtxtsConvs would return.
        /// </summary>
        public RestMethodCall BiEmailCtxtsConvsAsync(ContextList contexts, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsConvs", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking ctxtsConvsDay: the first method that adds a day range. dayFrom and dayTo are
        /// strings passed on without parsing or validation here, so their format, and whether
        /// dayFrom comes before dayTo, are not checked in this class. The list still goes in the
        /// body, and the result is a BIStatDayList instead of a BIStatList.
        /// </summary>
        public BIStatDayList BiEmailCtxtsConvsDay(string dayFrom, string dayTo, ContextList contexts, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsConvsDay", kmDomainUserId);
            // Both bounds must be set before ExecuteSynchronous below. A parameter added after
            // that line would miss the request, which has already been sent by then.
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            // The Day paths are paired with BIStatDayList in both forms. This receiver's type
            // argument is what fixes the type the method returns, so it has to stay matched to the
            // Day path.
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async form of ctxtsConvsDay. The arguments come in the order dayFrom, dayTo, list,
        /// callbacks. Both bounds are plain strings, so a caller who swaps them positionally still
        /// compiles. The bounds are attached before ExecuteAsynchronous, and the BIStatDayList
        /// reaches the caller only through successCallback.
        /// </summary>
        public RestMethodCall BiEmailCtxtsConvsDayAsync(string dayFrom, string dayTo, ContextList contexts, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsConvsDay", kmDomainUserId);
            // The parameters are set on the call before ExecuteAsynchronous is invoked, because
            // once started the request is no longer under this method's control.
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking request to ctxtsEmailAddrs with a ContextList body. It has the same shape as
        /// ctxtFldrsEmailAddrs, but posts contexts instead of folders and keeps the BIStatList
        /// result type.
        /// </summary>
        public BIStatList BiEmailCtxtsEmailAddrs(ContextList contexts, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsEmailAddrs", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Callback form of ctxtsEmailAddrs. Nothing is read from the receiver here: the method
        /// starts the request and returns the call, and the data arrives later through
        /// successCallback.
        /// </summary>
        public RestMethodCall BiEmailCtxtsEmailAddrsAsync(ContextList contexts, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsEmailAddrs", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking ctxtsEmailAddrsDay. It sets dayFrom and dayTo, posts the contexts, and returns
        /// the BIStatDayList the receiver parsed. A null or empty bound is passed to
        /// SetOptionalParameter as given, without any check here.
        /// </summary>
        public BIStatDayList BiEmailCtxtsEmailAddrsDay(string dayFrom, string dayTo, ContextList contexts, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsEmailAddrsDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async ctxtsEmailAddrsDay. It builds the same request as the blocking method, including
        /// both day parameters, and hands the parsed BIStatDayList to successCallback instead of
        /// returning it.
        /// </summary>
        public RestMethodCall BiEmailCtxtsEmailAddrsDayAsync(string dayFrom, string dayTo, ContextList contexts, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsEmailAddrsDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking request to ctxtsEmailDoms. The contexts are serialized into the POST body and
        /// the parsed BIStatList is returned. There is no day range here; the ctxtsEmailDomsDay
        /// methods below add one.
        /// </summary>
        public BIStatList BiEmailCtxtsEmailDoms(ContextList contexts, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsEmailDoms", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Callback form of ctxtsEmailDoms. The receiver carries both callbacks, and the call is
        /// returned as the handle. If errorCallback is left at its default, the receiver gets null
        /// for it.
        /// </summary>
        public RestMethodCall BiEmailCtxtsEmailDomsAsync(ContextList contexts, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsEmailDoms", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking ctxtsEmailDomsDay. The day bounds are attached to the call before execution,
        /// and the receiver is typed for the day-list result. Both must change together if the
        /// endpoint's result shape changes.
        /// </summary>
        public BIStatDayList BiEmailCtxtsEmailDomsDay(string dayFrom, string dayTo, ContextList contexts, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsEmailDomsDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async ctxtsEmailDomsDay. It has the same arguments as the blocking form plus the two
        /// callbacks, and the impersonation settings come last. This lets callers name that
        /// parameter or leave it out, while positional callers must supply both callbacks first.
        /// </summary>
        public RestMethodCall BiEmailCtxtsEmailDomsDayAsync(string dayFrom, string dayTo, ContextList contexts, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsEmailDomsDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking request to ctxtsFiledTotal with the contexts in the body. Its GET sibling
        /// ctxtsFiledTotalAvg below takes no list at all, so the two are not interchangeable, even
        /// though both return a BIStatList.
        /// </summary>
        public BIStatList BiEmailCtxtsFiledTotal(ContextList contexts, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsFiledTotal", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async ctxtsFiledTotal. The method posts the contexts and returns the call without
        /// waiting. The parsed BIStatList goes to successCallback.
        /// </summary>
        public RestMethodCall BiEmailCtxtsFiledTotalAsync(ContextList contexts, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsFiledTotal", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking GET to ctxtsFiledTotalAvg. It takes no list and no days, only the optional
        /// impersonation settings. The only caller input in this request is those settings, so
        /// every call built by this method uses the same verb, path and sender.
        /// </summary>
        public BIStatList BiEmailCtxtsFiledTotalAvg(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            // GET is used here because no caller data goes in a body. The path and id are the only
            // request details this line sets.
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/ctxtsFiledTotalAvg", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            // BasicSender takes the place of XmlSender in the methods that have nothing to
            // serialize. It is built without arguments, so no object is handed over for the body.
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async GET to ctxtsFiledTotalAvg. With no list or day arguments, successCallback is the
        /// first parameter. The request is fixed except for impersonation, and the caller keeps the
        /// returned call as its handle.
        /// </summary>
        public RestMethodCall BiEmailCtxtsFiledTotalAvgAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/ctxtsFiledTotalAvg", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking ctxtsFiledTotalDay. It posts the contexts with the day bounds as call
        /// parameters and returns the BIStatDayList. There is no Day form of the average endpoint
        /// in this class, so only the total is offered per day.
        /// </summary>
        public BIStatDayList BiEmailCtxtsFiledTotalDay(string dayFrom, string dayTo, ContextList contexts, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsFiledTotalDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async ctxtsFiledTotalDay. The bounds are set, the receiver is bound to the callbacks,
        /// and the request is started. No result is returned from this method besides the call
        /// handle.
        /// </summary>
        public RestMethodCall BiEmailCtxtsFiledTotalDayAsync(string dayFrom, string dayTo, ContextList contexts, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsFiledTotalDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking request to ctxtsThemes. Apart from the path segment, it follows the same
        /// ContextList POST steps as the other ctxts methods, returning the receiver's BIStatList
        /// after ExecuteSynchronous.
        /// </summary>
        public BIStatList BiEmailCtxtsThemes(ContextList contexts, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsThemes", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Callback form of ctxtsThemes. The contexts are serialized by the sender and the result
        /// goes to successCallback. The returned RestMethodCall lets the caller keep the request
        /// after this method returns.
        /// </summary>
        public RestMethodCall BiEmailCtxtsThemesAsync(ContextList contexts, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsThemes", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking ctxtsThemesDay. It is the day-range version of ctxtsThemes: the same body, with
        /// dayFrom and dayTo added and a BIStatDayList read back once execution returns.
        /// </summary>
        public BIStatDayList BiEmailCtxtsThemesDay(string dayFrom, string dayTo, ContextList contexts, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsThemesDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async ctxtsThemesDay. The two bounds are attached before ExecuteAsynchronous, so they go
        /// out with the request that the returned call represents.
        /// </summary>
        public RestMethodCall BiEmailCtxtsThemesDayAsync(string dayFrom, string dayTo, ContextList contexts, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsThemesDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking request to ctxtsTotal with the contexts as the body. It is one of three
        /// ctxtsTotal endpoints: the plain total posted here, the GET average without a list, and
        /// the per-day version with bounds.
        /// </summary>
        public BIStatList BiEmailCtxtsTotal(ContextList contexts, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsTotal", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async ctxtsTotal. It builds the same call as the blocking form and delivers the parsed
        /// BIStatList to successCallback rather than returning it.
        /// </summary>
        public RestMethodCall BiEmailCtxtsTotalAsync(ContextList contexts, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsTotal", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking GET to ctxtsTotalAvg. It uses a BasicSender and no list, like
        /// ctxtsFiledTotalAvg, so the only thing a caller can vary is the impersonation settings.
        /// </summary>
        public BIStatList BiEmailCtxtsTotalAvg(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/ctxtsTotalAvg", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async GET to ctxtsTotalAvg. The callbacks are the leading parameters, and the call is
        /// returned once ExecuteAsynchronous has been invoked.
        /// </summary>
        public RestMethodCall BiEmailCtxtsTotalAvgAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/ctxtsTotalAvg", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking ctxtsTotalDay. It posts the contexts with the day range set on the call and
        /// returns the BIStatDayList that the receiver holds after ExecuteSynchronous.
        /// </summary>
        public BIStatDayList BiEmailCtxtsTotalDay(string dayFrom, string dayTo, ContextList contexts, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsTotalDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async ctxtsTotalDay. The bounds, the list and the callbacks are all fixed onto the call
        /// and receiver before the request starts, and the caller gets back only the call handle.
        /// </summary>
        public RestMethodCall BiEmailCtxtsTotalDayAsync(string dayFrom, string dayTo, ContextList contexts, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsTotalDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking request to ctxtsUserFiled with a ContextList body. Despite the segment name,
        /// the request carries contexts, not users; the users group further down is the one that
        /// posts a UserList.
        /// </summary>
        public BIStatList BiEmailCtxtsUserFiled(ContextList contexts, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsUserFiled", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Callback form of ctxtsUserFiled. The receiver gets both callbacks and the sender gets
        /// the contexts. The method returns without reading any result.
        /// </summary>
        public RestMethodCall BiEmailCtxtsUserFiledAsync(ContextList contexts, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsUserFiled", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking ctxtsUserFiledDay. It is the per-day version of ctxtsUserFiled, with the bounds
        /// set as call parameters and the result typed as BIStatDayList.
        /// </summary>
        public BIStatDayList BiEmailCtxtsUserFiledDay(string dayFrom, string dayTo, ContextList contexts, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsUserFiledDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async ctxtsUserFiledDay. The two strings are passed to SetOptionalParameter unchanged,
        /// and the parsed day list is handed to successCallback.
        /// </summary>
        public RestMethodCall BiEmailCtxtsUserFiledDayAsync(string dayFrom, string dayTo, ContextList contexts, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsUserFiledDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking request to ctxtsUsers with the contexts in the body. Here too the input is a
        /// ContextList; only the usersCtxts methods below take a UserList instead.
        /// </summary>
        public BIStatList BiEmailCtxtsUsers(ContextList contexts, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsUsers", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async ctxtsUsers. The method starts the POST and returns the call, and the BIStatList is
        /// available only through successCallback.
        /// </summary>
        public RestMethodCall BiEmailCtxtsUsersAsync(ContextList contexts, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsUsers", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking ctxtsUsersDay. It is the last ctxts method: the day bounds are attached, the
        /// contexts are posted, and the receiver's BIStatDayList is returned once execution
        /// returns.
        /// </summary>
        public BIStatDayList BiEmailCtxtsUsersDay(string dayFrom, string dayTo, ContextList contexts, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsUsersDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async ctxtsUsersDay. It builds the same request as the blocking method, and the day list
        /// is delivered through the receiver's successCallback.
        /// </summary>
        public RestMethodCall BiEmailCtxtsUsersDayAsync(string dayFrom, string dayTo, ContextList contexts, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctxtsUsersDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextList>(contexts);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking request to ctypsConvs, the first endpoint that posts a ContextTypeList. The
        /// ctyps group mirrors the ctxts group segment for segment, including the two GET averages,
        /// so a change to one group's request shape usually has a matching spot here.
        /// </summary>
        public BIStatList BiEmailCtypsConvs(ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsConvs", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async ctypsConvs. The context types are serialized by XmlSender&lt;ContextTypeList&gt;,
        /// the callbacks are bound to the receiver, and the call is returned as the handle.
        /// </summary>
        public RestMethodCall BiEmailCtypsConvsAsync(ContextTypeList contextTypes, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsConvs", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking ctypsConvsDay. The bounds are set before execution and the result is a
        /// BIStatDayList. Neither string is checked here, so empty or reversed bounds reach the
        /// call unchanged.
        /// </summary>
        public BIStatDayList BiEmailCtypsConvsDay(string dayFrom, string dayTo, ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsConvsDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async ctypsConvsDay. The parameter order is dayFrom, dayTo, context types, then
        /// callbacks, and impersonation comes last. This is the same order used by every Day method
        /// that takes a list.
        /// </summary>
        public RestMethodCall BiEmailCtypsConvsDayAsync(string dayFrom, string dayTo, ContextTypeList contextTypes, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsConvsDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking request to ctypsEmailAddrs. It posts the context types and returns the parsed
        /// BIStatList once ExecuteSynchronous is back.
        /// </summary>
        public BIStatList BiEmailCtypsEmailAddrs(ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsEmailAddrs", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Callback form of ctypsEmailAddrs. It does not read DataObject; successCallback receives
        /// the parsed list instead.
        /// </summary>
        public RestMethodCall BiEmailCtypsEmailAddrsAsync(ContextTypeList contextTypes, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsEmailAddrs", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking ctypsEmailAddrsDay. It adds dayFrom and dayTo to the call for the context-type
        /// body, and the receiver is typed BIStatDayList to match the Day path.
        /// </summary>
        public BIStatDayList BiEmailCtypsEmailAddrsDay(string dayFrom, string dayTo, ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsEmailAddrsDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async ctypsEmailAddrsDay. The bounds are attached before ExecuteAsynchronous, and the
        /// returned call represents the request that carries them.
        /// </summary>
        public RestMethodCall BiEmailCtypsEmailAddrsDayAsync(string dayFrom, string dayTo, ContextTypeList contextTypes, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsEmailAddrsDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking request to ctypsEmailDoms. Apart from the body type, it has the same steps as
        /// ctxtsEmailDoms and returns a BIStatList.
        /// </summary>
        public BIStatList BiEmailCtypsEmailDoms(ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsEmailDoms", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async ctypsEmailDoms. The callbacks go to the receiver, and errorCallback may be null by
        /// default. The call handle is returned without waiting.
        /// </summary>
        public RestMethodCall BiEmailCtypsEmailDomsAsync(ContextTypeList contextTypes, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsEmailDoms", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking ctypsEmailDomsDay. The day range is set, the context types are posted, and the
        /// receiver's day list is returned.
        /// </summary>
        public BIStatDayList BiEmailCtypsEmailDomsDay(string dayFrom, string dayTo, ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsEmailDomsDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async ctypsEmailDomsDay. The request is the same as in the blocking method, and the
        /// BIStatDayList reaches the caller only through successCallback.
        /// </summary>
        public RestMethodCall BiEmailCtypsEmailDomsDayAsync(string dayFrom, string dayTo, ContextTypeList contextTypes, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsEmailDomsDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking request to ctypsFiledTotal with the context types in the body. Its average
        /// sibling below is a GET that takes no ContextTypeList.
        /// </summary>
        public BIStatList BiEmailCtypsFiledTotal(ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsFiledTotal", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async ctypsFiledTotal. The method posts the context types and returns the call, and the
        /// parsed list goes to successCallback.
        /// </summary>
        public RestMethodCall BiEmailCtypsFiledTotalAsync(ContextTypeList contextTypes, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsFiledTotal", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking GET to ctypsFiledTotalAvg. It takes no list, and BasicSender stands in for a
        /// body sender, so impersonation is the only thing the caller can vary.
        /// </summary>
        public BIStatList BiEmailCtypsFiledTotalAvg(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/ctypsFiledTotalAvg", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async GET to ctypsFiledTotalAvg. The callbacks are the first parameters, and the
        /// returned call is the only value handed back directly.
        /// </summary>
        public RestMethodCall BiEmailCtypsFiledTotalAvgAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/ctypsFiledTotalAvg", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking ctypsFiledTotalDay. The context types are posted with the day bounds on the
        /// call, and a BIStatDayList is returned.
        /// </summary>
        public BIStatDayList BiEmailCtypsFiledTotalDay(string dayFrom, string dayTo, ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsFiledTotalDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async ctypsFiledTotalDay. The bounds and callbacks are in place before
        /// ExecuteAsynchronous, and the day list comes back through successCallback.
        /// </summary>
        public RestMethodCall BiEmailCtypsFiledTotalDayAsync(string dayFrom, string dayTo, ContextTypeList contextTypes, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsFiledTotalDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking request to ctypsThemes. It serializes the context types and returns the
        /// BIStatList that the receiver holds after ExecuteSynchronous.
        /// </summary>
        public BIStatList BiEmailCtypsThemes(ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsThemes", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Callback form of ctypsThemes. The method starts the POST and returns the handle without
        /// reading a result.
        /// </summary>
        public RestMethodCall BiEmailCtypsThemesAsync(ContextTypeList contextTypes, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsThemes", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking ctypsThemesDay. It sends the day bounds with the context-type body and returns
        /// the BIStatDayList.
        /// </summary>
        public BIStatDayList BiEmailCtypsThemesDay(string dayFrom, string dayTo, ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsThemesDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async ctypsThemesDay. The two bounds are attached to the call, and the parsed day list
        /// goes to successCallback.
        /// </summary>
        public RestMethodCall BiEmailCtypsThemesDayAsync(string dayFrom, string dayTo, ContextTypeList contextTypes, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsThemesDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking request to ctypsTotal with the context types as the body, returning a
        /// BIStatList. The GET average and the Day version follow.
        /// </summary>
        public BIStatList BiEmailCtypsTotal(ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsTotal", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async ctypsTotal. The receiver carries the callbacks, and the call is returned so the
        /// caller holds the request handle.
        /// </summary>
        public RestMethodCall BiEmailCtypsTotalAsync(ContextTypeList contextTypes, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsTotal", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking GET to ctypsTotalAvg. It has no list and no days, and BasicSender is used
        /// because no object is serialized.
        /// </summary>
        public BIStatList BiEmailCtypsTotalAvg(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/ctypsTotalAvg", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async GET to ctypsTotalAvg. The callbacks are bound to the receiver, the call is
        /// started, and the handle is returned.
        /// </summary>
        public RestMethodCall BiEmailCtypsTotalAvgAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/ctypsTotalAvg", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking ctypsTotalDay. The bounds are set before the context types are posted, and the
        /// receiver's BIStatDayList is returned.
        /// </summary>
        public BIStatDayList BiEmailCtypsTotalDay(string dayFrom, string dayTo, ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsTotalDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async ctypsTotalDay. It builds the same request as the blocking method, and the day list
        /// goes through successCallback.
        /// </summary>
        public RestMethodCall BiEmailCtypsTotalDayAsync(string dayFrom, string dayTo, ContextTypeList contextTypes, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsTotalDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking request to ctypsUserFiled. The body is a ContextTypeList, not users, and the
        /// result is a BIStatList.
        /// </summary>
        public BIStatList BiEmailCtypsUserFiled(ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsUserFiled", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async ctypsUserFiled. The method posts the context types and returns the call, and the
        /// result reaches the caller only through the callback.
        /// </summary>
        public RestMethodCall BiEmailCtypsUserFiledAsync(ContextTypeList contextTypes, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsUserFiled", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking ctypsUserFiledDay. It is the per-day version: the bounds are set, the body is
        /// posted, and a BIStatDayList is returned.
        /// </summary>
        public BIStatDayList BiEmailCtypsUserFiledDay(string dayFrom, string dayTo, ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsUserFiledDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async ctypsUserFiledDay. The bounds are attached before ExecuteAsynchronous, and the
        /// returned call represents that request.
        /// </summary>
        public RestMethodCall BiEmailCtypsUserFiledDayAsync(string dayFrom, string dayTo, ContextTypeList contextTypes, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsUserFiledDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking request to ctypsUsers with the context types in the body, returning the
        /// receiver's BIStatList.
        /// </summary>
        public BIStatList BiEmailCtypsUsers(ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsUsers", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async ctypsUsers. The callbacks go to the receiver, and the handle is returned without
        /// waiting for the response.
        /// </summary>
        public RestMethodCall BiEmailCtypsUsersAsync(ContextTypeList contextTypes, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsUsers", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking ctypsUsersDay, the last ctyps method. The day range goes on the call and the
        /// context types in the body, and a BIStatDayList comes back.
        /// </summary>
        public BIStatDayList BiEmailCtypsUsersDay(string dayFrom, string dayTo, ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsUsersDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async ctypsUsersDay. It sends the same request as the blocking method and delivers the
        /// day list through successCallback.
        /// </summary>
        public RestMethodCall BiEmailCtypsUsersDayAsync(string dayFrom, string dayTo, ContextTypeList contextTypes, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/ctypsUsersDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new XmlSender<ContextTypeList>(contextTypes);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking GET to glblConvs, the first of the glbl endpoints. None of them takes a list,
        /// so all of them use a BasicSender and the GET verb. Without day bounds, the only thing
        /// that changes between calls to this method is the impersonation setting.
        /// </summary>
        public BIStatList BiEmailGlblConvs(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblConvs", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async GET to glblConvs. The callbacks lead the parameter list because no list or days
        /// are needed, and the call is returned as the handle.
        /// </summary>
        public RestMethodCall BiEmailGlblConvsAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblConvs", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking GET to glblConvsDay. This is the first Day method with no body: the day range
        /// is the only input besides impersonation, so it is the only way a caller can narrow a
        /// glbl request.
        /// </summary>
        public BIStatDayList BiEmailGlblConvsDay(string dayFrom, string dayTo, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblConvsDay", kmDomainUserId);
            // The bounds are set on a GET call here, as on the POST calls above. Only the sender
            // differs from the list-taking Day methods.
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            // The receiver is still typed BIStatDayList, so the lack of a request body does not
            // change the result type of a Day method.
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async GET to glblConvsDay. The bounds are attached, the callbacks are bound to the
        /// receiver, and the call is returned without waiting.
        /// </summary>
        public RestMethodCall BiEmailGlblConvsDayAsync(string dayFrom, string dayTo, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblConvsDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking GET to glblCtxts. It takes no list, and its BIStatList result is read from the
        /// receiver once ExecuteSynchronous returns.
        /// </summary>
        public BIStatList BiEmailGlblCtxts(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblCtxts", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async GET to glblCtxts. The request starts and the handle is returned. successCallback
        /// receives the parsed list.
        /// </summary>
        public RestMethodCall BiEmailGlblCtxtsAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblCtxts", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking GET to glblCtxtsDay. The day range is the only request input besides
        /// impersonation, and the result is a BIStatDayList.
        /// </summary>
        public BIStatDayList BiEmailGlblCtxtsDay(string dayFrom, string dayTo, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblCtxtsDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async GET to glblCtxtsDay. The two bounds are set before ExecuteAsynchronous, and the
        /// day list is delivered through the receiver.
        /// </summary>
        public RestMethodCall BiEmailGlblCtxtsDayAsync(string dayFrom, string dayTo, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblCtxtsDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking GET to glblCtxtsFiled. It has no body and no days, and returns the parsed
        /// BIStatList.
        /// </summary>
        public BIStatList BiEmailGlblCtxtsFiled(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblCtxtsFiled", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async GET to glblCtxtsFiled. The callbacks go to the receiver, and the call handle is
        /// returned.
        /// </summary>
        public RestMethodCall BiEmailGlblCtxtsFiledAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblCtxtsFiled", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking GET to glblCtxtsFiledDay. The day bounds are set on the call, and the
        /// BIStatDayList is read from the receiver after execution.
        /// </summary>
        public BIStatDayList BiEmailGlblCtxtsFiledDay(string dayFrom, string dayTo, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblCtxtsFiledDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async GET to glblCtxtsFiledDay. It builds the same request as the blocking form, with
        /// the result going to successCallback.
        /// </summary>
        public RestMethodCall BiEmailGlblCtxtsFiledDayAsync(string dayFrom, string dayTo, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblCtxtsFiledDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking GET to glblEmailAddrs. A BasicSender is used and no list is sent, and the
        /// BIStatList is returned from the receiver.
        /// </summary>
        public BIStatList BiEmailGlblEmailAddrs(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblEmailAddrs", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async GET to glblEmailAddrs. The method starts the request and hands back the call, and
        /// the data arrives only through the callback.
        /// </summary>
        public RestMethodCall BiEmailGlblEmailAddrsAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblEmailAddrs", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking GET to glblEmailAddrsDay. It sets the day range and returns the parsed
        /// BIStatDayList.
        /// </summary>
        public BIStatDayList BiEmailGlblEmailAddrsDay(string dayFrom, string dayTo, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblEmailAddrsDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async GET to glblEmailAddrsDay. The bounds and callbacks are in place before the call
        /// starts, and the handle is returned.
        /// </summary>
        public RestMethodCall BiEmailGlblEmailAddrsDayAsync(string dayFrom, string dayTo, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblEmailAddrsDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking GET to glblEmailDoms. It takes no list, uses a BasicSender, and returns the
        /// BIStatList from the receiver.
        /// </summary>
        public BIStatList BiEmailGlblEmailDoms(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblEmailDoms", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async GET to glblEmailDoms. The callbacks are bound to the receiver and the call is
        /// returned, with errorCallback defaulting to null.
        /// </summary>
        public RestMethodCall BiEmailGlblEmailDomsAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblEmailDoms", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking GET to glblEmailDomsDay. The day range is attached, and the day list is read
        /// back after ExecuteSynchronous.
        /// </summary>
        public BIStatDayList BiEmailGlblEmailDomsDay(string dayFrom, string dayTo, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblEmailDomsDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async GET to glblEmailDomsDay. It makes the same request as the blocking form, and the
        /// result is routed to successCallback.
        /// </summary>
        public RestMethodCall BiEmailGlblEmailDomsDayAsync(string dayFrom, string dayTo, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblEmailDomsDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking GET to glblFiledTotal. It has no body, and the result is the receiver's
        /// BIStatList. Its average and Day versions follow.
        /// </summary>
        public BIStatList BiEmailGlblFiledTotal(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblFiledTotal", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async GET to glblFiledTotal. The method starts the request and returns the call without
        /// reading any result.
        /// </summary>
        public RestMethodCall BiEmailGlblFiledTotalAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblFiledTotal", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking GET to glblFiledTotalAvg. It takes no list, like the ctxts and ctyps averages,
        /// so all three average requests differ only in their path segment.
        /// </summary>
        public BIStatList BiEmailGlblFiledTotalAvg(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblFiledTotalAvg", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async GET to glblFiledTotalAvg. The callbacks lead the parameters, and the handle is
        /// returned once the call has been started.
        /// </summary>
        public RestMethodCall BiEmailGlblFiledTotalAvgAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblFiledTotalAvg", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking GET to glblFiledTotalDay. The day bounds are set on the call and a
        /// BIStatDayList is returned. The glbl group has no Day form of its averages either.
        /// </summary>
        public BIStatDayList BiEmailGlblFiledTotalDay(string dayFrom, string dayTo, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblFiledTotalDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async GET to glblFiledTotalDay. The bounds are attached before execution, and the day
        /// list goes to successCallback.
        /// </summary>
        public RestMethodCall BiEmailGlblFiledTotalDayAsync(string dayFrom, string dayTo, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblFiledTotalDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking GET to glblThemes. It uses a BasicSender and no list, and returns the parsed
        /// BIStatList once execution returns.
        /// </summary>
        public BIStatList BiEmailGlblThemes(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblThemes", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async GET to glblThemes. The receiver holds the callbacks, and the call is returned as
        /// the handle.
        /// </summary>
        public RestMethodCall BiEmailGlblThemesAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblThemes", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking GET to glblThemesDay. The day range is the only caller input besides
        /// impersonation, and a BIStatDayList is returned.
        /// </summary>
        public BIStatDayList BiEmailGlblThemesDay(string dayFrom, string dayTo, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblThemesDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async GET to glblThemesDay. The bounds are set before ExecuteAsynchronous, and the
        /// result reaches the caller through successCallback.
        /// </summary>
        public RestMethodCall BiEmailGlblThemesDayAsync(string dayFrom, string dayTo, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblThemesDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking GET to glblTotal. It takes no list, and returns the BIStatList that the
        /// receiver holds after execution.
        /// </summary>
        public BIStatList BiEmailGlblTotal(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblTotal", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async GET to glblTotal. The method starts the request and returns the handle, and the
        /// parsed list goes to successCallback.
        /// </summary>
        public RestMethodCall BiEmailGlblTotalAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblTotal", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking GET to glblTotalAvg. It has no body and no days, and its result type is
        /// BIStatList like the other averages.
        /// </summary>
        public BIStatList BiEmailGlblTotalAvg(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblTotalAvg", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async GET to glblTotalAvg. The callbacks are bound to the receiver, and the call is
        /// returned without waiting.
        /// </summary>
        public RestMethodCall BiEmailGlblTotalAvgAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblTotalAvg", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking GET to glblTotalDay. The day bounds go on the call, and the BIStatDayList is
        /// read from the receiver.
        /// </summary>
        public BIStatDayList BiEmailGlblTotalDay(string dayFrom, string dayTo, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblTotalDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async GET to glblTotalDay. It builds the same request as the blocking method, with the
        /// day list delivered through the callback.
        /// </summary>
        public RestMethodCall BiEmailGlblTotalDayAsync(string dayFrom, string dayTo, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblTotalDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking GET to glblUserFiled. It uses a BasicSender with no list, and returns the
        /// receiver's BIStatList.
        /// </summary>
        public BIStatList BiEmailGlblUserFiled(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblUserFiled", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async GET to glblUserFiled. The request is started and the call is returned, and the
        /// data comes only through successCallback.
        /// </summary>
        public RestMethodCall BiEmailGlblUserFiledAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblUserFiled", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking GET to glblUserFiledDay. It sets the day range and returns the parsed
        /// BIStatDayList.
        /// </summary>
        public BIStatDayList BiEmailGlblUserFiledDay(string dayFrom, string dayTo, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblUserFiledDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async GET to glblUserFiledDay. The bounds and callbacks are fixed onto the call and
        /// receiver before it starts.
        /// </summary>
        public RestMethodCall BiEmailGlblUserFiledDayAsync(string dayFrom, string dayTo, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblUserFiledDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking GET to glblUsers. It has no body, and the BIStatList comes from the receiver
        /// after ExecuteSynchronous.
        /// </summary>
        public BIStatList BiEmailGlblUsers(ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblUsers", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async GET to glblUsers. The method hands back the call handle, and the result goes to
        /// successCallback.
        /// </summary>
        public RestMethodCall BiEmailGlblUsersAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblUsers", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking GET to glblUsersDay, the last glbl method. The day range is set and the
        /// BIStatDayList is returned.
        /// </summary>
        public BIStatDayList BiEmailGlblUsersDay(string dayFrom, string dayTo, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblUsersDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new BasicSender();
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async GET to glblUsersDay. It sends the same request as the blocking form, and the day
        /// list is delivered through the receiver.
        /// </summary>
        public RestMethodCall BiEmailGlblUsersDayAsync(string dayFrom, string dayTo, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "GET", "LORVINIARest/bi/user/{0}/glblUsersDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new BasicSender();
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking request to userCtxtsFiled, the first endpoint that posts a UserList. From here
        /// on, the sender is XmlSender&lt;UserList&gt; and the verb is POST again, and each
        /// endpoint in this group has a Day variant. None has a GET average.
        /// </summary>
        public BIStatList BiEmailUserCtxtsFiled(UserList users, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/userCtxtsFiled", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            // The users argument is wrapped as given. This method checks neither null nor empty
            // lists before serialization.
            var sender = new XmlSender<UserList>(users);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async userCtxtsFiled. The user list goes in the body, the callbacks go to the receiver,
        /// and the call is returned as the handle.
        /// </summary>
        public RestMethodCall BiEmailUserCtxtsFiledAsync(UserList users, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/userCtxtsFiled", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new XmlSender<UserList>(users);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking userCtxtsFiledDay. The day bounds are set on the call before the users are
        /// posted, and a BIStatDayList is returned.
        /// </summary>
        public BIStatDayList BiEmailUserCtxtsFiledDay(string dayFrom, string dayTo, UserList users, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/userCtxtsFiledDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new XmlSender<UserList>(users);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async userCtxtsFiledDay. The argument order is dayFrom, dayTo, users, then callbacks.
        /// The day list reaches the caller through successCallback.
        /// </summary>
        public RestMethodCall BiEmailUserCtxtsFiledDayAsync(string dayFrom, string dayTo, UserList users, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/userCtxtsFiledDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new XmlSender<UserList>(users);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking request to userCtypsFiled with a UserList body. It returns the receiver's
        /// BIStatList once ExecuteSynchronous is back.
        /// </summary>
        public BIStatList BiEmailUserCtypsFiled(UserList users, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/userCtypsFiled", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new XmlSender<UserList>(users);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async userCtypsFiled. The method posts the users and returns the call without reading a
        /// result.
        /// </summary>
        public RestMethodCall BiEmailUserCtypsFiledAsync(UserList users, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/userCtypsFiled", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new XmlSender<UserList>(users);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking userCtypsFiledDay. It attaches the day range to the user-list request and
        /// returns the BIStatDayList.
        /// </summary>
        public BIStatDayList BiEmailUserCtypsFiledDay(string dayFrom, string dayTo, UserList users, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/userCtypsFiledDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new XmlSender<UserList>(users);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async userCtypsFiledDay. The bounds are set before ExecuteAsynchronous, and the returned
        /// call carries them.
        /// </summary>
        public RestMethodCall BiEmailUserCtypsFiledDayAsync(string dayFrom, string dayTo, UserList users, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/userCtypsFiledDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new XmlSender<UserList>(users);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking request to userGlblFiled. It posts users even though the glbl endpoints above
        /// take no list, so this path differs from them in both verb and body.
        /// </summary>
        public BIStatList BiEmailUserGlblFiled(UserList users, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/userGlblFiled", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new XmlSender<UserList>(users);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async userGlblFiled. The user list is serialized, the callbacks are bound, and the
        /// handle is returned.
        /// </summary>
        public RestMethodCall BiEmailUserGlblFiledAsync(UserList users, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/userGlblFiled", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new XmlSender<UserList>(users);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking userGlblFiledDay. The day range and the user list are both sent, and a
        /// BIStatDayList is returned.
        /// </summary>
        public BIStatDayList BiEmailUserGlblFiledDay(string dayFrom, string dayTo, UserList users, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/userGlblFiledDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new XmlSender<UserList>(users);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async userGlblFiledDay. It makes the same request as the blocking form, and the day list
        /// goes to successCallback.
        /// </summary>
        public RestMethodCall BiEmailUserGlblFiledDayAsync(string dayFrom, string dayTo, UserList users, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/userGlblFiledDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new XmlSender<UserList>(users);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking request to usersCtxts with the users in the body. The segment begins with
        /// users, not user, and is a separate path from userCtxtsFiled; both post a UserList.
        /// </summary>
        public BIStatList BiEmailUsersCtxts(UserList users, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/usersCtxts", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new XmlSender<UserList>(users);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async usersCtxts. The method starts the POST and returns the call, and the BIStatList
        /// arrives through the callback.
        /// </summary>
        public RestMethodCall BiEmailUsersCtxtsAsync(UserList users, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/usersCtxts", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new XmlSender<UserList>(users);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking usersCtxtsDay. The bounds are set on the call, the users are posted, and the
        /// receiver's day list is returned.
        /// </summary>
        public BIStatDayList BiEmailUsersCtxtsDay(string dayFrom, string dayTo, UserList users, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/usersCtxtsDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new XmlSender<UserList>(users);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async usersCtxtsDay. The bounds and callbacks are in place before the request starts,
        /// and the handle is returned.
        /// </summary>
        public RestMethodCall BiEmailUsersCtxtsDayAsync(string dayFrom, string dayTo, UserList users, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/usersCtxtsDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new XmlSender<UserList>(users);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking request to usersCtyps with a UserList body, returning the parsed BIStatList.
        /// </summary>
        public BIStatList BiEmailUsersCtyps(UserList users, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/usersCtyps", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new XmlSender<UserList>(users);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async usersCtyps. The callbacks go to the receiver, and the call is handed back without
        /// waiting.
        /// </summary>
        public RestMethodCall BiEmailUsersCtypsAsync(UserList users, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/usersCtyps", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new XmlSender<UserList>(users);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking usersCtypsDay. It sends the day range with the user list and returns the
        /// BIStatDayList.
        /// </summary>
        public BIStatDayList BiEmailUsersCtypsDay(string dayFrom, string dayTo, UserList users, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/usersCtypsDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new XmlSender<UserList>(users);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async usersCtypsDay. It builds the same request as the blocking method, with the day
        /// list routed to successCallback.
        /// </summary>
        public RestMethodCall BiEmailUsersCtypsDayAsync(string dayFrom, string dayTo, UserList users, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/usersCtypsDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new XmlSender<UserList>(users);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking request to usersGlbl. It posts the users and returns the BIStatList read from
        /// the receiver after ExecuteSynchronous.
        /// </summary>
        public BIStatList BiEmailUsersGlbl(UserList users, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/usersGlbl", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>();
            var sender = new XmlSender<UserList>(users);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async usersGlbl. The method posts the users, binds the callbacks, and returns the call
        /// handle.
        /// </summary>
        public RestMethodCall BiEmailUsersGlblAsync(UserList users, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/usersGlbl", kmDomainUserId);
            var receiver = new XmlReceiver<BIStatList>(successCallback, errorCallback);
            var sender = new XmlSender<UserList>(users);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }

        /// <summary>
        /// Blocking usersGlblDay. The day bounds are set before the user list is posted, and the
        /// BIStatDayList is returned.
        /// </summary>
        public BIStatDayList BiEmailUsersGlblDay(string dayFrom, string dayTo, UserList users, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/usersGlblDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>();
            var sender = new XmlSender<UserList>(users);
            call.ExecuteSynchronous(sender, receiver, impersonationSettings);
            return receiver.DataObject;
        }

        /// <summary>
        /// Async usersGlblDay, the last method in the class. Like every Async method here, it
        /// returns the call without reading the receiver, and the day list reaches the caller only
        /// through successCallback.
        /// </summary>
        public RestMethodCall BiEmailUsersGlblDayAsync(string dayFrom, string dayTo, UserList users, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null) {
            String kmDomainUserId = "KNOW-US-00000000000000000000000000000000";
            LorviniaMethodCall call = new LorviniaMethodCall(this.Session, "POST", "LORVINIARest/bi/user/{0}/usersGlblDay", kmDomainUserId);
            call.SetOptionalParameter("dayFrom", dayFrom);
            call.SetOptionalParameter("dayTo", dayTo);
            var receiver = new XmlReceiver<BIStatDayList>(successCallback, errorCallback);
            var sender = new XmlSender<UserList>(users);
            call.ExecuteAsynchronous(sender, receiver, impersonationSettings);
            return call;
        }
    }
}
