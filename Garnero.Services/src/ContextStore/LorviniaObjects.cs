using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;
using System.Diagnostics;

namespace Garnero.Services.ContextStore
{
    [Serializable()]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public class LorviniaObjectBaseList<T> : List<T>, IDirtyFlag
        where T : LorviniaObjectBase
    {
        public bool IsDirty
        {
            get
            {
                foreach (var item in this)
                {
                    if (item.IsDirty) return true;
                }
                return false;
            }
            set
            {
                foreach (var item in this)
                {
                    item.IsDirty = false;
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", ElementName = "emailArtifacts", IsNullable = false)]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public class EmailArtifactList : LorviniaObjectBaseList<EmailArtifact>
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", ElementName = "managedDocArtifacts", IsNullable = false)]
    public class ManagedDocArtifactList : LorviniaObjectBaseList<ManagedDocArtifact>
    {
    }
}
