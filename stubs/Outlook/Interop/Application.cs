// Stand-in for Outlook's Application (Microsoft.Office.Interop.Outlook): the in-memory session.
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Microsoft.Office.Interop.Outlook {
  public class Application : ComObjectBase {
    static Application() { ExtensibleClassFactory.RegisterObjectCreationCallback(p => Marshal.GetIUnknownForObject(new object())); }

    /// <summary>The one session of this process; every Application sees the same store.</summary>
    public static NameSpace CurrentSession { get; set; } = new NameSpace();

    public NameSpace Session { get { return CurrentSession; } }
    public NameSpace GetNamespace(string type) { return CurrentSession; }
  }

  public class NameSpace : ComObjectBase {
    static NameSpace() { ExtensibleClassFactory.RegisterObjectCreationCallback(p => Marshal.GetIUnknownForObject(new object())); }
    public Recipient CurrentUser { get; set; } = new Recipient();
  }

  public class Recipient : ComObjectBase {
    static Recipient() { ExtensibleClassFactory.RegisterObjectCreationCallback(p => Marshal.GetIUnknownForObject(new object())); }
    public string Name { get; set; } = "";
    public string Address { get; set; } = "";
    public AddressEntry AddressEntry { get; set; } = new AddressEntry();
  }

  public class AddressEntry : ComObjectBase {
    static AddressEntry() { ExtensibleClassFactory.RegisterObjectCreationCallback(p => Marshal.GetIUnknownForObject(new object())); }
    public string Name { get; set; } = "";
    public string Address { get; set; } = "";
    public ExchangeUser ExchangeUser { get; set; }
    public ExchangeUser GetExchangeUser() { return ExchangeUser; }
  }

  public class ExchangeUser : ComObjectBase {
    static ExchangeUser() { ExtensibleClassFactory.RegisterObjectCreationCallback(p => Marshal.GetIUnknownForObject(new object())); }
    public string PrimarySmtpAddress { get; set; } = "";
  }
}
