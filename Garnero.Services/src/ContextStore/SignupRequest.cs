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
    public class SignupRequest : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged {
        
        private string idField;
        
        private string titleField;
        
        private string firstnameField;
        
        private string lastnameField;
        
        private string initialsField;
        
        private string emailAddressField;
        
        private string displaynameField;
        
        private string jobtitleField;
        
        private string departmentField;
        
        private string passwordField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="id")]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                IsDirty = true;
                RaisePropertyChanged("Id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="title")]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
                IsDirty = true;
                RaisePropertyChanged("Title");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="firstname")]
        public string Firstname {
            get {
                return this.firstnameField;
            }
            set {
                this.firstnameField = value;
                IsDirty = true;
                RaisePropertyChanged("Firstname");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="lastname")]
        public string Lastname {
            get {
                return this.lastnameField;
            }
            set {
                this.lastnameField = value;
                IsDirty = true;
                RaisePropertyChanged("Lastname");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="initials")]
        public string Initials {
            get {
                return this.initialsField;
            }
            set {
                this.initialsField = value;
                IsDirty = true;
                RaisePropertyChanged("Initials");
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="displayname")]
        public string Displayname {
            get {
                return this.displaynameField;
            }
            set {
                this.displaynameField = value;
                IsDirty = true;
                RaisePropertyChanged("Displayname");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="jobtitle")]
        public string Jobtitle {
            get {
                return this.jobtitleField;
            }
            set {
                this.jobtitleField = value;
                IsDirty = true;
                RaisePropertyChanged("Jobtitle");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="department")]
        public string Department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
                IsDirty = true;
                RaisePropertyChanged("Department");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="password")]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
                IsDirty = true;
                RaisePropertyChanged("Password");
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            base.RaisePropertyChanged(propertyName);
        }
    }
}
#pragma warning restore 1591
