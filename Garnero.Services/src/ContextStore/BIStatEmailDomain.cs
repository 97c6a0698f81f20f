namespace Garnero.Services.ContextStore {
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BIStatEmailDomainByDay))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoBuf.ProtoContract(ImplicitFields=ProtoBuf.ImplicitFields.AllPublic)]
    public class BIStatEmailDomain : LorviniaObjectBase, INotifyPropertyChanged {
        
        private string smtpDomainField;
        
        private long totalField;
        private bool totalFieldSpecified;
        
        public BIStatEmailDomain() {
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="smtpDomain")]
        public string SmtpDomain {
            get {
                return this.smtpDomainField;
            }
            set {
                this.smtpDomainField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("SmtpDomain");
            }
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
        
        protected new void RaisePropertyChanged(string propertyName) {
            base.RaisePropertyChanged(propertyName);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoBuf.ProtoContract(ImplicitFields=ProtoBuf.ImplicitFields.AllPublic)]
    public class BIStatEmailDomainByDay : BIStatEmailDomain {
        
        private string dayField;

        public BIStatEmailDomainByDay() {
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="day")]
        public string Day {
            get {
                return this.dayField;
            }
            set {
                this.dayField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Day");
            }
        }
    }
}
