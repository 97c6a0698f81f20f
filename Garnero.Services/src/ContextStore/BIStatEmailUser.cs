namespace Garnero.Services.ContextStore {
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BIStatEmailUserByDay))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoBuf.ProtoContract(ImplicitFields=ProtoBuf.ImplicitFields.AllPublic)]
    public class BIStatEmailUser : User {
        
        private long totalField;
        private bool totalFieldSpecified;
        
        public BIStatEmailUser() {
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="total")]
        public long Total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Total");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalSpecified {
            get {
                return this.totalFieldSpecified;
            }
            set {
                this.totalFieldSpecified = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Total");
            }
        }
    }
}
