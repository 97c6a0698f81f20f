// Stand-in for the Outlook interop assembly: the COM-object base of every stand-in class, so that
// Marshal.ReleaseComObject accepts them under Mono (each class registers a creation callback).
// Mono hands out a proxy for such objects, and inside their methods `this` is the object behind it:
// stand-in objects are made with Create<T>() and hand out Self, never `this`, and touch no fields of others.
// Their members are virtual: C# calls non-virtual members without the proxy after `?.` or on `new X()`,
// and such a call would read the proxy's empty fields.
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook {
  [ComImport, Guid("6C7B3E5A-1F2B-4C3D-9E8F-0A1B2C3D4E5F")]
  public class ComObjectBase { }

  public abstract class StandInObject : ComObjectBase {
    /// <summary>Call from each stand-in class's static constructor.</summary>
    public static void RegisterComCallback() { ExtensibleClassFactory.RegisterObjectCreationCallback(p => Marshal.GetIUnknownForObject(new object())); }
    public static T Create<T>() where T : StandInObject, new() { var o = new T(); o.Self = o; return o; }
    public virtual object Self { get; private set; }
    public override bool Equals(object o) { return ReferenceEquals(o, this) || (o != null && ReferenceEquals(o, Self)); }
    public override int GetHashCode() { return base.GetHashCode(); }
  }
}
