/*
 * Declares the contract for a family of statistics queries. Each query comes as a blocking call
 * and as a callback call. Queries are grouped by what they are filtered on: a ContextFolderList, a
 * ContextList, a ContextTypeList, a UserList, or no list at all in the Glbl group. Plain queries
 * return a BIStatList, while the ones ending in Day also take a dayFrom and dayTo string pair and
 * return a BIStatDayList. Every method ends with an optional ImpersonationSettings, so the
 * blocking and callback forms of a query receive the same inputs.
 */
using System.Xml.Serialization;
using ProtoBuf;

using Garnero.Services.Rest;
namespace Garnero.Services.ContextStore
{
/// <summary>
/// Adds the statistics queries on top of whatever IRestService declares. Default values for
/// optional parameters are taken from the static type at the call site. A call through an
/// IBIService reference therefore gets null for errorCallback and impersonationSettings even if an
/// implementing class declares other defaults. A changed default here only reaches callers after
/// they are recompiled.
/// </summary>
public interface IBIService : IRestService
{
/// <summary>
/// First of the ContextFolderList group, which offers only EmailAddrs, EmailDoms and Users. Unlike
/// the ContextList group it has no Day variant, so a per-day breakdown filtered by folder cannot be
/// requested through this interface. The list parameter has no default and must be passed on every
/// call.
/// </summary>
BIStatList BiEmailCtxtFldrsEmailAddrs(ContextFolderList contextFolders, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// Callback form of the call above: it returns a RestMethodCall rather than the statistics, and
/// successCallback is typed with the same BIStatList the blocking method returns. In every Async
/// method the query arguments come first, then successCallback, errorCallback and
/// impersonationSettings, and the last two default to null. To pass impersonation settings without
/// an error handler, use a named argument, e.g. BiEmailCtxtFldrsEmailAddrsAsync(folders, onOk,
/// impersonationSettings: s), which leaves errorCallback null.
/// </summary>
RestMethodCall BiEmailCtxtFldrsEmailAddrsAsync(ContextFolderList contextFolders, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// Same shape as BiEmailCtxtFldrsEmailAddrs, and only the method name picks the statistic, so
/// swapping the two calls compiles without any warning.
/// </summary>
BIStatList BiEmailCtxtFldrsEmailDoms(ContextFolderList contextFolders, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtxtFldrsEmailDomsAsync(ContextFolderList contextFolders, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// The Users statistic also exists filtered by ContextList, by ContextTypeList and with no filter
/// in the Glbl group, each through a differently typed first argument or none.
/// </summary>
BIStatList BiEmailCtxtFldrsUsers(ContextFolderList contextFolders, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtxtFldrsUsersAsync(ContextFolderList contextFolders, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// Start of the ContextList group. Each statistic here comes as a pair: a plain form that takes
/// only the ContextList, and a Day form that puts dayFrom and dayTo in front of it. The two Avg
/// members further down are the only exceptions.
/// </summary>
BIStatList BiEmailCtxtsConvs(ContextList contexts, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtxtsConvsAsync(ContextList contexts, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// In the Day form the range strings come first, dayFrom before dayTo, then the ContextList, and
/// the result type becomes BIStatDayList. Both are plain strings with no default, so the interface
/// fixes no format for them, and passing them swapped still compiles because they share a type.
/// </summary>
BIStatDayList BiEmailCtxtsConvsDay(string dayFrom, string dayTo, ContextList contexts, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// The Async Day form keeps the same leading order. A call such as BiEmailCtxtsConvsDayAsync(from,
/// to, contexts, onOk) leaves errorCallback and impersonationSettings null. Here successCallback
/// takes a BIStatDayList, not a BIStatList, matching the blocking version.
/// </summary>
RestMethodCall BiEmailCtxtsConvsDayAsync(string dayFrom, string dayTo, ContextList contexts, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatList BiEmailCtxtsEmailAddrs(ContextList contexts, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtxtsEmailAddrsAsync(ContextList contexts, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailCtxtsEmailAddrsDay(string dayFrom, string dayTo, ContextList contexts, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtxtsEmailAddrsDayAsync(string dayFrom, string dayTo, ContextList contexts, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// EmailDoms and EmailAddrs are separate statistics with matching signatures in every group that
/// offers them.
/// </summary>
BIStatList BiEmailCtxtsEmailDoms(ContextList contexts, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtxtsEmailDomsAsync(ContextList contexts, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailCtxtsEmailDomsDay(string dayFrom, string dayTo, ContextList contexts, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtxtsEmailDomsDayAsync(string dayFrom, string dayTo, ContextList contexts, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// FiledTotal and Total are distinct statistics with identical signatures, as are their Day and
/// Async forms, so the compiler cannot catch one used in place of the other.
/// </summary>
BIStatList BiEmailCtxtsFiledTotal(ContextList contexts, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtxtsFiledTotalAsync(ContextList contexts, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// Although it sits among the ContextList methods, this Avg query takes no ContextList and has no
/// Day form, so its parameters cannot narrow the result by context or by day. Its signature is
/// identical to BiEmailCtypsFiledTotalAvg and BiEmailGlblFiledTotalAvg, and only the method name
/// tells them apart.
/// </summary>
BIStatList BiEmailCtxtsFiledTotalAvg(ImpersonationSettings impersonationSettings = null);

/// <summary>
/// The Async Avg forms start directly with successCallback, since there is no query argument to
/// place before it.
/// </summary>
RestMethodCall BiEmailCtxtsFiledTotalAvgAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailCtxtsFiledTotalDay(string dayFrom, string dayTo, ContextList contexts, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtxtsFiledTotalDayAsync(string dayFrom, string dayTo, ContextList contexts, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// Themes filtered by ContextList. Like the other statistics in this group, it has a Day form that
/// takes the same ContextList after the range.
/// </summary>
BIStatList BiEmailCtxtsThemes(ContextList contexts, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtxtsThemesAsync(ContextList contexts, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// Same parameter order as the other Day methods of this group: dayFrom, dayTo, contexts, then
/// impersonationSettings.
/// </summary>
BIStatDayList BiEmailCtxtsThemesDay(string dayFrom, string dayTo, ContextList contexts, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtxtsThemesDayAsync(string dayFrom, string dayTo, ContextList contexts, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatList BiEmailCtxtsTotal(ContextList contexts, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtxtsTotalAsync(ContextList contexts, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// Second parameterless Avg member of this group, sitting beside Total the way FiledTotalAvg sits
/// beside FiledTotal, and likewise without a Day form.
/// </summary>
BIStatList BiEmailCtxtsTotalAvg(ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtxtsTotalAvgAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailCtxtsTotalDay(string dayFrom, string dayTo, ContextList contexts, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtxtsTotalDayAsync(string dayFrom, string dayTo, ContextList contexts, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// UserFiled filtered by ContextList. BiEmailUserCtxtsFiled in the UserList group is a different
/// method with a different filter type, so the two are not interchangeable.
/// </summary>
BIStatList BiEmailCtxtsUserFiled(ContextList contexts, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtxtsUserFiledAsync(ContextList contexts, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailCtxtsUserFiledDay(string dayFrom, string dayTo, ContextList contexts, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtxtsUserFiledDayAsync(string dayFrom, string dayTo, ContextList contexts, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// Users filtered by ContextList closes the group. The ContextTypeList group that follows repeats
/// the same ten statistics.
/// </summary>
BIStatList BiEmailCtxtsUsers(ContextList contexts, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtxtsUsersAsync(ContextList contexts, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailCtxtsUsersDay(string dayFrom, string dayTo, ContextList contexts, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtxtsUsersDayAsync(string dayFrom, string dayTo, ContextList contexts, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// Start of the ContextTypeList group, which mirrors the ContextList group statistic for statistic,
/// with ContextTypeList in the same position. ContextList and ContextTypeList are different types,
/// so passing the wrong list to a Ctxts or Ctyps method fails to compile, unlike mixing up two
/// statistics within one group.
/// </summary>
BIStatList BiEmailCtypsConvs(ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtypsConvsAsync(ContextTypeList contextTypes, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailCtypsConvsDay(string dayFrom, string dayTo, ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// The callback Day form with a ContextTypeList filter follows the same argument order as its
/// ContextList counterpart, with the range strings first.
/// </summary>
RestMethodCall BiEmailCtypsConvsDayAsync(string dayFrom, string dayTo, ContextTypeList contextTypes, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatList BiEmailCtypsEmailAddrs(ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtypsEmailAddrsAsync(ContextTypeList contextTypes, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailCtypsEmailAddrsDay(string dayFrom, string dayTo, ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtypsEmailAddrsDayAsync(string dayFrom, string dayTo, ContextTypeList contextTypes, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatList BiEmailCtypsEmailDoms(ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtypsEmailDomsAsync(ContextTypeList contextTypes, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailCtypsEmailDomsDay(string dayFrom, string dayTo, ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtypsEmailDomsDayAsync(string dayFrom, string dayTo, ContextTypeList contextTypes, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatList BiEmailCtypsFiledTotal(ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtypsFiledTotalAsync(ContextTypeList contextTypes, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// Identical signature to the Ctxts and Glbl FiledTotalAvg methods, so the name alone selects which
/// Avg statistic is requested.
/// </summary>
BIStatList BiEmailCtypsFiledTotalAvg(ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtypsFiledTotalAvgAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// The range-then-filter order used in the ContextList Day methods carries over unchanged here.
/// </summary>
BIStatDayList BiEmailCtypsFiledTotalDay(string dayFrom, string dayTo, ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtypsFiledTotalDayAsync(string dayFrom, string dayTo, ContextTypeList contextTypes, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatList BiEmailCtypsThemes(ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtypsThemesAsync(ContextTypeList contextTypes, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailCtypsThemesDay(string dayFrom, string dayTo, ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtypsThemesDayAsync(string dayFrom, string dayTo, ContextTypeList contextTypes, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatList BiEmailCtypsTotal(ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtypsTotalAsync(ContextTypeList contextTypes, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// TotalAvg for this group: again it takes no ContextTypeList and has no Day form.
/// </summary>
BIStatList BiEmailCtypsTotalAvg(ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtypsTotalAvgAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailCtypsTotalDay(string dayFrom, string dayTo, ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtypsTotalDayAsync(string dayFrom, string dayTo, ContextTypeList contextTypes, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatList BiEmailCtypsUserFiled(ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtypsUserFiledAsync(ContextTypeList contextTypes, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailCtypsUserFiledDay(string dayFrom, string dayTo, ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtypsUserFiledDayAsync(string dayFrom, string dayTo, ContextTypeList contextTypes, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// Users filtered by ContextTypeList ends the group; its Day and Async forms below follow the same
/// pattern.
/// </summary>
BIStatList BiEmailCtypsUsers(ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtypsUsersAsync(ContextTypeList contextTypes, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailCtypsUsersDay(string dayFrom, string dayTo, ContextTypeList contextTypes, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailCtypsUsersDayAsync(string dayFrom, string dayTo, ContextTypeList contextTypes, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// Start of the Glbl group, which takes no filter list. The plain forms accept only
/// impersonationSettings, and the Day forms only dayFrom and dayTo before it. Every parameter of
/// the plain form is optional, so BiEmailGlblConvs() is a complete call.
/// </summary>
BIStatList BiEmailGlblConvs(ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailGlblConvsAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailGlblConvsDay(string dayFrom, string dayTo, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailGlblConvsDayAsync(string dayFrom, string dayTo, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// Ctxts and CtxtsFiled are statistic names that appear here without a filter. Similar names appear
/// in the UserList group as BiEmailUsersCtxts and BiEmailUserCtxtsFiled, which require a UserList.
/// </summary>
BIStatList BiEmailGlblCtxts(ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailGlblCtxtsAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// A Day form with only the two range strings; its Async twin takes them and then goes straight to
/// successCallback.
/// </summary>
BIStatDayList BiEmailGlblCtxtsDay(string dayFrom, string dayTo, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailGlblCtxtsDayAsync(string dayFrom, string dayTo, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatList BiEmailGlblCtxtsFiled(ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailGlblCtxtsFiledAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailGlblCtxtsFiledDay(string dayFrom, string dayTo, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailGlblCtxtsFiledDayAsync(string dayFrom, string dayTo, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatList BiEmailGlblEmailAddrs(ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailGlblEmailAddrsAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailGlblEmailAddrsDay(string dayFrom, string dayTo, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailGlblEmailAddrsDayAsync(string dayFrom, string dayTo, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatList BiEmailGlblEmailDoms(ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailGlblEmailDomsAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailGlblEmailDomsDay(string dayFrom, string dayTo, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailGlblEmailDomsDayAsync(string dayFrom, string dayTo, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// Global FiledTotal and its Avg counterpart below share the same parameter list, except that only
/// FiledTotal has a Day form.
/// </summary>
BIStatList BiEmailGlblFiledTotal(ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailGlblFiledTotalAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatList BiEmailGlblFiledTotalAvg(ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailGlblFiledTotalAvgAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailGlblFiledTotalDay(string dayFrom, string dayTo, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailGlblFiledTotalDayAsync(string dayFrom, string dayTo, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatList BiEmailGlblThemes(ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailGlblThemesAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailGlblThemesDay(string dayFrom, string dayTo, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailGlblThemesDayAsync(string dayFrom, string dayTo, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatList BiEmailGlblTotal(ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailGlblTotalAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// Same parameters as BiEmailGlblTotal; only the name separates the average from the total, and it
/// has no Day form.
/// </summary>
BIStatList BiEmailGlblTotalAvg(ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailGlblTotalAvgAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailGlblTotalDay(string dayFrom, string dayTo, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailGlblTotalDayAsync(string dayFrom, string dayTo, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// Unfiltered UserFiled. Its Day form takes only the range strings, while BiEmailUserGlblFiled
/// further down requires a UserList.
/// </summary>
BIStatList BiEmailGlblUserFiled(ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailGlblUserFiledAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailGlblUserFiledDay(string dayFrom, string dayTo, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailGlblUserFiledDayAsync(string dayFrom, string dayTo, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatList BiEmailGlblUsers(ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailGlblUsersAsync(System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailGlblUsersDay(string dayFrom, string dayTo, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailGlblUsersDayAsync(string dayFrom, string dayTo, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// Start of the UserList group, which puts a UserList in the position the other groups use for
/// their list. Every member here has a Day form, and none is an Avg query.
/// </summary>
BIStatList BiEmailUserCtxtsFiled(UserList users, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailUserCtxtsFiledAsync(UserList users, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailUserCtxtsFiledDay(string dayFrom, string dayTo, UserList users, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailUserCtxtsFiledDayAsync(string dayFrom, string dayTo, UserList users, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatList BiEmailUserCtypsFiled(UserList users, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailUserCtypsFiledAsync(UserList users, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailUserCtypsFiledDay(string dayFrom, string dayTo, UserList users, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailUserCtypsFiledDayAsync(string dayFrom, string dayTo, UserList users, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// Names in this group use both a User prefix (UserCtxtsFiled, UserCtypsFiled, UserGlblFiled) and a
/// Users prefix (UsersCtxts, UsersCtyps, UsersGlbl). The two sets share identical signatures, so
/// only the spelling selects the statistic.
/// </summary>
BIStatList BiEmailUserGlblFiled(UserList users, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailUserGlblFiledAsync(UserList users, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailUserGlblFiledDay(string dayFrom, string dayTo, UserList users, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailUserGlblFiledDayAsync(string dayFrom, string dayTo, UserList users, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// First of the Users-prefixed set. Apart from the one-letter difference from
/// BiEmailUserCtxtsFiled, its inputs and result type match.
/// </summary>
BIStatList BiEmailUsersCtxts(UserList users, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailUsersCtxtsAsync(UserList users, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailUsersCtxtsDay(string dayFrom, string dayTo, UserList users, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailUsersCtxtsDayAsync(string dayFrom, string dayTo, UserList users, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatList BiEmailUsersCtyps(UserList users, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailUsersCtypsAsync(UserList users, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

BIStatDayList BiEmailUsersCtypsDay(string dayFrom, string dayTo, UserList users, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailUsersCtypsDayAsync(string dayFrom, string dayTo, UserList users, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// UsersGlbl takes a UserList even though its name carries Glbl. Compare BiEmailGlblUsers, which
/// has no filter.
/// </summary>
BIStatList BiEmailUsersGlbl(UserList users, ImpersonationSettings impersonationSettings = null);

RestMethodCall BiEmailUsersGlblAsync(UserList users, System.Action<BIStatList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// Day form of UsersGlbl: the range strings, then the UserList, then impersonationSettings.
/// </summary>
BIStatDayList BiEmailUsersGlblDay(string dayFrom, string dayTo, UserList users, ImpersonationSettings impersonationSettings = null);

/// <summary>
/// Its errorCallback, as in every Async member, is typed Action&lt;RestException&gt;, so a single
/// error handler fits every query in this interface.
/// </summary>
RestMethodCall BiEmailUsersGlblDayAsync(string dayFrom, string dayTo, UserList users, System.Action<BIStatDayList> successCallback, System.Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
}
}
