/*
 * Finds the status bar window by class and caption, then hooks it with a StatusTextSubclasser that
 * pins or clears its text. Add2Outlook must run first, because SetStatus and ClearStatus use the
 * subclasser it creates.
 */
using System;

namespace OutlookExtender
{
    public class StatusPanel
    {
        IntPtr hWndStatusBar;
        StatusTextSubclasser sbStatus;

        public StatusPanel()
        {
          
        }
        /// <summary>
        /// Unhooks the status bar when this object is finalized.
        /// </summary>
        ~StatusPanel()
        {
            if(sbStatus != null) sbStatus.ReleaseHandle();
        }
        public void Add2Outlook(string OutlookCaption)
        {
            hWndStatusBar = Support.GetHwndByClass("msctls_statusbar32", OutlookCaption);
            System.Diagnostics.Debug.WriteLine("hWndStatusBar hWnd =" + hWndStatusBar.ToString());
            sbStatus = new StatusTextSubclasser();
            sbStatus.AssignHandle(hWndStatusBar);
        }
        public void SetStatus(string msg)
        {
            sbStatus.SetStatus(msg);
        }
        public void ClearStatus()
        {
            sbStatus.ClearStatus();
        }
    }

 }
