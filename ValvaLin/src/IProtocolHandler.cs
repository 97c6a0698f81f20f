/*
 * Exposes two container messages, open and add to favourites, to COM clients through a dual
 * interface.
 */
using System;
using System.Runtime.InteropServices;

namespace ValvaLin
{
  [ComVisible(true)]
  [Guid("85B3534B-DD1A-4f07-B604-4EE610453F78")]
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  public interface IProtocolHandler
  {
    void OpenContainerMessage(string containerId);
    void AddToFavMessage(string containerId);
  }
}
