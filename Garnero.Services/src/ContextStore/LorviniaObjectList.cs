using ProtoBuf;
using System.Xml.Serialization;

namespace Garnero.Services.ContextStore
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
	[XmlRoot(Namespace = "", ElementName = "lorviniaObjects", IsNullable = false)]
	[XmlType(AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4016")]
    public class LorviniaObjectList : LorviniaObjectBaseList<LorviniaObject>
    {
    }
}
