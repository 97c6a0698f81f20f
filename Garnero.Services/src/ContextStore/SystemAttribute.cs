namespace Garnero.Services.ContextStore
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class SystemAttribute : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged {
        
        
        private string nameField;
        
        private string valueField;
        
        private string descriptionField;
        
        private bool openField;
        public SystemAttribute() {
            this.openField = false;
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="value")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                IsDirty = true;
                RaisePropertyChanged("Value");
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="open")]
        public bool Open {
            get {
                return this.openField;
            }
            set {
                this.openField = value;
                IsDirty = true;
                RaisePropertyChanged("Open");
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            base.RaisePropertyChanged(propertyName);
        }
    }
}
