#pragma warning disable 1591

namespace Garnero.Services.ContextStore {
    using System.Xml.Serialization;
    using ProtoBuf;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoContract(ImplicitFields=ImplicitFields.AllPublic)]
    public class ForgottenPassword : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged {
        
        private string requestIdField;
        
        private string userIdField;
        
        private string emailAddressField;
        
        private System.DateTime cdateField;

        private bool cdateFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="requestId")]
        public string RequestId {
            get {
                return this.requestIdField;
            }
            set {
                this.requestIdField = value;
                IsDirty = true;
                RaisePropertyChanged("RequestId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="userId")]
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
                IsDirty = true;
                RaisePropertyChanged("UserId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="emailAddress")]
        public string EmailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
                IsDirty = true;
                RaisePropertyChanged("EmailAddress");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="cdate")]
        public System.DateTime Cdate {
            get {
                return this.cdateField;
            }
            set {
                this.cdateField = value;
                IsDirty = true;
                RaisePropertyChanged("Cdate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cdateSpecified {
            get {
                return this.cdateFieldSpecified;
            }
            set {
                this.cdateFieldSpecified = value;
                IsDirty = true;
                RaisePropertyChanged("Cdate");
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            base.RaisePropertyChanged(propertyName);
        }
    }

}

#pragma warning restore 1591
