using Ionic.Zlib;
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;

namespace Garnero.Services.ContextStore
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class Permission : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged
    {
        private string idField;
        private string permittedToField;
        private bool readField;
        private bool updateField;
        private bool deleteField;
        private bool createField;
        private bool createArtifactsField;
        private bool readArtifactsField;
        private bool updateArtifactsField;
        private bool deleteArtifactsField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "id")]
        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "permittedTo")]
        public string PermittedTo
        {
            get
            {
                return this.permittedToField;
            }
            set
            {
                this.permittedToField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("PermittedTo");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "read")]
        public bool Read
        {
            get
            {
                return this.readField;
            }
            set
            {
                this.readField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Read");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "update")]
        public bool Update
        {
            get
            {
                return this.updateField;
            }
            set
            {
                this.updateField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Update");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "delete")]
        public bool Delete
        {
            get
            {
                return this.deleteField;
            }
            set
            {
                this.deleteField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Delete");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "create")]
        public bool Create
        {
            get
            {
                return this.createField;
            }
            set
            {
                this.createField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Create");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "createArtifacts")]
        public bool CreateArtifacts
        {
            get
            {
                return this.createArtifactsField;
            }
            set
            {
                this.createArtifactsField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("CreateArtifacts");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "readArtifacts")]
        public bool ReadArtifacts
        {
            get
            {
                return this.readArtifactsField;
            }
            set
            {
                this.readArtifactsField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ReadArtifacts");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "updateArtifacts")]
        public bool UpdateArtifacts
        {
            get
            {
                return this.updateArtifactsField;
            }
            set
            {
                this.updateArtifactsField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("UpdateArtifacts");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "deleteArtifacts")]
        public bool DeleteArtifacts
        {
            get
            {
                return this.deleteArtifactsField;
            }
            set
            {
                this.deleteArtifactsField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("DeleteArtifacts");
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class SavedSearch : LorviniaObject
    {
        private User ownerField;
        private string nameField;
        private string typeField;
        private string definitionField;
        private Container homeContainerField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "owner")]
        public User Owner
        {
            get
            {
                return this.ownerField;
            }
            set
            {
                this.ownerField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Owner");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "name")]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Name");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "type")]
        public string Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Type");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "definition")]
        public string Definition
        {
            get
            {
                return this.definitionField;
            }
            set
            {
                this.definitionField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Definition");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "homeContainer")]
        public Container HomeContainer
        {
            get
            {
                return this.homeContainerField;
            }
            set
            {
                this.homeContainerField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("HomeContainer");
            }
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class ContainerChangeSet : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged
    {
        private Container containerStateField;
        private EmailArtifact[] addedEmailArtifactsField;
        private ManagedDocArtifact[] addedManagedDocArtifactsField;
        private EmailArtifact[] deletedEmailArtifactsField;
        private ManagedDocArtifact[] deletedManagedDocArtifactsField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "containerState")]
        public Container ContainerState
        {
            get
            {
                return this.containerStateField;
            }
            set
            {
                this.containerStateField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ContainerState");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "addedEmailArtifacts")]
        public EmailArtifact[] AddedEmailArtifacts
        {
            get
            {
                return this.addedEmailArtifactsField;
            }
            set
            {
                this.addedEmailArtifactsField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("AddedEmailArtifacts");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "addedManagedDocArtifacts")]
        public ManagedDocArtifact[] AddedManagedDocArtifacts
        {
            get
            {
                return this.addedManagedDocArtifactsField;
            }
            set
            {
                this.addedManagedDocArtifactsField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("AddedManagedDocArtifacts");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "deletedEmailArtifacts")]
        public EmailArtifact[] DeletedEmailArtifacts
        {
            get
            {
                return this.deletedEmailArtifactsField;
            }
            set
            {
                this.deletedEmailArtifactsField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("DeletedEmailArtifacts");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "deletedManagedDocArtifacts")]
        public ManagedDocArtifact[] DeletedManagedDocArtifacts
        {
            get
            {
                return this.deletedManagedDocArtifactsField;
            }
            set
            {
                this.deletedManagedDocArtifactsField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("DeletedManagedDocArtifacts");
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class SubGroupingType : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged
    {
        private string nameField;
        private string descriptionField;
        private bool specialProtectedField;

        public SubGroupingType()
        {
            this.specialProtectedField = false;
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "name")]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Name");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "description")]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Description");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "specialProtected")]
        public bool SpecialProtected
        {
            get
            {
                return this.specialProtectedField;
            }
            set
            {
                this.specialProtectedField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("SpecialProtected");
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class SubGroup : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged
    {
        private string nameField;
        private string descriptionField;
        private string codeField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "name")]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Name");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "description")]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Description");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "code")]
        public string Code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Code");
            }
        }
        protected void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class ContainerType : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged
    {
        private string nameField;
        private string descriptionField;
        private bool specialProtectedField;

        public ContainerType()
        {
            this.specialProtectedField = false;
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "name")]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Name");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "description")]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Description");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "specialProtected")]
        public bool SpecialProtected
        {
            get
            {
                return this.specialProtectedField;
            }
            set
            {
                this.specialProtectedField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("SpecialProtected");
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class BondType : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged
    {
        private string nameField;
        private string descriptionField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "name")]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Name");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "description")]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Description");
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class IndexingEmailArtifact : Artifact
    {
        private string subjectField;
        private string threadSubjectField;
        private string fromField;
        private string toField;
        private string ccField;
        private string bccField;
        private string messageIdField;
        private System.DateTime receivedDateField;
        private bool receivedDateFieldSpecified;
        private long sizeField;
        private bool hasAttachmentField;
        private string sensitivityField;
        private string conversationIdField;
        private System.DateTime sentDateField;
        private bool sentDateFieldSpecified;
        private string importanceField;
        private string headerHashField;
        private string conversationBaseField;
        private bool sourceExternalField;
        private bool destExternalField;
        private string formatField;
        private string senderField;
        private string referencesField;
        private AttachedDoc[] attachedDocsField;
        private EmailRecipient[] emailRecipientsField;
        private Context[] contextsField;
        private ContextFolder[] contextFoldersField;
        private Permission[] permissionsField;
        private Denial[] denialsField;

        public IndexingEmailArtifact()
        {
            this.hasAttachmentField = false;
            this.sourceExternalField = false;
            this.destExternalField = false;
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "subject")]
        public string Subject
        {
            get
            {
                return this.subjectField;
            }
            set
            {
                this.subjectField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Subject");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "threadSubject")]
        public string ThreadSubject
        {
            get
            {
                return this.threadSubjectField;
            }
            set
            {
                this.threadSubjectField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ThreadSubject");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "from")]
        public string From
        {
            get
            {
                return this.fromField;
            }
            set
            {
                this.fromField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("From");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "to")]
        public string To
        {
            get
            {
                return this.toField;
            }
            set
            {
                this.toField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("To");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "cc")]
        public string Cc
        {
            get
            {
                return this.ccField;
            }
            set
            {
                this.ccField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Cc");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "bcc")]
        public string Bcc
        {
            get
            {
                return this.bccField;
            }
            set
            {
                this.bccField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Bcc");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "messageId")]
        public string MessageId
        {
            get
            {
                return this.messageIdField;
            }
            set
            {
                this.messageIdField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("MessageId");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "receivedDate")]
        public System.DateTime ReceivedDate
        {
            get
            {
                return this.receivedDateField;
            }
            set
            {
                this.receivedDateField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ReceivedDate");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool receivedDateSpecified
        {
            get
            {
                return this.receivedDateFieldSpecified;
            }
            set
            {
                this.receivedDateFieldSpecified = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ReceivedDate");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "size")]
        public long Size
        {
            get
            {
                return this.sizeField;
            }
            set
            {
                this.sizeField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Size");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "hasAttachment")]
        public bool HasAttachment
        {
            get
            {
                return this.hasAttachmentField;
            }
            set
            {
                this.hasAttachmentField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("HasAttachment");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "sensitivity")]
        public string Sensitivity
        {
            get
            {
                return this.sensitivityField;
            }
            set
            {
                this.sensitivityField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Sensitivity");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "conversationId")]
        public string ConversationId
        {
            get
            {
                return this.conversationIdField;
            }
            set
            {
                this.conversationIdField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ConversationId");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "sentDate")]
        public System.DateTime SentDate
        {
            get
            {
                return this.sentDateField;
            }
            set
            {
                this.sentDateField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("SentDate");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sentDateSpecified
        {
            get
            {
                return this.sentDateFieldSpecified;
            }
            set
            {
                this.sentDateFieldSpecified = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("SentDate");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "importance")]
        public string Importance
        {
            get
            {
                return this.importanceField;
            }
            set
            {
                this.importanceField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Importance");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "headerHash")]
        public string HeaderHash
        {
            get
            {
                return this.headerHashField;
            }
            set
            {
                this.headerHashField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("HeaderHash");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "conversationBase")]
        public string ConversationBase
        {
            get
            {
                return this.conversationBaseField;
            }
            set
            {
                this.conversationBaseField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ConversationBase");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "sourceExternal")]
        public bool SourceExternal
        {
            get
            {
                return this.sourceExternalField;
            }
            set
            {
                this.sourceExternalField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("SourceExternal");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "destExternal")]
        public bool DestExternal
        {
            get
            {
                return this.destExternalField;
            }
            set
            {
                this.destExternalField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("DestExternal");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "format")]
        public string Format
        {
            get
            {
                return this.formatField;
            }
            set
            {
                this.formatField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Format");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "sender")]
        public string Sender
        {
            get
            {
                return this.senderField;
            }
            set
            {
                this.senderField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Sender");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "references")]
        public string References
        {
            get
            {
                return this.referencesField;
            }
            set
            {
                this.referencesField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("References");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "AttachedDocs")]
        public AttachedDoc[] AttachedDocs
        {
            get
            {
                return this.attachedDocsField;
            }
            set
            {
                this.attachedDocsField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("AttachedDocs");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "EmailRecipients")]
        public EmailRecipient[] EmailRecipients
        {
            get
            {
                return this.emailRecipientsField;
            }
            set
            {
                this.emailRecipientsField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("EmailRecipients");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "Contexts")]
        public Context[] Contexts
        {
            get
            {
                return this.contextsField;
            }
            set
            {
                this.contextsField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Contexts");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "ContextFolders")]
        public ContextFolder[] ContextFolders
        {
            get
            {
                return this.contextFoldersField;
            }
            set
            {
                this.contextFoldersField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ContextFolders");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "Permissions")]
        public Permission[] Permissions
        {
            get
            {
                return this.permissionsField;
            }
            set
            {
                this.permissionsField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Permissions");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "Denials")]
        public Denial[] Denials
        {
            get
            {
                return this.denialsField;
            }
            set
            {
                this.denialsField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Denials");
            }
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class Denial : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged
    {
        private string idField;
        private string deniedForField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "id")]
        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "deniedFor")]
        public string DeniedFor
        {
            get
            {
                return this.deniedForField;
            }
            set
            {
                this.deniedForField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("DeniedFor");
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class IndexingChangeSet : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged
    {
        private Artifact[] updatedArtifactsField;
        private Artifact[] deletedArtifactsField;
        private System.DateTime latestUpdateDateField;
        private bool latestUpdateDateFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "updatedArtifacts")]
        public Artifact[] UpdatedArtifacts
        {
            get
            {
                return this.updatedArtifactsField;
            }
            set
            {
                this.updatedArtifactsField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("UpdatedArtifacts");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "deletedArtifacts")]
        public Artifact[] DeletedArtifacts
        {
            get
            {
                return this.deletedArtifactsField;
            }
            set
            {
                this.deletedArtifactsField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("DeletedArtifacts");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "latestUpdateDate")]
        public System.DateTime LatestUpdateDate
        {
            get
            {
                return this.latestUpdateDateField;
            }
            set
            {
                this.latestUpdateDateField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("LatestUpdateDate");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool latestUpdateDateSpecified
        {
            get
            {
                return this.latestUpdateDateFieldSpecified;
            }
            set
            {
                this.latestUpdateDateFieldSpecified = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("LatestUpdateDate");
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class GroupMembership : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged
    {
        private Group groupField;
        private User[] usersField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "group")]
        public Group Group
        {
            get
            {
                return this.groupField;
            }
            set
            {
                this.groupField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Group");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "users")]
        public User[] Users
        {
            get
            {
                return this.usersField;
            }
            set
            {
                this.usersField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Users");
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
        }
    }
}
