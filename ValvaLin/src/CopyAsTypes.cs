/*
 * Names four copy-as choices, numbered 0 to 3 in declaration order; reordering changes their
 * numbers.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using Garnero.Services.ContextStore;
using log4net;
using System.Collections.Concurrent;

namespace ValvaLin
{
    public enum CopyAsTypes
    {
        Attachment,
        KMR,
        Link,
        PDF
    }
}
