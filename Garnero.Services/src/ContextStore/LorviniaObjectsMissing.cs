// Data classes the first commit names but does not hold, in the style of its xsd-generated classes.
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
    public class ArtifactType : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged {
        private string nameField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="name")]
        public string Name {
            get { return this.nameField; }
            set { this.nameField = value; IsDirty = true; RaisePropertyChanged("Name"); }
        }

        private string descriptionField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="description")]
        public string Description {
            get { return this.descriptionField; }
            set { this.descriptionField = value; IsDirty = true; RaisePropertyChanged("Description"); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoContract(ImplicitFields=ImplicitFields.AllPublic)]
    public class ContextType : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged {
        private string nameField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="name")]
        public string Name {
            get { return this.nameField; }
            set { this.nameField = value; IsDirty = true; RaisePropertyChanged("Name"); }
        }

        private string descriptionField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="description")]
        public string Description {
            get { return this.descriptionField; }
            set { this.descriptionField = value; IsDirty = true; RaisePropertyChanged("Description"); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoContract(ImplicitFields=ImplicitFields.AllPublic)]
    public class ContextTypeWithCount : ContextType {
        private int countField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="count")]
        public int Count {
            get { return this.countField; }
            set { this.countField = value; IsDirty = true; RaisePropertyChanged("Count"); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoContract(ImplicitFields=ImplicitFields.AllPublic)]
    public class StorageTierType : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged {
        private string nameField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="name")]
        public string Name {
            get { return this.nameField; }
            set { this.nameField = value; IsDirty = true; RaisePropertyChanged("Name"); }
        }

        private string descriptionField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="description")]
        public string Description {
            get { return this.descriptionField; }
            set { this.descriptionField = value; IsDirty = true; RaisePropertyChanged("Description"); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoContract(ImplicitFields=ImplicitFields.AllPublic)]
    public class Bond : LorviniaObject {
        private string bondTypeField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="bondType")]
        public string BondType {
            get { return this.bondTypeField; }
            set { this.bondTypeField = value; IsDirty = true; RaisePropertyChanged("BondType"); }
        }

        private string fromIdField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="fromId")]
        public string FromId {
            get { return this.fromIdField; }
            set { this.fromIdField = value; IsDirty = true; RaisePropertyChanged("FromId"); }
        }

        private string toIdField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="toId")]
        public string ToId {
            get { return this.toIdField; }
            set { this.toIdField = value; IsDirty = true; RaisePropertyChanged("ToId"); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoContract(ImplicitFields=ImplicitFields.AllPublic)]
    public class Lock : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged {
        private string lockIdField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="lockId")]
        public string LockId {
            get { return this.lockIdField; }
            set { this.lockIdField = value; IsDirty = true; RaisePropertyChanged("LockId"); }
        }

        private string ownerIdField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="ownerId")]
        public string OwnerId {
            get { return this.ownerIdField; }
            set { this.ownerIdField = value; IsDirty = true; RaisePropertyChanged("OwnerId"); }
        }

        private System.DateTime expiryDateField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="expiryDate")]
        public System.DateTime ExpiryDate {
            get { return this.expiryDateField; }
            set { this.expiryDateField = value; IsDirty = true; RaisePropertyChanged("ExpiryDate"); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoContract(ImplicitFields=ImplicitFields.AllPublic)]
    public class ExchangeFolderAssociation : LorviniaObject {
        private string emailAddressField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="emailAddress")]
        public string EmailAddress {
            get { return this.emailAddressField; }
            set { this.emailAddressField = value; IsDirty = true; RaisePropertyChanged("EmailAddress"); }
        }

        private string exchangeFolderIdField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="exchangeFolderId")]
        public string ExchangeFolderId {
            get { return this.exchangeFolderIdField; }
            set { this.exchangeFolderIdField = value; IsDirty = true; RaisePropertyChanged("ExchangeFolderId"); }
        }

        private string containerIdField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="containerId")]
        public string ContainerId {
            get { return this.containerIdField; }
            set { this.containerIdField = value; IsDirty = true; RaisePropertyChanged("ContainerId"); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoContract(ImplicitFields=ImplicitFields.AllPublic)]
    public class SimpleQueue : LorviniaObject {
        private string nameField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="name")]
        public string Name {
            get { return this.nameField; }
            set { this.nameField = value; IsDirty = true; RaisePropertyChanged("Name"); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoContract(ImplicitFields=ImplicitFields.AllPublic)]
    public class SimpleQueueMessage : LorviniaObject {
        private string queueNameField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="queueName")]
        public string QueueName {
            get { return this.queueNameField; }
            set { this.queueNameField = value; IsDirty = true; RaisePropertyChanged("QueueName"); }
        }

        private string messageField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="message")]
        public string Message {
            get { return this.messageField; }
            set { this.messageField = value; IsDirty = true; RaisePropertyChanged("Message"); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoContract(ImplicitFields=ImplicitFields.AllPublic)]
    public class Queue : LorviniaObject {
        private string nameField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="name")]
        public string Name {
            get { return this.nameField; }
            set { this.nameField = value; IsDirty = true; RaisePropertyChanged("Name"); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoContract(ImplicitFields=ImplicitFields.AllPublic)]
    public class QueueMessage : LorviniaObject {
        private string queueIdField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="queueId")]
        public string QueueId {
            get { return this.queueIdField; }
            set { this.queueIdField = value; IsDirty = true; RaisePropertyChanged("QueueId"); }
        }

        private string messageField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="message")]
        public string Message {
            get { return this.messageField; }
            set { this.messageField = value; IsDirty = true; RaisePropertyChanged("Message"); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoContract(ImplicitFields=ImplicitFields.AllPublic)]
    public class BIStatEmailUserByDay : BIStatEmailUser {
        private string dayField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="day")]
        public string Day {
            get { return this.dayField; }
            set { this.dayField = value; IsDirty = true; RaisePropertyChanged("Day"); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoContract(ImplicitFields=ImplicitFields.AllPublic)]
    public class EmailAddressWithCount : EmailAddress {
        private int countField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="count")]
        public int Count {
            get { return this.countField; }
            set { this.countField = value; IsDirty = true; RaisePropertyChanged("Count"); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoContract(ImplicitFields=ImplicitFields.AllPublic)]
    public class EmailDomainWithCount : EmailDomain {
        private int countField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="count")]
        public int Count {
            get { return this.countField; }
            set { this.countField = value; IsDirty = true; RaisePropertyChanged("Count"); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoContract(ImplicitFields=ImplicitFields.AllPublic)]
    public class Theme : LorviniaObject {
        private string nameField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="name")]
        public string Name {
            get { return this.nameField; }
            set { this.nameField = value; IsDirty = true; RaisePropertyChanged("Name"); }
        }

        private double weightingField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="weighting")]
        public double Weighting {
            get { return this.weightingField; }
            set { this.weightingField = value; IsDirty = true; RaisePropertyChanged("Weighting"); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoContract(ImplicitFields=ImplicitFields.AllPublic)]
    public class SalesForceAccounts : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged {
        private string[] accountNamesField;

        [System.Xml.Serialization.XmlElementAttribute("accountName", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] AccountNames {
            get { return this.accountNamesField; }
            set { this.accountNamesField = value; IsDirty = true; RaisePropertyChanged("AccountNames"); }
        }
    }

    // Result of a partitioned search: the page of artifacts and the date window the server searched (response headers fromDate/toDate).
    public class PartitionedSearchResult {
        public ArtifactList ArtifactList { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
    }
}
#pragma warning restore 1591
