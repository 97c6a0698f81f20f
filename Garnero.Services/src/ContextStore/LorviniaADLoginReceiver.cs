using System;
using Garnero.Services.Rest;
using System.Net;
using System.IO;

namespace Garnero.Services.ContextStore  {

  /// <summary>
  /// The receiver for data returned via the Garnero Context Store API
  /// </summary>
  public sealed class LorviniaADLoginReceiver:Receiver {

    private string sessionToken;
    private Action successCallback;
    private string _fileFormat;

    /// <summary>
    /// The Lorvinia session token to identify a Lorvinia session
    /// </summary>
    public string SessionToken { get { return sessionToken; } }

    /// <summary>
    /// Default constructor
    /// </summary>
    public LorviniaADLoginReceiver() {
      // do nothing
    }

    /// <summary>
    /// Initalises the new receiver with a callback
    /// </summary>
    /// <param name="successCallback"></param>
    /// <param name="errorCallback"></param>
    public LorviniaADLoginReceiver(Action successCallback, Action<RestException> errorCallback):base(errorCallback) {
      this.successCallback = successCallback;
    }


    /// <see cref="Receiver.ReadHeaders"/>
    protected internal override void ReadHeaders(HttpWebResponse response) {
      sessionToken = response.Headers["LORVINIASessionToken"];
    }


    /// <see cref="Receiver.ReceiveBody"/>
    protected internal override void ReceiveBody(Stream bodyStream) {

    }

    /// <see cref="Receiver.Callback"/>
    protected internal override void Callback() {
      successCallback();
    }

    protected internal override string ReadFileFormat() {
      if (this._fileFormat != null && this._fileFormat.ToLower().Contains("msg")) {
        return "msg";
      }

      return "eml";
    }
  }
}
