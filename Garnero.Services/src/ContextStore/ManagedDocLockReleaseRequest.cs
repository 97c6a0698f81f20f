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
    public class ManagedDocLockReleaseRequest : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged {
        
        private string requestIdField;
        
        private string managedDocIdField;
        
        private string requestorIdField;
        
        private string lockOwnerIdField;
        
        private System.DateTime requestDateField;

        private bool requestDateFieldSpecified;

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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="managedDocId")]
        public string ManagedDocId {
            get {
                return this.managedDocIdField;
            }
            set {
                this.managedDocIdField = value;
                IsDirty = true;
                RaisePropertyChanged("ManagedDocId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="requestorId")]
        public string RequestorId {
            get {
                return this.requestorIdField;
            }
            set {
                this.requestorIdField = value;
                IsDirty = true;
                RaisePropertyChanged("RequestorId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="lockOwnerId")]
        public string LockOwnerId {
            get {
                return this.lockOwnerIdField;
            }
            set {
                this.lockOwnerIdField = value;
                IsDirty = true;
                RaisePropertyChanged("LockOwnerId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="requestDate")]
        public System.DateTime RequestDate {
            get {
                return this.requestDateField;
            }
            set {
                this.requestDateField = value;
                IsDirty = true;
                RaisePropertyChanged("RequestDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestDateSpecified {
            get {
                return this.requestDateFieldSpecified;
            }
            set {
                this.requestDateFieldSpecified = value;
                IsDirty = true;
                RaisePropertyChanged("RequestDate");
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [ProtoIgnore]
        public bool RequestDateSpecified {
            get {
                return this.requestDateSpecified;
            }
            set {
                this.requestDateSpecified = value;
            }
        }
        protected void RaisePropertyChanged(string propertyName) {
            base.RaisePropertyChanged(propertyName);
        }
    }
}
#pragma warning restore 1591
