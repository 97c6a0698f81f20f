/*
 * Shared base of the data classes. RaisePropertyChanged notifies subscribers, and derived setters
 * set IsDirty before they call it. Clone makes a shallow copy of the same runtime type, so arrays
 * and other reference fields stay shared with the source, and IsDirty is copied unchanged.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Garnero.Services.ContextStore
{
    // Base of every data class: change tracking and property notification; IsDirty is never serialised.
    [Serializable]
    [XmlInclude(typeof(LorviniaObject)), XmlInclude(typeof(BIStatEmailAddress)), XmlInclude(typeof(BIStatEmailConversation)), XmlInclude(typeof(BIStatEmailDomain))]
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    public class LorviniaObjectBase : INotifyPropertyChanged, IDirtyFlag, ICloneable
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [XmlIgnore, ProtoIgnore]
        public bool IsDirty { get; set; }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public object Clone()
        {
            var copy = (LorviniaObjectBase)MemberwiseClone();
            // The copy starts with no subscribers, so handlers attached to the source never run
            // for edits made to the copy.
            copy.PropertyChanged = null;
            return copy;
        }

        public T CloneAs<T>() where T : LorviniaObjectBase
        {
            return (T)Clone();
        }
    }
}
