using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Xml.Serialization;
using Garnero;

namespace Garnero.Services.ContextStore
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class MisplacedArtifact : LorviniaObject
    {
        private string itemIdField;

        private string emailMessageIdField;

        private string kmContainerIdDstField;

        private string kmArtifactIdField;

        private string kmContainerIdSrcField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "itemId")]
        public string itemId
        {
            get
            {
                return this.itemIdField;
            }
            set
            {
                this.itemIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "emailMessageId")]
        public string emailMessageId
        {
            get
            {
                return this.emailMessageIdField;
            }
            set
            {
                this.emailMessageIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "kMContainerIdDst")]
        public string kMContainerIdDst
        {
            get
            {
                return this.kmContainerIdDstField;
            }
            set
            {
                this.kmContainerIdDstField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "kMArtifactId")]
        public string kMArtifactId
        {
            get
            {
                return this.kmArtifactIdField;
            }
            set
            {
                this.kmArtifactIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "kMContainerIdSrc")]
        public string kMContainerIdSrc
        {
            get
            {
                return this.kmContainerIdSrcField;
            }
            set
            {
                this.kmContainerIdSrcField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class RabbitMQMessageFailureLog : LorviniaObject
    {
        private string kmArtifactIdField;

        private string dmsArtifactIdField;

        private string folderPathSrcField;

        private string folderPathDstField;

        private string kmContainerIdSrcField;

        private string dmsContainerIdSrcField;

        private string kmContainerIdDstField;

        private string dmsContainerIdDstField;

        private string requestTypeField;

        private string commentField;

        private string dateField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "kmArtifactId")]
        public string kmArtifactId
        {
            get
            {
                return this.kmArtifactIdField;
            }
            set
            {
                this.kmArtifactIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "dmsArtifactId")]
        public string dmsArtifactId
        {
            get
            {
                return this.dmsArtifactIdField;
            }
            set
            {
                this.dmsArtifactIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "kmFolderPathSrc")]
        public string kmFolderPathSrc
        {
            get
            {
                return this.folderPathSrcField;
            }
            set
            {
                this.folderPathSrcField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "kmFolderPathDst")]
        public string kmFolderPathDst
        {
            get
            {
                return this.folderPathDstField;
            }
            set
            {
                this.folderPathDstField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "kmContainerIdSrc")]
        public string kmContainerIdSrc
        {
            get
            {
                return this.kmContainerIdSrcField;
            }
            set
            {
                this.kmContainerIdSrcField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "dmsContainerIdSrc")]
        public string dmsContainerIdSrc
        {
            get
            {
                return this.dmsContainerIdSrcField;
            }
            set
            {
                this.dmsContainerIdSrcField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "kmContainerIdDst")]
        public string kmContainerIdDst
        {
            get
            {
                return this.kmContainerIdDstField;
            }
            set
            {
                this.kmContainerIdDstField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "dmsContainerIdDst")]
        public string dmsContainerIdDst
        {
            get
            {
                return this.dmsContainerIdDstField;
            }
            set
            {
                this.dmsContainerIdDstField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "requestType")]
        public string requestType
        {
            get
            {
                return this.requestTypeField;
            }
            set
            {
                this.requestTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "comment")]
        public string comment
        {
            get
            {
                return this.commentField;
            }
            set
            {
                this.commentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "date")]
        public string date
        {
            get
            {
                return this.dateField;
            }
            set
            {
                this.dateField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class pstMigration : LorviniaObject
    {
        private string artifactIdField;

        private System.Collections.Generic.List<string> artifactListField;

        private int statusField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "artifactId")]
        public string artifactId
        {
            get
            {
                return this.artifactIdField;
            }
            set
            {
                this.artifactIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "artifactList")]
        public System.Collections.Generic.List<System.String> artifactList
        {
            get
            {
                return this.artifactListField;
            }
            set
            {
                this.artifactListField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "status")]
        public int status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContextTemplateFolder))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContextFolder))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContextTemplate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Context))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BIStatEmailContext))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BIStatEmailContextByDay))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContextWithCount))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContainerWithWeighting))]
    public class Container : LorviniaObject
    {
        private string pidField;

        private string containerTypeField;

        private int ccnField;

        private bool ccnFieldSpecified;

        private string nameField;

        private string descriptionField;

        private string folderPathField;

        private string externalTagField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "pid")]
        public string Pid
        {
            get
            {
                return this.pidField;
            }
            set
            {
                this.pidField = value; 
                IsDirty = true;
                this.RaisePropertyChanged("Pid");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "containerType")]
        public string ContainerType
        {
            get
            {
                return this.containerTypeField;
            }
            set
            {
                this.containerTypeField = value;
                IsDirty = true;
                this.RaisePropertyChanged("ContainerType");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "ccn")]
        public int Ccn
        {
            get
            {
                return this.ccnField;
            }
            set
            {
                this.ccnField = value;
                IsDirty = true;
                this.RaisePropertyChanged("Ccn");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ccnSpecified
        {
            get
            {
                return this.ccnFieldSpecified;
            }
            set
            {
                this.ccnFieldSpecified = value; 
                IsDirty = true;
                this.RaisePropertyChanged("Ccn");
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
                IsDirty = true;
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
                IsDirty = true;
                this.RaisePropertyChanged("Description");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "folderPath")]
        public string FolderPath
        {
            get
            {
                return this.folderPathField;
            }
            set
            {
                this.folderPathField = value; 
                IsDirty = true;
                this.RaisePropertyChanged("FolderPath");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "externalTag")]
        public string ExternalTag
        {
            get
            {
                return this.externalTagField;
            }
            set
            {
                this.externalTagField = value;
                IsDirty = true;
                this.RaisePropertyChanged("ExternalTag");
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class ContainerWithWeighting : Container
    {
        private int weightingField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "weighting")]
        public int Weighting
        {
            get
            {
                return this.weightingField;
            }
            set
            {
                this.weightingField = value;
                IsDirty = true;
                this.RaisePropertyChanged("Weighting");
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Delegate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Principal))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BIStatEmailUser))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BIStatEmailUserByDay))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserWithCount))]
    public class User : LorviniaObject
    {
        private string logonIdField;

        private string titleField;

        private string firstnameField;

        private string lastnameField;

        private string departmentField;

        private bool enabledField;

        private string jobTitleField;

        private string displayNameField;

        private string initialsField;

        private string sourceSystemField;

        private string sourceGuidField;

        private string orgIdField;

        private string organisationField;

        public User()
        {

            this.enabledField = false;
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "logonId")]
        public string LogonId
        {
            get
            {
                return this.logonIdField;
            }
            set
            {
                this.logonIdField = value;
                IsDirty = true;
                this.RaisePropertyChanged("LogonId");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "title")]
        public string Title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
                IsDirty = true;
                this.RaisePropertyChanged("Title");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "firstname")]
        public string Firstname
        {
            get
            {
                return this.firstnameField;
            }
            set
            {
                this.firstnameField = value;IsDirty = true;
                this.RaisePropertyChanged("Firstname");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "lastname")]
        public string Lastname
        {
            get
            {
                return this.lastnameField;
            }
            set
            {
                this.lastnameField = value;
                IsDirty = true;
                this.RaisePropertyChanged("Lastname");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "department")]
        public string Department
        {
            get
            {
                return this.departmentField;
            }
            set
            {
                this.departmentField = value;
                IsDirty = true;
                this.RaisePropertyChanged("Department");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "enabled")]
        public bool Enabled
        {
            get
            {
                return this.enabledField;
            }
            set
            {
                this.enabledField = value;
                IsDirty = true;
                this.RaisePropertyChanged("Enabled");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "jobTitle")]
        public string JobTitle
        {
            get
            {
                return this.jobTitleField;
            }
            set
            {
                this.jobTitleField = value;
                IsDirty = true;
                this.RaisePropertyChanged("JobTitle");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "displayName")]
        public string DisplayName
        {
            get
            {
                return this.displayNameField;
            }
            set
            {
                this.displayNameField = value;
                IsDirty = true;
                this.RaisePropertyChanged("DisplayName");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "initials")]
        public string Initials
        {
            get
            {
                return this.initialsField;
            }
            set
            {
                this.initialsField = value;
                IsDirty = true;
                this.RaisePropertyChanged("Initials");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "sourceSystem")]
        public string SourceSystem
        {
            get
            {
                return this.sourceSystemField;
            }
            set
            {
                this.sourceSystemField = value;
                IsDirty = true;
                this.RaisePropertyChanged("SourceSystem");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "sourceGuid")]
        public string SourceGuid
        {
            get
            {
                return this.sourceGuidField;
            }
            set
            {
                this.sourceGuidField = value;
                IsDirty = true;
                this.RaisePropertyChanged("SourceGuid");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "orgId")]
        public string OrgId
        {
            get
            {
                return this.orgIdField;
            }
            set
            {
                this.orgIdField = value;
                IsDirty = true;
                this.RaisePropertyChanged("OrgId");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "organisation")]
        public string Organisation
        {
            get
            {
                return this.organisationField;
            }
            set
            {
                this.organisationField = value;
                IsDirty = true;
                this.RaisePropertyChanged("Organisation");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class AttachedDoc : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged
    {

        private string docTypeField;
        private string attachedDocIdField;

        private string contentIdField;

        private string emailArtifactIdField;

        private string filenameField;

        private string nameField;

        private string authorField;

        private string contentTypeField;

        private string extensionField;

        private long sizeField;

        private bool isHiddenField;

        private string contentHashField;

        private EmailDomain[] emailDomainsField;

        private EmailRecipient[] emailRecipientsField;

        public AttachedDoc()
        {
            this.isHiddenField = false;
        }
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "docType")]
        public string DocType
        {
            get
            {
                return this.docTypeField;
            }
            set
            {
                this.docTypeField = value;
                IsDirty = true;
                this.RaisePropertyChanged("DocType");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "attachedDocId")]
        public string AttachedDocId
        {
            get
            {
                return this.attachedDocIdField;
            }
            set
            {
                this.attachedDocIdField = value;IsDirty = true;
                this.RaisePropertyChanged("AttachedDocId");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "ContentId")]
        public string ContentId
        {
            get
            {
                return this.contentIdField;
            }
            set
            {
                this.contentIdField = value;IsDirty = true;
                this.RaisePropertyChanged("ContentId");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "emailArtifactId")]
        public string EmailArtifactId
        {
            get
            {
                return this.emailArtifactIdField;
            }
            set
            {
                this.emailArtifactIdField = value;IsDirty = true;
                this.RaisePropertyChanged("EmailArtifactId");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "filename")]
        public string Filename
        {
            get
            {
                return this.filenameField;
            }
            set
            {
                this.filenameField = value;IsDirty = true;
                this.RaisePropertyChanged("Filename");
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
                this.nameField = value;IsDirty = true;
                this.RaisePropertyChanged("Name");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "author")]
        public string Author
        {
            get
            {
                return this.authorField;
            }
            set
            {
                this.authorField = value;IsDirty = true;
                this.RaisePropertyChanged("Author");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "contentType")]
        public string ContentType
        {
            get
            {
                return this.contentTypeField;
            }
            set
            {
                this.contentTypeField = value;IsDirty = true;
                this.RaisePropertyChanged("ContentType");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "extension")]
        public string Extension
        {
            get
            {
                return this.extensionField;
            }
            set
            {
                this.extensionField = value;IsDirty = true;
                this.RaisePropertyChanged("Extension");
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
                this.sizeField = value;IsDirty = true;
                this.RaisePropertyChanged("Size");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "isHidden")]
        public bool IsHidden
        {
            get
            {
                return this.isHiddenField;
            }
            set
            {
                this.isHiddenField = value;IsDirty = true;
                this.RaisePropertyChanged("IsHidden");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "contentHash")]
        public string ContentHash
        {
            get
            {
                return this.contentHashField;
            }
            set
            {
                this.contentHashField = value;IsDirty = true;
                this.RaisePropertyChanged("ContentHash");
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
                this.emailRecipientsField = value;IsDirty = true;
                this.RaisePropertyChanged("EmailRecipients");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "EmailDomains")]
        public EmailDomain[] EmailDomains
        {
            get
            {
                return this.emailDomainsField;
            }
            set
            {
                this.emailDomainsField = value;IsDirty = true;
                this.RaisePropertyChanged("EmailDomains");
            }
        }

        protected new void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
        }
    }
 
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DocSeriesAuditMessage))]
    public class AuditMessage : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged
    {
        private User userField;

        private string lorviniaObjectIdField;

        private string auditTypeField;

        private string commentsField;

        private System.DateTime auditDateField;

        private string auditSourceField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "user")]
        public User User
        {
            get
            {
                return this.userField;
            }
            set
            {
                this.userField = value;IsDirty = true;
                this.RaisePropertyChanged("User");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "lorviniaObjectId")]
        public string LorviniaObjectId
        {
            get
            {
                return this.lorviniaObjectIdField;
            }
            set
            {
                this.lorviniaObjectIdField = value;IsDirty = true;
                this.RaisePropertyChanged("LorviniaObjectId");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "auditType")]
        public string AuditType
        {
            get
            {
                return this.auditTypeField;
            }
            set
            {
                this.auditTypeField = value;IsDirty = true;
                this.RaisePropertyChanged("AuditType");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "comments")]
        public string Comments
        {
            get
            {
                return this.commentsField;
            }
            set
            {
                this.commentsField = value;IsDirty = true;
                this.RaisePropertyChanged("Comments");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "auditDate")]
        public System.DateTime AuditDate
        {
            get
            {
                return this.auditDateField;
            }
            set
            {
                this.auditDateField = value;IsDirty = true;
                this.RaisePropertyChanged("AuditDate");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "auditSource")]
        public string AuditSource
        {
            get
            {
                return this.auditSourceField;
            }
            set
            {
                this.auditSourceField = value;IsDirty = true;
                this.RaisePropertyChanged("AuditSource");
            }
        }

        protected new void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
        }
    }
 
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class DocSeriesAuditMessage : AuditMessage
    {
        private string versionField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "version")]
        public string Version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;IsDirty = true;
                this.RaisePropertyChanged("Version");
            }
        }
    }
}
