/*
 * Declares a disposable dialog that shows modally and exposes the chosen context container IDs as
 * strings.
 */
using Garnero.Services.ContextStore;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ValvaLin
{
    internal interface IKmContextPicker : IDisposable
    {
        DialogResult ShowDialog();
        DialogResult ShowDialog(IWin32Window owner);
        List<string> SelectedContextContainerIds { get; }
    }
}
