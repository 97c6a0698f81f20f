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
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    public class Category : LorviniaObjectBase, System.ComponentModel.INotifyPropertyChanged
    {
        private string nameField;

        private string displayNameField;

        private string descriptionField;

        private CompositeObjectType[] compositeObjectTypesField;

        private bool specialProtectedField;

        /// <remarks/>
        public Category()
        {
            this.specialProtectedField = false;
        }

        /// <remarks/>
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
                this.IsDirty = true;
                this.RaisePropertyChanged("Name");
            }
        }

        /// <remarks/>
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
                this.IsDirty = true;
                this.RaisePropertyChanged("DisplayName");
            }
        }

        /// <remarks/>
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
                this.IsDirty = true;
                this.RaisePropertyChanged("Description");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "CompositeObjectTypes")]
        public CompositeObjectType[] CompositeObjectTypes
        {
            get
            {
                return this.compositeObjectTypesField;
            }
            set
            {
                this.compositeObjectTypesField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("CompositeObjectTypes");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "specialProtected")]
        public bool SpecialProtected
        {
            get
            {
                return this.specialProtectedField;
            }
            set
            {
                this.specialProtectedField = value;
                this.IsDirty = true;
                this.RaisePropertyChanged("SpecialProtected");
            }
        }

        protected void RaisePropertyChanged(String propertyName)
        {
            base.RaisePropertyChanged(propertyName);
        }
    }
}
