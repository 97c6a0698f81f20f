using System.Collections.Generic;
using Garnero.Services.ContextStore;

namespace ValvaLin.Model
{
    /// <summary>Attachments of filed emails chosen together, as the attachment actions take them.</summary>
    public class AttachedDocList : List<AttachedDoc>
    {
    }
}
