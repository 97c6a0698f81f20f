namespace Garnero.Services.ContextStore
{
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
  [global::ProtoBuf.ProtoContractAttribute(ImplicitFields=global::ProtoBuf.ImplicitFields.AllPublic)]
  public class ConfidentialityLevel : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged {
    
    private string codeField;
    
    private string nameField;
    
    private string displayNameField;

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="code")]
    public string Code {
      get {
        return this.codeField;
      }
      set {
        this.codeField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("Code");
      }
    }
    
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
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="displayName")]
    public string DisplayName {
      get {
        return this.displayNameField;
      }
      set {
        this.displayNameField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("DisplayName");
      }
    }

    protected void RaisePropertyChanged(string propertyName)
    {
        base.RaisePropertyChanged(propertyName);
    }
  }
}
