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
    public class EmailCategory
    {
        private string categoriesField;

        private string lorviniaObjectIdField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "categories")]
        public string Categories
        {
            get
            {
                return this.categoriesField;
            }
            set
            {
                this.categoriesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "lorviniaObjectId")]
        public string LorviniaObjectId
        {
            get
            {
                return this.lorviniaObjectIdField;
            }
            set
            {
                this.lorviniaObjectIdField = value;
            }
        }
    }
}
