namespace Garnero.Services.ContextStore {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields=ProtoBuf.ImplicitFields.AllPublic)]
    public class SearchDef : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged {
        
        private string artifactsAnyAllField;
        
        private Artifact[] artifactsField;
        
        private string artifactTypesAnyAllField;
        
        private ArtifactType[] artifactTypesField;
        
        private string contextsAnyAllField;
        
        private Context[] contextsField;
        
        private string contextTypesAnyAllField;
        
        private ContextType[] contextTypesField;
        
        private string emailRecipientsAnyAllField;
        
        private EmailRecipient[] emailRecipientsField;
        
        private string emailAddressesAnyAllField;
        
        private EmailAddress[] emailAddressesField;
        
        private string emailDomainsAnyAllField;
        
        private EmailDomain[] emailDomainsField;
        
        private string usersAnyAllField;
        
        private User[] usersField;
        
        private string groupsAnyAllField;
        
        private Group[] groupsField;
        
        private string subjectField;
        
        private string headerTextSearchField;
        
        private string fullTextSearchField;
        
        private System.DateTime fromReceivedDateField;
        
        private bool fromReceivedDateFieldSpecified;
        
        private System.DateTime toReceivedDateField;
        
        private bool toReceivedDateFieldSpecified;
        
        private System.DateTime fromSentDateField;
        
        private bool fromSentDateFieldSpecified;
        
        private System.DateTime toSentDateField;
        
        private bool toSentDateFieldSpecified;
        
        private System.DateTime fromCreateDateField;
        
        private bool fromCreateDateFieldSpecified;
        
        private System.DateTime toCreateDateField;
        
        private bool toCreateDateFieldSpecified;
        
        private System.DateTime fromUpdateDateField;
        
        private bool fromUpdateDateFieldSpecified;
        
        private System.DateTime toUpdateDateField;
        
        private bool toUpdateDateFieldSpecified;
        
        private long receivedDateOlderThanField;
        
        private bool receivedDateOlderThanFieldSpecified;
        
        private long sentDateOlderThanField;
        
        private bool sentDateOlderThanFieldSpecified;
        
        private long updateDateOlderThanField;
        
        private bool updateDateOlderThanFieldSpecified;
        
        private long createDateOlderThanField;
        
        private bool createDateOlderThanFieldSpecified;
        
        private long receivedDateNewerThanField;
        
        private bool receivedDateNewerThanFieldSpecified;
        
        private long sentDateNewerThanField;
        
        private bool sentDateNewerThanFieldSpecified;
        
        private long updateDateNewerThanField;
        
        private bool updateDateNewerThanFieldSpecified;
        
        private long createDateNewerThanField;
        
        private bool createDateNewerThanFieldSpecified;
        
        private long responseTimeLongerThanField;
        
        private bool responseTimeLongerThanFieldSpecified;
        
        private bool sourceExternalField;
        
        private bool sourceExternalFieldSpecified;
        
        private bool destExternalField;
        
        private bool destExternalFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="artifactsAnyAll")]
        public string ArtifactsAnyAll {
            get {
                return this.artifactsAnyAllField;
            }
            set {
                this.artifactsAnyAllField = value;
                this.IsDirty = true;
                RaisePropertyChanged("ArtifactsAnyAll");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="artifacts")]
        public Artifact[] Artifacts {
            get {
                return this.artifactsField;
            }
            set {
                this.artifactsField = value;
                this.IsDirty = true;
                RaisePropertyChanged("Artifacts");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="artifactTypesAnyAll")]
        public string ArtifactTypesAnyAll {
            get {
                return this.artifactTypesAnyAllField;
            }
            set {
                this.artifactTypesAnyAllField = value;
                this.IsDirty = true;
                RaisePropertyChanged("ArtifactTypesAnyAll");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="artifactTypes")]
        public ArtifactType[] ArtifactTypes {
            get {
                return this.artifactTypesField;
            }
            set {
                this.artifactTypesField = value;
                this.IsDirty = true;
                RaisePropertyChanged("ArtifactTypes");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="contextsAnyAll")]
        public string ContextsAnyAll {
            get {
                return this.contextsAnyAllField;
            }
            set {
                this.contextsAnyAllField = value;
                this.IsDirty = true;
                RaisePropertyChanged("ContextsAnyAll");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="contexts")]
        public Context[] Contexts {
            get {
                return this.contextsField;
            }
            set {
                this.contextsField = value;
                this.IsDirty = true;
                RaisePropertyChanged("Contexts");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="contextTypesAnyAll")]
        public string ContextTypesAnyAll {
            get {
                return this.contextTypesAnyAllField;
            }
            set {
                this.contextTypesAnyAllField = value;
                this.IsDirty = true;
                RaisePropertyChanged("ContextTypesAnyAll");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="contextTypes")]
        public ContextType[] ContextTypes {
            get {
                return this.contextTypesField;
            }
            set {
                this.contextTypesField = value;
                this.IsDirty = true;
                RaisePropertyChanged("ContextTypes");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="emailRecipientsAnyAll")]
        public string EmailRecipientsAnyAll {
            get {
                return this.emailRecipientsAnyAllField;
            }
            set {
                this.emailRecipientsAnyAllField = value;
                this.IsDirty = true;
                RaisePropertyChanged("EmailRecipientsAnyAll");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="emailRecipients")]
        public EmailRecipient[] EmailRecipients {
            get {
                return this.emailRecipientsField;
            }
            set {
                this.emailRecipientsField = value;
                this.IsDirty = true;
                RaisePropertyChanged("EmailRecipients");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="emailAddressesAnyAll")]
        public string EmailAddressesAnyAll {
            get {
                return this.emailAddressesAnyAllField;
            }
            set {
                this.emailAddressesAnyAllField = value;
                this.IsDirty = true;
                RaisePropertyChanged("EmailAddressesAnyAll");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="emailAddresses")]
        public EmailAddress[] EmailAddresses {
            get {
                return this.emailAddressesField;
            }
            set {
                this.emailAddressesField = value;
                this.IsDirty = true;
                RaisePropertyChanged("EmailAddresses");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="emailDomainsAnyAll")]
        public string EmailDomainsAnyAll {
            get {
                return this.emailDomainsAnyAllField;
            }
            set {
                this.emailDomainsAnyAllField = value;
                this.IsDirty = true;
                RaisePropertyChanged("EmailDomainsAnyAll");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="emailDomains")]
        public EmailDomain[] EmailDomains {
            get {
                return this.emailDomainsField;
            }
            set {
                this.emailDomainsField = value;
                this.IsDirty = true;
                RaisePropertyChanged("EmailDomains");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="usersAnyAll")]
        public string UsersAnyAll {
            get {
                return this.usersAnyAllField;
            }
            set {
                this.usersAnyAllField = value;
                this.IsDirty = true;
                RaisePropertyChanged("UsersAnyAll");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="users")]
        public User[] Users {
            get {
                return this.usersField;
            }
            set {
                this.usersField = value;
                this.IsDirty = true;
                RaisePropertyChanged("Users");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="groupsAnyAll")]
        public string GroupsAnyAll {
            get {
                return this.groupsAnyAllField;
            }
            set {
                this.groupsAnyAllField = value;
                this.IsDirty = true;
                RaisePropertyChanged("GroupsAnyAll");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="groups")]
        public Group[] Groups {
            get {
                return this.groupsField;
            }
            set {
                this.groupsField = value;
                this.IsDirty = true;
                RaisePropertyChanged("Groups");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="subject")]
        public string Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
                this.IsDirty = true;
                RaisePropertyChanged("Subject");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="headerTextSearch")]
        public string HeaderTextSearch {
            get {
                return this.headerTextSearchField;
            }
            set {
                this.headerTextSearchField = value;
                this.IsDirty = true;
                RaisePropertyChanged("HeaderTextSearch");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="fullTextSearch")]
        public string FullTextSearch {
            get {
                return this.fullTextSearchField;
            }
            set {
                this.fullTextSearchField = value;
                this.IsDirty = true;
                RaisePropertyChanged("FullTextSearch");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="fromReceivedDate")]
        public System.DateTime FromReceivedDate {
            get {
                return this.fromReceivedDateField;
            }
            set {
                this.fromReceivedDateField = value;
                this.IsDirty = true;
                RaisePropertyChanged("FromReceivedDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FromReceivedDateSpecified {
            get {
                return this.fromReceivedDateFieldSpecified;
            }
            set {
                this.fromReceivedDateFieldSpecified = value;
                this.IsDirty = true;
                RaisePropertyChanged("FromReceivedDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="toReceivedDate")]
        public System.DateTime ToReceivedDate {
            get {
                return this.toReceivedDateField;
            }
            set {
                this.toReceivedDateField = value;
                this.IsDirty = true;
                RaisePropertyChanged("ToReceivedDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ToReceivedDateSpecified {
            get {
                return this.toReceivedDateFieldSpecified;
            }
            set {
                this.toReceivedDateFieldSpecified = value;
                this.IsDirty = true;
                RaisePropertyChanged("ToReceivedDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="fromSentDate")]
        public System.DateTime FromSentDate {
            get {
                return this.fromSentDateField;
            }
            set {
                this.fromSentDateField = value;
                this.IsDirty = true;
                RaisePropertyChanged("FromSentDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FromSentDateSpecified {
            get {
                return this.fromSentDateFieldSpecified;
            }
            set {
                this.fromSentDateFieldSpecified = value;
                this.IsDirty = true;
                RaisePropertyChanged("FromSentDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="toSentDate")]
        public System.DateTime ToSentDate {
            get {
                return this.toSentDateField;
            }
            set {
                this.toSentDateField = value;
                this.IsDirty = true;
                RaisePropertyChanged("ToSentDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ToSentDateSpecified {
            get {
                return this.toSentDateFieldSpecified;
            }
            set {
                this.toSentDateFieldSpecified = value;
                this.IsDirty = true;
                RaisePropertyChanged("ToSentDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="fromCreateDate")]
        public System.DateTime FromCreateDate {
            get {
                return this.fromCreateDateField;
            }
            set {
                this.fromCreateDateField = value;
                this.IsDirty = true;
                RaisePropertyChanged("FromCreateDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FromCreateDateSpecified {
            get {
                return this.fromCreateDateFieldSpecified;
            }
            set {
                this.fromCreateDateFieldSpecified = value;
                this.IsDirty = true;
                RaisePropertyChanged("FromCreateDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="toCreateDate")]
        public System.DateTime ToCreateDate {
            get {
                return this.toCreateDateField;
            }
            set {
                this.toCreateDateField = value;
                this.IsDirty = true;
                RaisePropertyChanged("ToCreateDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ToCreateDateSpecified {
            get {
                return this.toCreateDateFieldSpecified;
            }
            set {
                this.toCreateDateFieldSpecified = value;
                this.IsDirty = true;
                RaisePropertyChanged("ToCreateDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="fromUpdateDate")]
        public System.DateTime FromUpdateDate {
            get {
                return this.fromUpdateDateField;
            }
            set {
                this.fromUpdateDateField = value;
                this.IsDirty = true;
                RaisePropertyChanged("FromUpdateDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FromUpdateDateSpecified {
            get {
                return this.fromUpdateDateFieldSpecified;
            }
            set {
                this.fromUpdateDateFieldSpecified = value;
                this.IsDirty = true;
                RaisePropertyChanged("FromUpdateDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="toUpdateDate")]
        public System.DateTime ToUpdateDate {
            get {
                return this.toUpdateDateField;
            }
            set {
                this.toUpdateDateField = value;
                this.IsDirty = true;
                RaisePropertyChanged("ToUpdateDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ToUpdateDateSpecified {
            get {
                return this.toUpdateDateFieldSpecified;
            }
            set {
                this.toUpdateDateFieldSpecified = value;
                this.IsDirty = true;
                RaisePropertyChanged("ToUpdateDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="receivedDateOlderThan")]
        public long ReceivedDateOlderThan {
            get {
                return this.receivedDateOlderThanField;
            }
            set {
                this.receivedDateOlderThanField = value;
                this.IsDirty = true;
                RaisePropertyChanged("ReceivedDateOlderThan");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReceivedDateOlderThanSpecified {
            get {
                return this.receivedDateOlderThanFieldSpecified;
            }
            set {
                this.receivedDateOlderThanFieldSpecified = value;
                this.IsDirty = true;
                RaisePropertyChanged("ReceivedDateOlderThan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="sentDateOlderThan")]
        public long SentDateOlderThan {
            get {
                return this.sentDateOlderThanField;
            }
            set {
                this.sentDateOlderThanField = value;
                this.IsDirty = true;
                RaisePropertyChanged("SentDateOlderThan");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SentDateOlderThanSpecified {
            get {
                return this.sentDateOlderThanFieldSpecified;
            }
            set {
                this.sentDateOlderThanFieldSpecified = value;
                this.IsDirty = true;
                RaisePropertyChanged("SentDateOlderThan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="updateDateOlderThan")]
        public long UpdateDateOlderThan {
            get {
                return this.updateDateOlderThanField;
            }
            set {
                this.updateDateOlderThanField = value;
                this.IsDirty = true;
                RaisePropertyChanged("UpdateDateOlderThan");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpdateDateOlderThanSpecified {
            get {
                return this.updateDateOlderThanFieldSpecified;
            }
            set {
                this.updateDateOlderThanFieldSpecified = value;
                this.IsDirty = true;
                RaisePropertyChanged("UpdateDateOlderThan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="createDateOlderThan")]
        public long CreateDateOlderThan {
            get {
                return this.createDateOlderThanField;
            }
            set {
                this.createDateOlderThanField = value;
                this.IsDirty = true;
                RaisePropertyChanged("CreateDateOlderThan");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreateDateOlderThanSpecified {
            get {
                return this.createDateOlderThanFieldSpecified;
            }
            set {
                this.createDateOlderThanFieldSpecified = value;
                this.IsDirty = true;
                RaisePropertyChanged("CreateDateOlderThan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="receivedDateNewerThan")]
        public long ReceivedDateNewerThan {
            get {
                return this.receivedDateNewerThanField;
            }
            set {
                this.receivedDateNewerThanField = value;
                this.IsDirty = true;
                RaisePropertyChanged("ReceivedDateNewerThan");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReceivedDateNewerThanSpecified {
            get {
                return this.receivedDateNewerThanFieldSpecified;
            }
            set {
                this.receivedDateNewerThanFieldSpecified = value;
                this.IsDirty = true;
                RaisePropertyChanged("ReceivedDateNewerThan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="sentDateNewerThan")]
        public long SentDateNewerThan {
            get {
                return this.sentDateNewerThanField;
            }
            set {
                this.sentDateNewerThanField = value;
                this.IsDirty = true;
                RaisePropertyChanged("SentDateNewerThan");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SentDateNewerThanSpecified {
            get {
                return this.sentDateNewerThanFieldSpecified;
            }
            set {
                this.sentDateNewerThanFieldSpecified = value;
                this.IsDirty = true;
                RaisePropertyChanged("SentDateNewerThan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="updateDateNewerThan")]
        public long UpdateDateNewerThan {
            get {
                return this.updateDateNewerThanField;
            }
            set {
                this.updateDateNewerThanField = value;
                this.IsDirty = true;
                RaisePropertyChanged("UpdateDateNewerThan");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpdateDateNewerThanSpecified {
            get {
                return this.updateDateNewerThanFieldSpecified;
            }
            set {
                this.updateDateNewerThanFieldSpecified = value;
                this.IsDirty = true;
                RaisePropertyChanged("UpdateDateNewerThan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="createDateNewerThan")]
        public long CreateDateNewerThan {
            get {
                return this.createDateNewerThanField;
            }
            set {
                this.createDateNewerThanField = value;
                this.IsDirty = true;
                RaisePropertyChanged("CreateDateNewerThan");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreateDateNewerThanSpecified {
            get {
                return this.createDateNewerThanFieldSpecified;
            }
            set {
                this.createDateNewerThanFieldSpecified = value;
                this.IsDirty = true;
                RaisePropertyChanged("CreateDateNewerThan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="responseTimeLongerThan")]
        public long ResponseTimeLongerThan {
            get {
                return this.responseTimeLongerThanField;
            }
            set {
                this.responseTimeLongerThanField = value;
                this.IsDirty = true;
                RaisePropertyChanged("ResponseTimeLongerThan");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResponseTimeLongerThanSpecified {
            get {
                return this.responseTimeLongerThanFieldSpecified;
            }
            set {
                this.responseTimeLongerThanFieldSpecified = value;
                this.IsDirty = true;
                RaisePropertyChanged("ResponseTimeLongerThan");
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
                RaisePropertyChanged("SourceExternal");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SourceExternalSpecified {
            get {
                return this.sourceExternalFieldSpecified;
            }
            set {
                this.sourceExternalFieldSpecified = value;
                this.IsDirty = true;
                RaisePropertyChanged("SourceExternal");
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
                RaisePropertyChanged("DestExternal");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DestExternalSpecified {
            get {
                return this.destExternalFieldSpecified;
            }
            set {
                this.destExternalFieldSpecified = value;
                this.IsDirty = true;
                RaisePropertyChanged("DestExternal");
            }
        }

        private string tierField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="tier")]
        public string Tier {
            get {
                return this.tierField;
            }
            set {
                this.tierField = value;
                this.IsDirty = true;
                RaisePropertyChanged("Tier");
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
        }
    }
}
