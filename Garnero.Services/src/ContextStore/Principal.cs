namespace Garnero.Services.ContextStore {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields=ProtoBuf.ImplicitFields.AllPublic)]
    public class Principal : Delegate {
        
        private bool isHiddenField;

        public Principal() {
            this.isHiddenField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="isHidden")]
        public bool IsHidden {
            get {
                return this.isHiddenField;
            }
            set {
                this.isHiddenField = value;
                this.IsDirty = true;
                RaisePropertyChanged("IsHidden");
            }
        }
    }
}
