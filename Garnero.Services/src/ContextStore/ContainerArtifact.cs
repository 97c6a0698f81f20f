namespace Garnero.Services.ContextStore
{
  
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
  [global::ProtoBuf.ProtoContractAttribute(ImplicitFields=global::ProtoBuf.ImplicitFields.AllPublic)]
  public class ContainerArtifact : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged {
    
    private Artifact artifactField;
    
    private Container containerField;

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="artifact")]
    public Artifact Artifact {
      get {
        return this.artifactField;
      }
      set {
        this.artifactField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("Artifact");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="container")]
    public Container Container {
      get {
        return this.containerField;
      }
      set {
        this.containerField = value;
        this.IsDirty = true;
        this.RaisePropertyChanged("Container");
      }
    }

    protected void RaisePropertyChanged(string propertyName)
    {
        base.RaisePropertyChanged(propertyName);
    }
  }
}
