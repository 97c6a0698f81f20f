// Stand-in for the Outlook interop assembly: the COM-object base of every stand-in class, so that
// Marshal.ReleaseComObject accepts them under Mono (each class registers a creation callback).
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook {
  [ComImport, Guid("6C7B3E5A-1F2B-4C3D-9E8F-0A1B2C3D4E5F")]
  public class ComObjectBase { }
}
