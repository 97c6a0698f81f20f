namespace Garnero.Services.ContextStore
{
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
  [global::ProtoBuf.ProtoContractAttribute(ImplicitFields=global::ProtoBuf.ImplicitFields.AllPublic)]
  public class Tag : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged {
    
    private string nameField;
    
    private string idField;

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="name")]
    public string Name {
      get {
        return this.nameField;
      }
      set {
        this.nameField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("Name");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="id")]
    public string Id {
      get {
        return this.idField;
      }
      set {
        this.idField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("Id");
      }
    }

    protected void RaisePropertyChanged(string propertyName)
    {
        base.RaisePropertyChanged(propertyName);
    }
  }
}
