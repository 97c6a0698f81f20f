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
    public class ContextInvite : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged {
        
        private string idField;
        
        private string fromUserIdField;
        
        private string toUserIdField;
        
        private string toEmailAddressField;
        
        private string containerIdField;
        
        private System.DateTime cDateField;

        private bool cDateFieldSpecified;

        private System.DateTime uDateField;

        private bool uDateFieldSpecified;

        private bool isAcceptedField;

        private bool isAnonymousField;

        private User fromUserField;

        private User toUserField;

        private Context contextField;

        private bool readOnlyField;

        private bool isRejectedField;

        public ContextInvite() {
            this.isAcceptedField = false;
            this.isAnonymousField = false;
            this.readOnlyField = false;
            this.isRejectedField = false;
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="fromUserId")]
        public string FromUserId {
            get {
                return this.fromUserIdField;
            }
            set {
                this.fromUserIdField = value;
                IsDirty = true;
                RaisePropertyChanged("FromUserId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="toUserId")]
        public string ToUserId {
            get {
                return this.toUserIdField;
            }
            set {
                this.toUserIdField = value;
                IsDirty = true;
                RaisePropertyChanged("ToUserId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="toEmailAddress")]
        public string ToEmailAddress {
            get {
                return this.toEmailAddressField;
            }
            set {
                this.toEmailAddressField = value;
                IsDirty = true;
                RaisePropertyChanged("ToEmailAddress");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="containerId")]
        public string ContainerId {
            get {
                return this.containerIdField;
            }
            set {
                this.containerIdField = value;
                IsDirty = true;
                RaisePropertyChanged("ContainerId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="cDate")]
        public System.DateTime CDate {
            get {
                return this.cDateField;
            }
            set {
                this.cDateField = value;
                IsDirty = true;
                RaisePropertyChanged("CDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CDateSpecified {
            get {
                return this.cDateFieldSpecified;
            }
            set {
                this.cDateFieldSpecified = value;
                IsDirty = true;
                RaisePropertyChanged("CDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="uDate")]
        public System.DateTime UDate {
            get {
                return this.uDateField;
            }
            set {
                this.uDateField = value;
                IsDirty = true;
                RaisePropertyChanged("UDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UDateSpecified {
            get {
                return this.uDateFieldSpecified;
            }
            set {
                this.uDateFieldSpecified = value;
                IsDirty = true;
                RaisePropertyChanged("UDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="isAccepted")]
        public bool IsAccepted {
            get {
                return this.isAcceptedField;
            }
            set {
                this.isAcceptedField = value;
                IsDirty = true;
                RaisePropertyChanged("IsAccepted");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="isAnonymous")]
        public bool IsAnonymous {
            get {
                return this.isAnonymousField;
            }
            set {
                this.isAnonymousField = value;
                IsDirty = true;
                RaisePropertyChanged("IsAnonymous");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="fromUser")]
        public User FromUser {
            get {
                return this.fromUserField;
            }
            set {
                this.fromUserField = value;
                IsDirty = true;
                RaisePropertyChanged("FromUser");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="toUser")]
        public User ToUser {
            get {
                return this.toUserField;
            }
            set {
                this.toUserField = value;
                IsDirty = true;
                RaisePropertyChanged("ToUser");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="context")]
        public Context Context {
            get {
                return this.contextField;
            }
            set {
                this.contextField = value;
                IsDirty = true;
                RaisePropertyChanged("Context");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="readOnly")]
        public bool ReadOnly {
            get {
                return this.readOnlyField;
            }
            set {
                this.readOnlyField = value;
                IsDirty = true;
                RaisePropertyChanged("ReadOnly");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="isRejected")]
        public bool IsRejected {
            get {
                return this.isRejectedField;
            }
            set {
                this.isRejectedField = value;
                IsDirty = true;
                RaisePropertyChanged("IsRejected");
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            base.RaisePropertyChanged(propertyName);
        }
    }
}
#pragma warning restore 1591
