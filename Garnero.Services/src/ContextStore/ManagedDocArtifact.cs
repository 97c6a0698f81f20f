namespace Garnero.Services.ContextStore
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class ManagedDocArtifact : Artifact {
        
        private string titleField;
        
        private string descriptionField;
        
        private string filenameField;
        
        private string nameField;
        
        private string contentTypeField;
        
        private string extensionField;
        
        private string seriesIdField;
        
        private string versionLabelField;
        
        private bool isWorkingCopyField;
        
        private string documentIdField;
        
        private User lockedByField;
        
        private System.DateTime lockedDateField;
        
        private bool lockedDateFieldSpecified;
        
        private long sizeField;
        
        private bool sizeFieldSpecified;
        
        private long pagesField;
        
        private bool pagesFieldSpecified;
        
        private long wordsField;
        
        private bool wordsFieldSpecified;
        
        private User createdByField;
        
        private User lastModifiedByField;
        
        private string externalReferenceField;
        
        private DocumentType documentTypeField;
        
        private Language primaryLanguageField;
        
        private ConfidentialityLevel confidentialityLevelField;
        
        private string baseTemplateField;
        
        private Container[] containersField;
        
        private User[] authorsField;
        
        private Tag[] tagsField;
        
        private int numOfPreviousVersionsField;
        
        private bool numOfPreviousVersionsFieldSpecified;
        
        private string originalFilenameField;
        
        private System.DateTime referenceDateField;
        
        private bool referenceDateFieldSpecified;
        
        private bool refDateIsTimeRelevantField;
        
        private Context[] contextsField;
        
        private string referenceAuthorField;

        private string requestSourceField;
        public ManagedDocArtifact() {
            this.isWorkingCopyField = false;
            this.refDateIsTimeRelevantField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="requestSource")]
        public string RequestSource
        {
            get
            {
                return this.requestSourceField;
            }
            set
            {
                this.requestSourceField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("RequestSource");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="title")]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
                IsDirty = true;
                RaisePropertyChanged("Title");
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="filename")]
        public string Filename {
            get {
                return this.filenameField;
            }
            set {
                this.filenameField = value;
                IsDirty = true;
                RaisePropertyChanged("Filename");
            }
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="contentType")]
        public string ContentType {
            get {
                return this.contentTypeField;
            }
            set {
                this.contentTypeField = value;
                IsDirty = true;
                RaisePropertyChanged("ContentType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="extension")]
        public string Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
                IsDirty = true;
                RaisePropertyChanged("Extension");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="seriesId")]
        public string SeriesId {
            get {
                return this.seriesIdField;
            }
            set {
                this.seriesIdField = value;
                IsDirty = true;
                RaisePropertyChanged("SeriesId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="versionLabel")]
        public string VersionLabel {
            get {
                return this.versionLabelField;
            }
            set {
                this.versionLabelField = value;
                IsDirty = true;
                RaisePropertyChanged("VersionLabel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="isWorkingCopy")]
        public bool IsWorkingCopy {
            get {
                return this.isWorkingCopyField;
            }
            set {
                this.isWorkingCopyField = value;
                IsDirty = true;
                RaisePropertyChanged("IsWorkingCopy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="documentId")]
        public string DocumentId {
            get {
                return this.documentIdField;
            }
            set {
                this.documentIdField = value;
                IsDirty = true;
                RaisePropertyChanged("DocumentId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="lockedBy")]
        public User LockedBy {
            get {
                return this.lockedByField;
            }
            set {
                this.lockedByField = value;
                IsDirty = true;
                RaisePropertyChanged("LockedBy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="lockedDate")]
        public System.DateTime LockedDate {
            get {
                return this.lockedDateField;
            }
            set {
                this.lockedDateField = value;
                IsDirty = true;
                RaisePropertyChanged("LockedDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lockedDateSpecified {
            get {
                return this.lockedDateFieldSpecified;
            }
            set {
                this.lockedDateFieldSpecified = value;
                IsDirty = true;
                RaisePropertyChanged("LockedDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="size")]
        public long Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
                IsDirty = true;
                RaisePropertyChanged("Size");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sizeSpecified {
            get {
                return this.sizeFieldSpecified;
            }
            set {
                this.sizeFieldSpecified = value;
                IsDirty = true;
                RaisePropertyChanged("Size");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="pages")]
        public long Pages {
            get {
                return this.pagesField;
            }
            set {
                this.pagesField = value;
                IsDirty = true;
                RaisePropertyChanged("Pages");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pagesSpecified {
            get {
                return this.pagesFieldSpecified;
            }
            set {
                this.pagesFieldSpecified = value;
                IsDirty = true;
                RaisePropertyChanged("Pages");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="words")]
        public long Words {
            get {
                return this.wordsField;
            }
            set {
                this.wordsField = value;
                IsDirty = true;
                RaisePropertyChanged("Words");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wordsSpecified {
            get {
                return this.wordsFieldSpecified;
            }
            set {
                this.wordsFieldSpecified = value;
                IsDirty = true;
                RaisePropertyChanged("Words");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="createdBy")]
        public User CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
                IsDirty = true;
                RaisePropertyChanged("CreatedBy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="lastModifiedBy")]
        public User LastModifiedBy {
            get {
                return this.lastModifiedByField;
            }
            set {
                this.lastModifiedByField = value;
                IsDirty = true;
                RaisePropertyChanged("LastModifiedBy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="externalReference")]
        public string ExternalReference {
            get {
                return this.externalReferenceField;
            }
            set {
                this.externalReferenceField = value;
                IsDirty = true;
                RaisePropertyChanged("ExternalReference");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="documentType")]
        public DocumentType DocumentType {
            get {
                return this.documentTypeField;
            }
            set {
                this.documentTypeField = value;
                IsDirty = true;
                RaisePropertyChanged("DocumentType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="primaryLanguage")]
        public Language PrimaryLanguage {
            get {
                return this.primaryLanguageField;
            }
            set {
                this.primaryLanguageField = value;
                IsDirty = true;
                RaisePropertyChanged("PrimaryLanguage");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="confidentialityLevel")]
        public ConfidentialityLevel ConfidentialityLevel {
            get {
                return this.confidentialityLevelField;
            }
            set {
                this.confidentialityLevelField = value;
                IsDirty = true;
                RaisePropertyChanged("ConfidentialityLevel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="baseTemplate")]
        public string BaseTemplate {
            get {
                return this.baseTemplateField;
            }
            set {
                this.baseTemplateField = value;
                IsDirty = true;
                RaisePropertyChanged("BaseTemplate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="Containers")]
        public Container[] Containers {
            get {
                return this.containersField;
            }
            set {
                this.containersField = value;
                IsDirty = true;
                RaisePropertyChanged("Containers");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="Authors")]
        public User[] Authors {
            get {
                return this.authorsField;
            }
            set {
                this.authorsField = value;
                IsDirty = true;
                RaisePropertyChanged("Authors");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="Tags")]
        public Tag[] Tags {
            get {
                return this.tagsField;
            }
            set {
                this.tagsField = value;
                IsDirty = true;
                RaisePropertyChanged("Tags");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="numOfPreviousVersions")]
        public int NumOfPreviousVersions {
            get {
                return this.numOfPreviousVersionsField;
            }
            set {
                this.numOfPreviousVersionsField = value;
                IsDirty = true;
                RaisePropertyChanged("NumOfPreviousVersions");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numOfPreviousVersionsSpecified {
            get {
                return this.numOfPreviousVersionsFieldSpecified;
            }
            set {
                this.numOfPreviousVersionsFieldSpecified = value;
                IsDirty = true;
                RaisePropertyChanged("NumOfPreviousVersions");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="originalFilename")]
        public string OriginalFilename {
            get {
                return this.originalFilenameField;
            }
            set {
                this.originalFilenameField = value;
                IsDirty = true;
                RaisePropertyChanged("OriginalFilename");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="referenceDate")]
        public System.DateTime ReferenceDate {
            get {
                return this.referenceDateField;
            }
            set {
                this.referenceDateField = value;
                IsDirty = true;
                RaisePropertyChanged("ReferenceDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool referenceDateSpecified {
            get {
                return this.referenceDateFieldSpecified;
            }
            set {
                this.referenceDateFieldSpecified = value;
                IsDirty = true;
                RaisePropertyChanged("ReferenceDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="refDateIsTimeRelevant")]
        public bool RefDateIsTimeRelevant {
            get {
                return this.refDateIsTimeRelevantField;
            }
            set {
                this.refDateIsTimeRelevantField = value;
                IsDirty = true;
                RaisePropertyChanged("RefDateIsTimeRelevant");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="Contexts")]
        public Context[] Contexts {
            get {
                return this.contextsField;
            }
            set {
                this.contextsField = value;
                IsDirty = true;
                RaisePropertyChanged("Contexts");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="referenceAuthor")]
        public string ReferenceAuthor {
            get {
                return this.referenceAuthorField;
            }
            set {
                this.referenceAuthorField = value;
                IsDirty = true;
                RaisePropertyChanged("ReferenceAuthor");
            }
        }
    }
}
