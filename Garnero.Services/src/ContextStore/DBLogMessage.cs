namespace Garnero.Services.ContextStore
{
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
  [global::ProtoBuf.ProtoContractAttribute(ImplicitFields=global::ProtoBuf.ImplicitFields.AllPublic)]
  public class DBLogMessage : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged {
    
    private long idField;
    
    private string messageField;
    
    private System.DateTime dateField;
    
    private int logLevelField;
    
    private string logComponentField;
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="id")]
    public long Id {
      get {
        return this.idField;
      }
      set {
        this.idField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("Id");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="message")]
    public string Message {
      get {
        return this.messageField;
      }
      set {
        this.messageField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("Message");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="date")]
    public System.DateTime Date {
      get {
        return this.dateField;
      }
      set {
        this.dateField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("Date");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="logLevel")]
    public int LogLevel {
      get {
        return this.logLevelField;
      }
      set {
        this.logLevelField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("LogLevel");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="logComponent")]
    public string LogComponent {
      get {
        return this.logComponentField;
      }
      set {
        this.logComponentField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("LogComponent");
      }
    }

    protected void RaisePropertyChanged(string propertyName)
    {
        base.RaisePropertyChanged(propertyName);
    }
  }
}
