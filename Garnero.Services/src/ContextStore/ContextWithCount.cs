namespace Garnero.Services.ContextStore
{
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
  [global::ProtoBuf.ProtoContractAttribute(ImplicitFields=global::ProtoBuf.ImplicitFields.AllPublic)]
  public class ContextWithCount : Context {
    
    private int countField;

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="count")]
    public int Count {
      get {
        return this.countField;
      }
      set {
        this.countField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("Count");
      }
    }
  }
}
