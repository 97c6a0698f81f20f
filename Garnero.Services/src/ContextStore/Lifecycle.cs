namespace Garnero.Services.ContextStore {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields=ProtoBuf.ImplicitFields.AllPublic)]
    public class Lifecycle : LorviniaObject {
        
        private string nameField;
        
        private string descriptionField;
        
        private string typeField;
        
        private SearchDef searchDefField;
        
        private string targetTierIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="name")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.IsDirty = true;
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
                this.IsDirty = true;
                RaisePropertyChanged("Description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="type")]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.IsDirty = true;
                RaisePropertyChanged("Type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="searchDef")]
        public SearchDef SearchDef {
            get {
                return this.searchDefField;
            }
            set {
                this.searchDefField = value;
                this.IsDirty = true;
                RaisePropertyChanged("SearchDef");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="targetTierId")]
        public string TargetTierId {
            get {
                return this.targetTierIdField;
            }
            set {
                this.targetTierIdField = value;
                this.IsDirty = true;
                RaisePropertyChanged("TargetTierId");
            }
        }
    }
}
