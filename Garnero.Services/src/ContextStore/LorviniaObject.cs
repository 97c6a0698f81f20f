using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Garnero.Services.ContextStore
{
	[XmlInclude(typeof(Lifecycle))]
    [XmlInclude(typeof(SavedSearch))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(QueueMessage))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Queue))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(StorageTier))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Group))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GroupWithCount))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(EmailDomain))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EmailDomainWithCount))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(EmailAddress))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EmailAddressWithCount))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Artifact))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(IndexingEmailArtifact))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ManagedDocArtifact))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(InternalArtifact))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(WebLinkArtifact))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(SnippetArtifact))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(NewsFeedArtifact))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(EmailArtifact))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Container))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ContextTemplateFolder))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ContextFolder))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ContextTemplate))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Context))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(BIStatEmailContext))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(BIStatEmailContextByDay))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ContextWithCount))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ContainerWithWeighting))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(User))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Delegate))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Principal))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BIStatEmailUser))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BIStatEmailUserByDay))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(UserWithCount))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Comment))]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    public class LorviniaObject : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged
	{
		
		private string idField;

		private string eTagField;

		private string eTagContentsField;

		private System.DateTime cDateField;

        private bool cDateFieldSpecified;

		private System.DateTime uDateField;

        private bool uDateFieldSpecified;

		private bool sysInternalField;

        private Category[] categoriesField;
        
        private Comment[] commentsField;

		/// <remarks/>
		public LorviniaObject()
		{
			this.sysInternalField = false;
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="id")]
        public string Id
		{
			get {
				return this.idField;
			}
			set {
				this.idField = value;
				this.IsDirty = true;
				this.RaisePropertyChanged("Id");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="eTag")]
        public string ETag
		{
			get {
				return this.eTagField;
			}
			set {
				this.eTagField = value;
				this.IsDirty = true;
				this.RaisePropertyChanged("ETag");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="eTagContents")]
		public string ETagContents
		{
			get {
				return this.eTagContentsField;
			}
			set {
				this.eTagContentsField = value;
				this.IsDirty = true;
				this.RaisePropertyChanged("ETagContents");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="cDate")]
		public System.DateTime CDate
		{
			get {
				return this.cDateField;
			}
			set {
				this.cDateField = value;
				this.IsDirty = true;
				this.RaisePropertyChanged("CDate");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool cDateSpecified
		{
			get {
				return this.cDateFieldSpecified;
			}
			set {
				this.cDateFieldSpecified = value;
				this.IsDirty = true;
				this.RaisePropertyChanged("CDate");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="uDate")]
		public System.DateTime UDate
		{
			get {
				return this.uDateField;
			}
			set {
				this.uDateField = value;
				this.IsDirty = true;
				this.RaisePropertyChanged("UDate");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool uDateSpecified
		{
			get {
				return this.uDateFieldSpecified;
			}
			set {
				this.uDateFieldSpecified = value;
				this.IsDirty = true;
				this.RaisePropertyChanged("UDate");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="sysInternal")]
		public bool SysInternal
		{
			get {
				return this.sysInternalField;
			}
			set {
				this.sysInternalField = value;
				this.IsDirty = true;
				this.RaisePropertyChanged("SysInternal");
			}
		}

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="Categories")]
        public Category[] Categories
        {
            get {
                return this.categoriesField;                
            }
            set {
                this.categoriesField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Categories");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="Comments")]
        public Comment[] Comments
        {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("Comments");
            }
        }
	
		protected void RaisePropertyChanged(String propertyName) {
            base.RaisePropertyChanged(propertyName);
        }		
	}
}
