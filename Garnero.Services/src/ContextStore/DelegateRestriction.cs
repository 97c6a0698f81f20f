namespace Garnero.Services.ContextStore {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields=ProtoBuf.ImplicitFields.AllPublic)]
    public class DelegateRestriction : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged {
        
        private Context[] includedContextsField;
        
        private Context[] excludedContextsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="includedContexts")]
        public Context[] IncludedContexts {
            get {
                return this.includedContextsField;
            }
            set {
                this.includedContextsField = value;
                this.IsDirty = true;
                RaisePropertyChanged("IncludedContexts");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="excludedContexts")]
        public Context[] ExcludedContexts {
            get {
                return this.excludedContextsField;
            }
            set {
                this.excludedContextsField = value;
                this.IsDirty = true;
                RaisePropertyChanged("ExcludedContexts");
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
        }
    }
}
