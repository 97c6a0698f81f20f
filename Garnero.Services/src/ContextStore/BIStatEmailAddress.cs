namespace Garnero.Services.ContextStore {
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BIStatEmailAddressByDay))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoBuf.ProtoContract(ImplicitFields=ProtoBuf.ImplicitFields.AllPublic)]
    public class BIStatEmailAddress : LorviniaObjectBase, INotifyPropertyChanged {
        
        private string smtpEmailAddressField;
        
        private string displayNameField;
        
        private long totalField;
        private bool totalFieldSpecified;
        
        public BIStatEmailAddress() {
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="smtpEmailAddress")]
        public string SmtpEmailAddress {
            get {
                return this.smtpEmailAddressField;
            }
            set {
                this.smtpEmailAddressField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("SmtpEmailAddress");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="displayName")]
        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("DisplayName");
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
    public class BIStatEmailAddressByDay : BIStatEmailAddress {
        
        private string dayField;

        public BIStatEmailAddressByDay() {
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
