#pragma warning disable 1591

namespace Garnero.Services.ContextStore {
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [global::ProtoBuf.ProtoContract(ImplicitFields=global::ProtoBuf.ImplicitFields.AllPublic)]
    public class UserDevice : LorviniaObjectBase, global::System.ComponentModel.INotifyPropertyChanged {

        private string userIdField;

        private string deviceIdField;

        private bool enabledField;

        private string synchStateField;

        private string notificationStatusField;

        private System.DateTime createdDateField;

        private System.DateTime modifiedDateField;

        private bool environmentFlagField;

        private int mailSyncRangeField;

        private int device_typeField;

        /// <summary>
        /// Assigns the field rather than the property, so a new instance starts with Enabled false,
        /// IsDirty untouched and no change notification raised.
        /// </summary>
        public UserDevice() {
            this.enabledField = false;
        }

        /// <summary>
        /// XML element names come from ElementName, not from the property name: DeviceType travels
        /// as device_type, and others use short names such as cDate, uDate and envFlag. Changing an
        /// ElementName breaks existing XML, while renaming the property alone does not.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="device_type")]
        public int DeviceType {
            get {
                return this.device_typeField;
            }
            set {
                // The field is set before IsDirty and the notification, so handlers that read
                // DeviceType already see the new value.
                this.device_typeField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("DeviceType");
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="syncRange")]
        public int MailSyncRange {
            get {
                return this.mailSyncRangeField;
            }
            set {
                this.mailSyncRangeField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("syncRange");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="userId")]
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
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="deviceId")]
        public string DeviceId {
            get {
                return this.deviceIdField;
            }
            set {
                this.deviceIdField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("DeviceId");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="enabled")]
        public bool Enabled {
            get {
                return this.enabledField;
            }
            set {
                // No equality check is made: on a fresh instance, setting Enabled to false leaves
                // the value unchanged yet still sets IsDirty to true and raises a change for
                // Enabled.
                this.enabledField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Enabled");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="synchState")]
        public string SynchState {
            get {
                return this.synchStateField;
            }
            set {
                this.synchStateField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("SynchState");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="notificationStatus")]
        public string NotificationStatus {
            get {
                return this.notificationStatusField;
            }
            set {
                this.notificationStatusField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("NotificationStatus");
            }
        }
        
        /// <summary>
        /// An unset DateTime holds DateTime.MinValue, and XmlSerializer still writes it as a cDate
        /// element.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="cDate")]
        public System.DateTime CreatedDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("CreatedDate");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="uDate")]
        public System.DateTime ModifiedDate {
            get {
                return this.modifiedDateField;
            }
            set {
                this.modifiedDateField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ModifiedDate");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="envFlag")]
        public bool EnvironmentFlag {
            get {
                return this.environmentFlagField;
            }
            set {
                this.environmentFlagField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("EnvironmentFlag");
            }
        }
        
        /// <summary>
        /// Raised after the base-class notification for every setter call, with the same property
        /// name string passed to both.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Notifications go through LorviniaObjectBase.RaisePropertyChanged and this class's PropertyChanged event.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // Declared without override, so this method hides the base one for calls made through
            // UserDevice. The explicit base call keeps base-side notification running before this
            // class's event.
            base.RaisePropertyChanged(propertyName);
            // Copying the delegate to a local first means a subscriber removed between the null
            // check and the call cannot cause a NullReferenceException.
            global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) {
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
#pragma warning restore 1591
