using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace Garnero.Services.ContextStore
{
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IndexingEmailArtifact))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ManagedDocArtifact))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InternalArtifact))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WebLinkArtifact))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SnippetArtifact))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NewsFeedArtifact))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EmailArtifact))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    public class Artifact : LorviniaObject
    {
        
        private string artifactTypeField;
        
        private string contentHashField;

        private bool isPrivateField;

        private string refDocIdField;

        private string dmsIdField;

        /// <remarks/>
        public Artifact()
        {
            this.isPrivateField = false;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="artifactType")]
        public string ArtifactType
        {
            get {
                return this.artifactTypeField;
            }
            set {
                this.artifactTypeField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ArtifactType");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="contentHash")]
        public string ContentHash {
            get {
                return this.contentHashField;
            }
            set {
                this.contentHashField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("ContentHash");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="isPrivate")]
        public bool IsPrivate {
            get {
                return this.isPrivateField;
            }
            set {
                this.isPrivateField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("IsPrivate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "refDocId")]
        public string RefDocId
        {
            get
            {
                return this.refDocIdField;
            }
            set
            {
                this.refDocIdField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("RefDocId");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "dms_id")]
        public string DmsId
        {
            get
            {
                return this.dmsIdField;
            }
            set
            {
                this.dmsIdField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("DmsId");
            }
        }
    }
}
