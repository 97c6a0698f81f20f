namespace Garnero.Services.ContextStore
{
  
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
  [global::ProtoBuf.ProtoContractAttribute(ImplicitFields=global::ProtoBuf.ImplicitFields.AllPublic)]
  public class Credential : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged {
    
    private string userIdField;
    
    private byte[] passwordField;
    
    private byte[] saltField;

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="userId")]
    public string UserId {
      get {
        return this.userIdField;
      }
      set {
        this.userIdField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("UserId");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="password")]
    public byte[] Password {
      get {
        return this.passwordField;
      }
      set {
        this.passwordField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("Password");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="salt")]
    public byte[] Salt {
      get {
        return this.saltField;
      }
      set {
        this.saltField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("Salt");
      }
    }

    protected void RaisePropertyChanged(string propertyName)
    {
        base.RaisePropertyChanged(propertyName);
    }
  }
}
