namespace Garnero.Services.ContextStore {
    using System.Xml.Serialization;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoBuf.ProtoContract(ImplicitFields=ProtoBuf.ImplicitFields.AllPublic)]
    public class UserEmailAddress : LorviniaObjectBase, INotifyPropertyChanged {
        
        private string userIdField;
        
        private string smtpAddressField;
        
        private bool primaryField;
        private bool primaryFieldSpecified;
        
        private bool legacyField;
        private bool legacyFieldSpecified;

        public UserEmailAddress() {
        }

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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="smtpAddress")]
        public string SmtpAddress {
            get {
                return this.smtpAddressField;
            }
            set {
                this.smtpAddressField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("SmtpAddress");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="primary")]
        public bool Primary {
            get {
                return this.primaryField;
            }
            set {
                this.primaryField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Primary");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool primarySpecified {
            get {
                return this.primaryFieldSpecified;
            }
            set {
                this.primaryFieldSpecified = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Primary");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="legacy")]
        public bool Legacy {
            get {
                return this.legacyField;
            }
            set {
                this.legacyField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Legacy");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool legacySpecified {
            get {
                return this.legacyFieldSpecified;
            }
            set {
                this.legacyFieldSpecified = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Legacy");
            }
        }
        
        protected new void RaisePropertyChanged(string propertyName) {
            base.RaisePropertyChanged(propertyName);
        }
    }
}
