#pragma warning disable 1591

namespace Garnero.Services.ContextStore {
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using ProtoBuf;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("SalesForceResponseList", Namespace="", IsNullable=false)]
    [ProtoContract(ImplicitFields=ImplicitFields.AllPublic)]
    public class SalesforceResponseList : LorviniaObjectBase {

        private List<string> listField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="list")]
        public List<string> List{
            get {
                return this.listField;
            }
            set {
                this.listField = value;
            }
        }
        
        public override string ToString() {
            return base.ToString();
        }
    }

}

#pragma warning restore 1591
