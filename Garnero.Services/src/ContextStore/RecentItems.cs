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
    public class RecentItems : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged {
        
        private string userIdField;
        
        private string artifactIdField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="artifactId")]
        public string ArtifactId {
            get {
                return this.artifactIdField;
            }
            set {
                this.artifactIdField = value;
                IsDirty = true;
                RaisePropertyChanged("ArtifactId");
            }
        }
        protected void RaisePropertyChanged(string propertyName) {
            base.RaisePropertyChanged(propertyName);
        }
    }
}
#pragma warning restore 1591
