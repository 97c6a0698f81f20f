/*
 * Decides whether an Outlook mail item or folder belongs to a local PST file by checking its
 * folder's store. Anything it cannot determine is treated as PST, and each COM object it obtains
 * is released.
 */
using Microsoft.Office.Interop.Outlook;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Marshal = System.Runtime.InteropServices.Marshal; 

namespace ValvaLin
{
	public static class PST
	{
		public static bool IsMailOpenedFromPst(MailItem mailItem)
		{
			Folder parent = null;
			try
			{
				// If the parent is null or not a Folder, the cast gives null and the method
				// returns true. Exceptions from IsFolderFromPst are also caught below and give
				// true.
				parent = mailItem.Parent as Folder;
				if (parent != null)
				{
					bool result = PST.IsFolderFromPst(parent);
					return result;
				}
				else
				{
					return true;
				}
			}
			catch (System.Exception)
			{ return true; }
			finally
			{
				if (parent != null)
				{
					// Releasing here in finally frees the parent's COM reference on every return
					// path.
					Marshal.ReleaseComObject(parent);
				}
			}
		}

        public static bool IsFolderFromPst(MAPIFolder folder)
        {
            Store store = null;
            try
            {
                if (folder != null)
                {
                    store = folder.Store;
                    if (store != null)
                    {
                        // For example, a store at archive.pst that is not on Exchange gives true,
                        // while an Exchange store gives false.
                        bool result = store.FilePath != null && store.ExchangeStoreType == OlExchangeStoreType.olNotExchange && store.FilePath.Contains(".pst");
                        return result;
                    }
                }
                // A null folder or a null store counts as PST.
                return true;
            }
            finally
            {
                if (store != null)
                {
                    Marshal.ReleaseComObject(store);
                }
            }
        }
    }
}
