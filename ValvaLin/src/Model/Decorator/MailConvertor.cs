/*
 * Imports an EML file into an existing MSG file through a Redemption session attached to Outlook's
 * own MAPI session. The MSG file is opened, the EML content is imported into it with the
 * configured import type, and the result is saved back. Both COM objects are released even when a
 * step fails.
 */
using System;
using System.Runtime.InteropServices;

using Microsoft.Office.Interop.Outlook;
using Redemption;

namespace ValvaLin.Model.Decorator
{
    public class MailConvertor
    {
        private readonly string _msgFileName;
        private readonly string _emlFileName;

        public MailConvertor(string msgFileName, string emlFileName)
        {
            _msgFileName = msgFileName;
            _emlFileName = emlFileName;
        }
        /// <summary>
        /// This constructor leaves both file paths null.
        /// </summary>
        public MailConvertor()
        {
            
        }
        public void ConvertEmlToMsg()
        {
            RDOMail mailItem = null;

            RDOSession rdoSession = null;

            try
            {
                // Creating the session and attaching Outlook's MAPI object both happen under the
                // add-in's shared Redemption lock, so these setup steps do not run at the same
                // time as other code that holds that lock.
                lock (ThisAddIn.RdoLock)
                {
                    rdoSession = RedemptionLoader.new_RDOSession();

                    rdoSession.MAPIOBJECT = Globals.ThisAddIn.Application.Session.MAPIOBJECT;
                }
                
                // The MSG file must already exist, since Import and Save write into the message
                // opened from it.
                mailItem = rdoSession.CreateMessageFromMsgFile(_msgFileName);

                mailItem.Import(_emlFileName, VelviZoConfig.RedemptionImportType);

                mailItem.Save();
            }
            finally
            {
                if (mailItem != null)
                {
                    Marshal.ReleaseComObject(mailItem);
                }

                if (rdoSession != null)
                {
                    Marshal.ReleaseComObject(rdoSession);
                }

                // Must call this to asynchronously destroy the MAPI
                // objects (otherwise we may delete the MSG file before Outlook actually
                // closes it).
                GC.WaitForPendingFinalizers();
            }
        }
    }
}
