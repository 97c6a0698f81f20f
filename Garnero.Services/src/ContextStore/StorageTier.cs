namespace Garnero.Services.ContextStore
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class StorageTier : LorviniaObject {
        
        private string nameField;
        
        private string descriptionField;
        
        private bool isPrimaryField;
        
        private int priorityField;
        
        private string typeField;
        
        private string linkField;
        
        private string cloudAccessKeyField;
        
        private string cloudSecretKeyField;
        
        private string cloudVolumeNameField;
        public StorageTier() {
            this.isPrimaryField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="name")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                IsDirty = true;
                RaisePropertyChanged("Name");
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="isPrimary")]
        public bool IsPrimary {
            get {
                return this.isPrimaryField;
            }
            set {
                this.isPrimaryField = value;
                IsDirty = true;
                RaisePropertyChanged("IsPrimary");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="priority")]
        public int Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
                IsDirty = true;
                RaisePropertyChanged("Priority");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="type")]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                IsDirty = true;
                RaisePropertyChanged("Type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="link")]
        public string Link {
            get {
                return this.linkField;
            }
            set {
                this.linkField = value;
                IsDirty = true;
                RaisePropertyChanged("Link");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="cloudAccessKey")]
        public string CloudAccessKey {
            get {
                return this.cloudAccessKeyField;
            }
            set {
                this.cloudAccessKeyField = value;
                IsDirty = true;
                RaisePropertyChanged("CloudAccessKey");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="cloudSecretKey")]
        public string CloudSecretKey {
            get {
                return this.cloudSecretKeyField;
            }
            set {
                this.cloudSecretKeyField = value;
                IsDirty = true;
                RaisePropertyChanged("CloudSecretKey");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="cloudVolumeName")]
        public string CloudVolumeName {
            get {
                return this.cloudVolumeNameField;
            }
            set {
                this.cloudVolumeNameField = value;
                IsDirty = true;
                RaisePropertyChanged("CloudVolumeName");
            }
        }
    }
}
