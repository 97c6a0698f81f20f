namespace Garnero.Services.ContextStore {
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TreeNodeWithWeighting))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoBuf.ProtoContract(ImplicitFields=ProtoBuf.ImplicitFields.AllPublic)]
    public class TreeNode : LorviniaObjectBase, INotifyPropertyChanged {
        
        private string idField;
        
        private string pidField;
        
        private string userIdField;
        
        private string typeField;
        
        private string nameField;
        
        private string descriptionField;
        
        private string containerIdField;
        
        private string contextContainerIdField;
        
        private string contextCodeField;
        
        private string contextTypeField;
        
        private bool contextFileableField;
        
        private bool contextPersonalField;
        
        private string contextNameField;
        
        private string containerPidField;
        
        private string contextSubCodeField;
        
        private string contextSubNameField;
        
        private string contextSubDescriptionField;
        
        private string contextSubDisplayNameField;
        
        private int containerCcnField;
        private bool containerCcnFieldSpecified;
        
        private string containerFolderPathField;
        
        private string containerExternalTagField;
        
        private bool canCreateField;
        
        private bool canReadField;
        
        private bool canUpdateField;
        
        private bool canDeleteField;
        
        private bool canCreateArtsField;
        
        private bool canReadArtsField;
        
        private bool canUpdateArtsField;
        
        private bool canDeleteArtsField;
        
        private bool isRecycleBinField;
        
        private string savedSearchIdField;
        
        private string savedSearchOwnerIdField;
        
        private string savedSearchHomeContainerIdField;
        
        private string savedSearchDefinitionField;
        
        private string savedSearchTypeField;
        
        private bool isOwnerField;
        
        public TreeNode() {
            this.contextFileableField = false;
            this.contextPersonalField = false;
            this.canCreateField = false;
            this.canReadField = false;
            this.canUpdateField = false;
            this.canDeleteField = false;
            this.canCreateArtsField = false;
            this.canReadArtsField = false;
            this.canUpdateArtsField = false;
            this.canDeleteArtsField = false;
            this.isRecycleBinField = false;
            this.isOwnerField = false;
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="pid")]
        public string Pid {
            get {
                return this.pidField;
            }
            set {
                this.pidField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Pid");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="userId")]
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("UserId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="type")]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Type");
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="containerId")]
        public string ContainerId {
            get {
                return this.containerIdField;
            }
            set {
                this.containerIdField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ContainerId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="contextContainerId")]
        public string ContextContainerId {
            get {
                return this.contextContainerIdField;
            }
            set {
                this.contextContainerIdField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ContextContainerId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="contextCode")]
        public string ContextCode {
            get {
                return this.contextCodeField;
            }
            set {
                this.contextCodeField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ContextCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="contextType")]
        public string ContextType {
            get {
                return this.contextTypeField;
            }
            set {
                this.contextTypeField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ContextType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="contextFileable")]
        public bool ContextFileable {
            get {
                return this.contextFileableField;
            }
            set {
                this.contextFileableField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ContextFileable");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="contextPersonal")]
        public bool ContextPersonal {
            get {
                return this.contextPersonalField;
            }
            set {
                this.contextPersonalField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ContextPersonal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="contextName")]
        public string ContextName {
            get {
                return this.contextNameField;
            }
            set {
                this.contextNameField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ContextName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="containerPid")]
        public string ContainerPid {
            get {
                return this.containerPidField;
            }
            set {
                this.containerPidField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ContainerPid");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="contextSubCode")]
        public string ContextSubCode {
            get {
                return this.contextSubCodeField;
            }
            set {
                this.contextSubCodeField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ContextSubCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="contextSubName")]
        public string ContextSubName {
            get {
                return this.contextSubNameField;
            }
            set {
                this.contextSubNameField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ContextSubName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="contextSubDescription")]
        public string ContextSubDescription {
            get {
                return this.contextSubDescriptionField;
            }
            set {
                this.contextSubDescriptionField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ContextSubDescription");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="contextSubDisplayName")]
        public string ContextSubDisplayName {
            get {
                return this.contextSubDisplayNameField;
            }
            set {
                this.contextSubDisplayNameField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ContextSubDisplayName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="containerCcn")]
        public int ContainerCcn {
            get {
                return this.containerCcnField;
            }
            set {
                this.containerCcnField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ContainerCcn");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool containerCcnSpecified {
            get {
                return this.containerCcnFieldSpecified;
            }
            set {
                this.containerCcnFieldSpecified = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ContainerCcn");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [ProtoBuf.ProtoIgnore]
        public bool ContainerCcnSpecified {
            get {
                return this.containerCcnSpecified;
            }
            set {
                this.containerCcnSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="containerFolderPath")]
        public string ContainerFolderPath {
            get {
                return this.containerFolderPathField;
            }
            set {
                this.containerFolderPathField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ContainerFolderPath");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="containerExternalTag")]
        public string ContainerExternalTag {
            get {
                return this.containerExternalTagField;
            }
            set {
                this.containerExternalTagField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ContainerExternalTag");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="canCreate")]
        public bool CanCreate {
            get {
                return this.canCreateField;
            }
            set {
                this.canCreateField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("CanCreate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="canRead")]
        public bool CanRead {
            get {
                return this.canReadField;
            }
            set {
                this.canReadField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("CanRead");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="canUpdate")]
        public bool CanUpdate {
            get {
                return this.canUpdateField;
            }
            set {
                this.canUpdateField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("CanUpdate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="canDelete")]
        public bool CanDelete {
            get {
                return this.canDeleteField;
            }
            set {
                this.canDeleteField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("CanDelete");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="canCreateArts")]
        public bool CanCreateArts {
            get {
                return this.canCreateArtsField;
            }
            set {
                this.canCreateArtsField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("CanCreateArts");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="canReadArts")]
        public bool CanReadArts {
            get {
                return this.canReadArtsField;
            }
            set {
                this.canReadArtsField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("CanReadArts");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="canUpdateArts")]
        public bool CanUpdateArts {
            get {
                return this.canUpdateArtsField;
            }
            set {
                this.canUpdateArtsField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("CanUpdateArts");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="canDeleteArts")]
        public bool CanDeleteArts {
            get {
                return this.canDeleteArtsField;
            }
            set {
                this.canDeleteArtsField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("CanDeleteArts");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="isRecycleBin")]
        public bool IsRecycleBin {
            get {
                return this.isRecycleBinField;
            }
            set {
                this.isRecycleBinField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("IsRecycleBin");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="savedSearchId")]
        public string SavedSearchId {
            get {
                return this.savedSearchIdField;
            }
            set {
                this.savedSearchIdField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("SavedSearchId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="savedSearchOwnerId")]
        public string SavedSearchOwnerId {
            get {
                return this.savedSearchOwnerIdField;
            }
            set {
                this.savedSearchOwnerIdField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("SavedSearchOwnerId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="savedSearchHomeContainerId")]
        public string SavedSearchHomeContainerId {
            get {
                return this.savedSearchHomeContainerIdField;
            }
            set {
                this.savedSearchHomeContainerIdField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("SavedSearchHomeContainerId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="savedSearchDefinition")]
        public string SavedSearchDefinition {
            get {
                return this.savedSearchDefinitionField;
            }
            set {
                this.savedSearchDefinitionField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("SavedSearchDefinition");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="savedSearchType")]
        public string SavedSearchType {
            get {
                return this.savedSearchTypeField;
            }
            set {
                this.savedSearchTypeField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("SavedSearchType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="isOwner")]
        public bool IsOwner {
            get {
                return this.isOwnerField;
            }
            set {
                this.isOwnerField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("IsOwner");
            }
        }
        
        protected new void RaisePropertyChanged(string propertyName) {
            base.RaisePropertyChanged(propertyName);
        }
    }
}
