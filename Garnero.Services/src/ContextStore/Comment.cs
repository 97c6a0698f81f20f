using System;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Garnero.Services.ContextStore
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    public class Comment : LorviniaObject
    {
        private string bodyField;

        private string lorviniaObjectIdField;

        private User authorField;

        private User lastUpdatedByField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="body")]
        public string Body
        {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Body");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="lorviniaObjectId")]
        public string LorviniaObjectId
        {
            get {
                return this.lorviniaObjectIdField;
            }
            set {
                this.lorviniaObjectIdField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("LorviniaObjectId");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="author")]
        public User Author
        {
            get {
                return this.authorField;
            }
            set {
                this.authorField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Author");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="lastUpdatedBy")]
        public User LastUpdatedBy
        {
            get {
                return this.lastUpdatedByField;
            }
            set {
                this.lastUpdatedByField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("LastUpdatedBy");
            }
        }
    }
}
