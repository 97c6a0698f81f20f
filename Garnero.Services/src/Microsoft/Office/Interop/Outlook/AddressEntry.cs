using System.Runtime.CompilerServices;

namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The AddressEntry class represents a unique name in the Address Book. It typically represents a person with an electronic messaging address. This object may belong to different address lists and would represent the name as a recipient object in each list.
    /// </summary>
    [Guid("0006304B-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [ComImport]
    public interface AddressEntry
    {
        /// <summary>
        /// Returns an ExchangeUser object if the AddressType property returns EX.
        /// </summary>
        [DispId(0xFAF1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ExchangeUser GetExchangeUser();
    }
}
