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
    public class ManagedDocGrouping : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged {
        
        private string codeField;
        
        private string displayNameField;
        
        private string descriptionField;
        
        private FileType[] fileTypesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="code")]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
                IsDirty = true;
                RaisePropertyChanged("Code");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="displayName")]
        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
                IsDirty = true;
                RaisePropertyChanged("DisplayName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="description")]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                IsDirty = true;
                RaisePropertyChanged("Description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="FileTypes")]
        public FileType[] FileTypes {
            get {
                return this.fileTypesField;
            }
            set {
                this.fileTypesField = value;
                IsDirty = true;
                RaisePropertyChanged("FileTypes");
            }
        }
        protected void RaisePropertyChanged(string propertyName) {
            base.RaisePropertyChanged(propertyName);
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoContract(ImplicitFields=ImplicitFields.AllPublic)]
    public class FileType : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged {
        
        private string fileTypeNameField;
        
        private string descriptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="fileTypeName")]
        public string FileTypeName {
            get {
                return this.fileTypeNameField;
            }
            set {
                this.fileTypeNameField = value;
                IsDirty = true;
                RaisePropertyChanged("FileTypeName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="description")]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                IsDirty = true;
                RaisePropertyChanged("Description");
            }
        }
        protected void RaisePropertyChanged(string propertyName) {
            base.RaisePropertyChanged(propertyName);
        }
    }
}
#pragma warning restore 1591
