namespace Garnero.Services.ContextStore {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Principal))]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields=ProtoBuf.ImplicitFields.AllPublic)]
    public class Delegate : User {
        
        private bool isRestrictedField;
        
        private DelegateRestriction delegateRestrictionField;

        public Delegate() {
            this.isRestrictedField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="isRestricted")]
        public bool IsRestricted {
            get {
                return this.isRestrictedField;
            }
            set {
                this.isRestrictedField = value;
                this.IsDirty = true;
                RaisePropertyChanged("IsRestricted");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="delegateRestriction")]
        public DelegateRestriction DelegateRestriction {
            get {
                return this.delegateRestrictionField;
            }
            set {
                this.delegateRestrictionField = value;
                this.IsDirty = true;
                RaisePropertyChanged("DelegateRestriction");
            }
        }
    }
}
