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
    public class DMSMappingDTO : LorviniaObject
    {
        private string KMArtifactIdField;

        private string DMSArtifactIdField;

        private string FolderPathField;

        private string KMContainerIdField;

        private string DMSContainerIdField;

        private string KMFolderPathWithCodeField;

        private string DMSIdentifierField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "kmArtifactId")]
        public string kmArtifactId
        {
            get
            {
                return this.KMArtifactIdField;
            }
            set
            {
                this.KMArtifactIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "dmsArtifactId")]
        public string dmsArtifactId
        {
            get
            {
                return this.DMSArtifactIdField;
            }
            set
            {
                this.DMSArtifactIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "kmFolderPath")]
        public string kmFolderPath
        {
            get
            {
                return this.FolderPathField;
            }
            set
            {
                this.FolderPathField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "kmContainerId")]
        public string kmContainerId
        {
            get
            {
                return this.KMContainerIdField;
            }
            set
            {
                this.KMContainerIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "dmsContainerId")]
        public string dmsContainerId
        {
            get
            {
                return this.DMSContainerIdField;
            }
            set
            {
                this.DMSContainerIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "kmFolderPathWithCode")]
        public string kmFolderPathWithCode
        {
            get
            {
                return this.KMFolderPathWithCodeField;
            }
            set
            {
                this.KMFolderPathWithCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "dmsIdentifier")]
        public string dmsIdentifier
        {
            get
            {
                return this.DMSIdentifierField;
            }
            set
            {
                this.DMSIdentifierField = value;
            }
        }
    }
}
