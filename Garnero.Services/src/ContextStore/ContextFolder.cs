namespace Garnero.Services.ContextStore
{
  
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
  [global::ProtoBuf.ProtoContractAttribute(ImplicitFields=global::ProtoBuf.ImplicitFields.AllPublic)]
  public class ContextFolder : Container {
    
    private string contextContainerIdField;

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="contextContainerId")]
    public string ContextContainerId {
      get {
        return this.contextContainerIdField;
      }
      set {
        this.contextContainerIdField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("ContextContainerId");
      }
    }
  }
}
