namespace Garnero.Services.ContextStore
{
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContextWithCount))]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(BIStatEmailContext))]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(BIStatEmailContextByDay))]
  [global::ProtoBuf.ProtoContractAttribute(ImplicitFields=global::ProtoBuf.ImplicitFields.AllPublic)]
  public class Context : Container {
    
    private string contextTypeField;
    
    private string codeField;
    
    private string tierIdField;
    
    private string subCodeField;
    
    private string subNameField;
    
    private string subDescriptionField;
    
    private string subGroupingTypeField;
    
    private Language primaryLanguageField;
    
    private ConfidentialityLevel confidentialityLevelField;
    
    private Office officeField;
    
    private Status statusField;
    
    private User managerField;
    
    private string physicalReferenceField;
    
    private string freeSearchField;
    
    private Tag[] tagsField;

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
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="primaryLanguage")]
    public Language PrimaryLanguage {
      get {
        return this.primaryLanguageField;
      }
      set {
        this.primaryLanguageField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("PrimaryLanguage");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="confidentialityLevel")]
    public ConfidentialityLevel ConfidentialityLevel {
      get {
        return this.confidentialityLevelField;
      }
      set {
        this.confidentialityLevelField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("ConfidentialityLevel");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="office")]
    public Office Office {
      get {
        return this.officeField;
      }
      set {
        this.officeField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("Office");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="status")]
    public Status Status {
      get {
        return this.statusField;
      }
      set {
        this.statusField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("Status");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="manager")]
    public User Manager {
      get {
        return this.managerField;
      }
      set {
        this.managerField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("Manager");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="physicalReference")]
    public string PhysicalReference {
      get {
        return this.physicalReferenceField;
      }
      set {
        this.physicalReferenceField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("PhysicalReference");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="freeSearch")]
    public string FreeSearch {
      get {
        return this.freeSearchField;
      }
      set {
        this.freeSearchField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("FreeSearch");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="Tags")]
    public Tag[] Tags {
      get {
        return this.tagsField;
      }
      set {
        this.tagsField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("Tags");
      }
    }
  }
}
