namespace Garnero.Services.ContextStore {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EmailArtifact : Artifact {
        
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

        private AttachedDoc[] attachedDocsField;

        private Container[] containersField;

        private EmailRecipient[] emailRecipientsField;

        private string conversationBaseField;

        private bool sourceExternalField;

        private bool destExternalField;

        private string formatField;

        private string senderField;

        private string referencesField;

        private EmailAddress[] emailAddressesField;

        private User[] emailUsersField;

        private EmailDomain[] emailDomainsField;

        private Context[] contextsField;

        private System.Collections.Generic.List<string> categoryField;

        
        public EmailArtifact() {
            this.hasAttachmentField = false;
            this.sourceExternalField = false;
            this.destExternalField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="subject")]
        public string Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Subject");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="category")]
        public System.Collections.Generic.List<string> Category
        {
            get
            {
                return this.categoryField;
            }
            set
            {
                this.categoryField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Category");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="threadSubject")]
        public string ThreadSubject {
            get {
                return this.threadSubjectField;
            }
            set {
                this.threadSubjectField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ThreadSubject");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="from")]
        public string From {
            get {
                return this.fromField;
            }
            set {
                this.fromField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("From");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="to")]
        public string To {
            get {
                return this.toField;
            }
            set {
                this.toField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("To");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="cc")]
        public string Cc {
            get {
                return this.ccField;
            }
            set {
                this.ccField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Cc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="bcc")]
        public string Bcc {
            get {
                return this.bccField;
            }
            set {
                this.bccField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Bcc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="messageId")]
        public string MessageId {
            get {
                return this.messageIdField;
            }
            set {
                this.messageIdField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("MessageId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="receivedDate")]
        public System.DateTime ReceivedDate {
            get {
                return this.receivedDateField;
            }
            set {
                this.receivedDateField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ReceivedDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool receivedDateSpecified {
            get {
                return this.receivedDateFieldSpecified;
            }
            set {
                this.receivedDateFieldSpecified = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ReceivedDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="size")]
        public long Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Size");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="hasAttachment")]
        public bool HasAttachment {
            get {
                return this.hasAttachmentField;
            }
            set {
                this.hasAttachmentField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("HasAttachment");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="sensitivity")]
        public string Sensitivity {
            get {
                return this.sensitivityField;
            }
            set {
                this.sensitivityField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Sensitivity");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="conversationId")]
        public string ConversationId {
            get {
                return this.conversationIdField;
            }
            set {
                this.conversationIdField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ConversationId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="sentDate")]
        public System.DateTime SentDate {
            get {
                return this.sentDateField;
            }
            set {
                this.sentDateField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("SentDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sentDateSpecified {
            get {
                return this.sentDateFieldSpecified;
            }
            set {
                this.sentDateFieldSpecified = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("SentDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="importance")]
        public string Importance {
            get {
                return this.importanceField;
            }
            set {
                this.importanceField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Importance");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="headerHash")]
        public string HeaderHash {
            get {
                return this.headerHashField;
            }
            set {
                this.headerHashField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("HeaderHash");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="AttachedDocs")]
        public AttachedDoc[] AttachedDocs {
            get {
                return this.attachedDocsField;
            }
            set {
                this.attachedDocsField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("AttachedDocs");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="Containers")]
        public Container[] Containers {
            get {
                return this.containersField;
            }
            set {
                this.containersField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Containers");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="EmailRecipients")]
        public EmailRecipient[] EmailRecipients {
            get {
                return this.emailRecipientsField;
            }
            set {
                this.emailRecipientsField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("EmailRecipients");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="conversationBase")]
        public string ConversationBase {
            get {
                return this.conversationBaseField;
            }
            set {
                this.conversationBaseField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ConversationBase");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="sourceExternal")]
        public bool SourceExternal {
            get {
                return this.sourceExternalField;
            }
            set {
                this.sourceExternalField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("SourceExternal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="destExternal")]
        public bool DestExternal {
            get {
                return this.destExternalField;
            }
            set {
                this.destExternalField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("DestExternal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="format")]
        public string Format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Format");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="sender")]
        public string Sender {
            get {
                return this.senderField;
            }
            set {
                this.senderField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Sender");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="references")]
        public string References {
            get {
                return this.referencesField;
            }
            set {
                this.referencesField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("References");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="EmailAddresses")]
        public EmailAddress[] EmailAddresses {
            get {
                return this.emailAddressesField;
            }
            set {
                this.emailAddressesField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("EmailAddresses");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="EmailUsers")]
        public User[] EmailUsers {
            get {
                return this.emailUsersField;
            }
            set {
                this.emailUsersField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("EmailUsers");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="EmailDomains")]
        public EmailDomain[] EmailDomains {
            get {
                return this.emailDomainsField;
            }
            set {
                this.emailDomainsField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("EmailDomains");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="Contexts")]
        public Context[] Contexts {
            get {
                return this.contextsField;
            }
            set {
                this.contextsField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Contexts");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class EmailRecipient : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged {
        
        private string artifactIdField;

        private string displayNameField;

        private string smtpAddressField;
        
        private string fieldField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="artifactId")]
        public string ArtifactId {
            get {
                return this.artifactIdField;
            }
            set {
                this.artifactIdField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ArtifactId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="displayName")]
        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("DisplayName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="smtpAddress")]
        public string SmtpAddress {
            get {
                return this.smtpAddressField;
            }
            set {
                this.smtpAddressField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("SmtpAddress");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="field")]
        public string Field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Field");
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            base.RaisePropertyChanged(propertyName);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EmailAddressWithCount))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class EmailAddress : LorviniaObject {
        
        private string displayNameField;

        private string smtpAddressField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="displayName")]
        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("DisplayName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="smtpAddress")]
        public string SmtpAddress {
            get {
                return this.smtpAddressField;
            }
            set {
                this.smtpAddressField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("SmtpAddress");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EmailDomainWithCount))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class EmailDomain : LorviniaObject {
        
        private string smtpDomainField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="smtpDomain")]
        public string SmtpDomain {
            get {
                return this.smtpDomainField;
            }
            set {
                this.smtpDomainField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("SmtpDomain");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class NewsFeedArtifact : Artifact {
        
        private string labelField;
        
        private string urlField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="label")]
        public string Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Label");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="url")]
        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Url");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class SnippetArtifact : Artifact {
        
        private string labelField;
        
        private string contentField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="label")]
        public string Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Label");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="content")]
        public string Content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Content");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class WebLinkArtifact : Artifact {
        
        private string labelField;
        
        private string contentField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="label")]
        public string Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Label");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="content")]
        public string Content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Content");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class ExtendedAttribute : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged {
        
        private string idField;

        private string nameField;

        private string valueField;
        
        private string descriptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="id")]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="name")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="value")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Value");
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
                this.RaisePropertyChanged("Description");
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            base.RaisePropertyChanged(propertyName);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class BinaryExtendedAttribute : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged {
        
        private string idField;

        private string nameField;
        
        private string descriptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="id")]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="name")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Name");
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
                this.RaisePropertyChanged("Description");
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            base.RaisePropertyChanged(propertyName);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GroupWithCount))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Group : LorviniaObject {

        private string nameField;

        private string descriptionField;

        private string sourceGroupField;
        
        private string sourceGuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="name")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Name");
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
                this.RaisePropertyChanged("Description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="sourceGroup")]
        public string SourceGroup {
            get {
                return this.sourceGroupField;
            }
            set {
                this.sourceGroupField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("SourceGroup");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="sourceGuid")]
        public string SourceGuid {
            get {
                return this.sourceGuidField;
            }
            set {
                this.sourceGuidField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("SourceGuid");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class GroupWithCount : Group {
        
        private int countField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="count")]
        public int Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Count");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class InternalArtifact : Artifact {
        
        private string sourceCodeField;

        private System.DateTime sourceCDateField;

        private System.DateTime sourceUDateField;

        private string codeField;
        
        private bool enabledField;
        
        private string tierIdField;
        
        public InternalArtifact() {
            this.enabledField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="sourceCode")]
        public string SourceCode {
            get {
                return this.sourceCodeField;
            }
            set {
                this.sourceCodeField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("SourceCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="sourceCDate")]
        public System.DateTime SourceCDate {
            get {
                return this.sourceCDateField;
            }
            set {
                this.sourceCDateField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("SourceCDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="sourceUDate")]
        public System.DateTime SourceUDate {
            get {
                return this.sourceUDateField;
            }
            set {
                this.sourceUDateField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("SourceUDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="code")]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Code");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="enabled")]
        public bool Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Enabled");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="tierId")]
        public string TierId {
            get {
                return this.tierIdField;
            }
            set {
                this.tierIdField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("TierId");
            }
        }
    }
}
