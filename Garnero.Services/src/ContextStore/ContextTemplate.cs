namespace Garnero.Services.ContextStore
{
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
  [global::ProtoBuf.ProtoContractAttribute(ImplicitFields=global::ProtoBuf.ImplicitFields.AllPublic)]
  public class ContextTemplate : Container {
    
    private string contextTypeField;
    
    private string codeField;
    
    private string tierIdField;
    
    private string sourceContainerIdField;
    
    private string subGroupingTypeField;
    
    private string subCodeField;
    
    private string subNameField;
    
    private string subDescriptionField;

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="contextType")]
    public string ContextType {
      get {
        return this.contextTypeField;
      }
      set {
        this.contextTypeField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("ContextType");
      }
    }
    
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
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="tierId")]
    public string TierId {
      get {
        return this.tierIdField;
      }
      set {
        this.tierIdField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("TierId");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="sourceContainerId")]
    public string SourceContainerId {
      get {
        return this.sourceContainerIdField;
      }
      set {
        this.sourceContainerIdField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("SourceContainerId");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="subGroupingType")]
    public string SubGroupingType {
      get {
        return this.subGroupingTypeField;
      }
      set {
        this.subGroupingTypeField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("SubGroupingType");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="subCode")]
    public string SubCode {
      get {
        return this.subCodeField;
      }
      set {
        this.subCodeField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("SubCode");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="subName")]
    public string SubName {
      get {
        return this.subNameField;
      }
      set {
        this.subNameField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("SubName");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="subDescription")]
    public string SubDescription {
      get {
        return this.subDescriptionField;
      }
      set {
        this.subDescriptionField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("SubDescription");
      }
    }
  }
}
