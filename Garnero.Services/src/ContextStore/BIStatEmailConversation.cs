namespace Garnero.Services.ContextStore {
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoBuf.ProtoContract(ImplicitFields=ProtoBuf.ImplicitFields.AllPublic)]
    public class BIStatEmailConversation : LorviniaObjectBase, INotifyPropertyChanged {
        
        private string fromSmtpEmailAddressField;
        
        private string fromDisplayNameField;
        
        private string toSmtpEmailAddressField;
        
        private string toDisplayNameField;
        
        private long totalField;
        private bool totalFieldSpecified;

        public BIStatEmailConversation() {
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="fromSmtpEmailAddress")]
        public string FromSmtpEmailAddress {
            get {
                return this.fromSmtpEmailAddressField;
            }
            set {
                this.fromSmtpEmailAddressField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("FromSmtpEmailAddress");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="fromDisplayName")]
        public string FromDisplayName {
            get {
                return this.fromDisplayNameField;
            }
            set {
                this.fromDisplayNameField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("FromDisplayName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="toSmtpEmailAddress")]
        public string ToSmtpEmailAddress {
            get {
                return this.toSmtpEmailAddressField;
            }
            set {
                this.toSmtpEmailAddressField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ToSmtpEmailAddress");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="toDisplayName")]
        public string ToDisplayName {
            get {
                return this.toDisplayNameField;
            }
            set {
                this.toDisplayNameField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ToDisplayName");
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
}
