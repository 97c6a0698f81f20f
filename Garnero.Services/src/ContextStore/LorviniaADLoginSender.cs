using Garnero.Services.Rest;
using System.Net;
using System.IO;

namespace Garnero.Services.ContextStore  {
  /// <summary>
  /// The sender for requests to the Garnero Context Store API
  /// </summary>
  public sealed class LorviniaADLoginSender:Sender {

    /// <summary>
    /// Default Constructor
    /// </summary>
    public LorviniaADLoginSender() {
      // base constructor
    }

    protected internal override void SetHeaders(HttpWebRequest request) {
      // New container per request, so cookies never carry over between requests.
      request.CookieContainer = new CookieContainer();
      // Uses the process user's Windows credentials, sent up front after the first success.
      request.PreAuthenticate = true;
      request.UseDefaultCredentials = true ;
    }

    /// <summary>
    /// Internal method used by the library
    /// </summary>
    /// <param name="bodyStream"></param>
    protected internal override void SendBody(Stream bodyStream) {
      
    }
  }
}
