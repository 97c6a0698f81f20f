// Stand-in for Outlook's MAPIFolder, Folder, Folders, Items, Store, Views, View, TableView, ViewFields,
// UserDefinedProperties (Microsoft.Office.Interop.Outlook): the folder tree of the in-memory store.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook {
  public delegate void ItemsEvents_ItemAddEventHandler(object Item);
  public delegate void ItemsEvents_ItemRemoveEventHandler();

  public class MAPIFolder : StandInObject {
    static MAPIFolder() { RegisterComCallback(); }
    Folders folders; Items items; Views views; UserDefinedProperties udp; MAPIFolder parent;

    internal static MAPIFolder New(string name, MAPIFolder parent, Store store) { var f = Create<Folder>(); f.Init(name, parent, store); return f; }
    internal virtual void Init(string name, MAPIFolder parent, Store store) {
      var me = (MAPIFolder)Self;
      Name = name; this.parent = parent; Store = store;
      folders = Create<Folders>(); folders.Init(me);
      items = Create<Items>(); items.Init(me);
      views = Create<Views>(); views.Init(me);
      udp = Create<UserDefinedProperties>();
    }
    public virtual string Name { get; set; }
    public virtual string EntryID { get; } = OutlookItem.NewEntryID();
    public virtual string StoreID { get { return Store.StoreID; } }
    internal virtual MAPIFolder ParentFolder { get { return parent; } set { parent = value; } }
    public virtual dynamic Parent { get { return (object)parent ?? Application.CurrentSession; } }
    public virtual string FolderPath { get { return parent == null ? "\\\\" + Name : parent.FolderPath + "\\" + Name; } }
    public virtual Folders Folders { get { return folders; } }
    public virtual Items Items { get { return items; } }
    public virtual Store Store { get; private set; }
    /// <summary>
    /// Always mail, whatever the folder, while Outlook reports the item type the folder was created
    /// for.
    /// </summary>
    public virtual OlItemType DefaultItemType { get { return OlItemType.olMailItem; } }
    public virtual string DefaultMessageClass { get { return "IPM.Note"; } }
    public virtual Views Views { get { return views; } }
    public virtual View CurrentView { get { return views.Current; } }
    public virtual UserDefinedProperties UserDefinedProperties { get { return udp; } }
    /// <summary>
    /// Always zero, so UnRead flags on stored items never show here; Outlook counts the unread
    /// items of the folder.
    /// </summary>
    public virtual int UnReadItemCount { get { return 0; } }
    public virtual MAPIFolder MoveTo(MAPIFolder DestinationFolder) {
      parent.Folders.Detach((MAPIFolder)Self); DestinationFolder.Folders.Attach((MAPIFolder)Self); parent = DestinationFolder; return (MAPIFolder)Self;
    }
    public virtual void Delete() {
      var bin = Application.CurrentSession.GetDefaultFolder(OlDefaultFolders.olFolderDeletedItems);
      if (FolderPath.StartsWith(bin.FolderPath)) parent.Folders.Detach((MAPIFolder)Self); else MoveTo(bin);
    }
    internal virtual IEnumerable<MAPIFolder> AllFolders() {
      yield return (MAPIFolder)Self;
      foreach (MAPIFolder f in folders) foreach (var g in f.AllFolders()) yield return g;
    }
  }

  public class Folder : MAPIFolder { static Folder() { RegisterComCallback(); } }

  public class Folders : StandInObject, IEnumerable {
    static Folders() { RegisterComCallback(); }
    List<MAPIFolder> list = new List<MAPIFolder>(); MAPIFolder owner;
    internal virtual void Init(MAPIFolder owner) { this.owner = owner; }
    internal virtual void Attach(MAPIFolder f) { list.Add(f); }
    internal virtual void Detach(MAPIFolder f) { list.Remove(f); }
    public virtual int Count { get { return list.Count; } }
    public virtual dynamic Parent { get { return (object)owner ?? Application.CurrentSession; } }
    public virtual MAPIFolder this[object Index] {
      get {
        if (!(Index is string s)) return list[Convert.ToInt32(Index) - 1];
        return list.FirstOrDefault(f => string.Equals(f.Name, s, StringComparison.OrdinalIgnoreCase)) ?? throw new COMException("The folder \"" + s + "\" could not be found.");
      }
    }
    /// <summary>
    /// Type is ignored and every new folder holds mail, unlike Outlook, which creates a calendar,
    /// contacts or other folder for the given type.
    /// </summary>
    public virtual MAPIFolder Add(string Name, object Type = null) {
      if (list.Any(f => string.Equals(f.Name, Name, StringComparison.OrdinalIgnoreCase))) throw new COMException("Cannot create the folder.");
      var f = MAPIFolder.New(Name, owner, owner.Store); list.Add(f); return f;
    }
    public virtual void Remove(int Index) { list.RemoveAt(Index - 1); }
    public virtual IEnumerator GetEnumerator() { return list.ToList().GetEnumerator(); }
  }

  public class Items : StandInObject, IEnumerable {
    static Items() { RegisterComCallback(); }
    List<object> list = new List<object>(); MAPIFolder owner;
    internal virtual void Init(MAPIFolder owner) { this.owner = owner; }
    public virtual int Count { get { lock (list) return list.Count; } }
    public virtual dynamic this[object Index] { get { lock (list) return list[Convert.ToInt32(Index) - 1]; } }
    public virtual MAPIFolder Parent { get { return owner; } }
    /// <summary>A new unsaved mail in this folder; Save, Send or Move store it.</summary>
    public virtual dynamic Add(object Type = null) { var i = Create<MailItem>(); i.Parent = owner; return i; }
    internal virtual void Put(object i) { bool added; lock (list) if (added = !list.Contains(i)) list.Add(i); if (added) itemAdd?.Invoke(i); }
    internal virtual void Take(object i) { bool removed; lock (list) removed = list.Remove(i); if (removed) itemRemove?.Invoke(); }
    ItemsEvents_ItemAddEventHandler itemAdd; ItemsEvents_ItemRemoveEventHandler itemRemove;
    /// <summary>Raised, on the thread that stored or took the item, as Outlook's are.</summary>
    public virtual event ItemsEvents_ItemAddEventHandler ItemAdd { add { itemAdd += value; } remove { itemAdd -= value; } }
    public virtual event ItemsEvents_ItemRemoveEventHandler ItemRemove { add { itemRemove += value; } remove { itemRemove -= value; } }
    internal virtual OutlookItem FindByEntryID(string id) { lock (list) return list.OfType<OutlookItem>().FirstOrDefault(i => i.EntryID == id); }
    public virtual IEnumerator GetEnumerator() { lock (list) return list.ToList().GetEnumerator(); }
  }

  public class Store : StandInObject {
    static Store() { RegisterComCallback(); }
    public virtual string DisplayName { get { return Application.CurrentSession.CurrentUser.Address; } }
    public virtual string StoreID { get; } = OutlookItem.NewEntryID();
    public virtual OlExchangeStoreType ExchangeStoreType { get; set; } = OlExchangeStoreType.olPrimaryExchangeMailbox;
    public virtual string FilePath { get; set; } = "";
  }

  public class Views : StandInObject, IEnumerable {
    static Views() { RegisterComCallback(); }
    List<View> list = new List<View>(); MAPIFolder folder;
    internal virtual View Current { get; set; }
    internal virtual void Init(MAPIFolder f) { folder = f; Current = Add("Compact", OlViewType.olTableView); }
    public virtual int Count { get { return list.Count; } }
    public virtual MAPIFolder Parent { get { return folder; } }
    public virtual View this[object Index] { get { return Index is string s ? list.FirstOrDefault(v => v.Name == s) : list[Convert.ToInt32(Index) - 1]; } }
    /// <summary>
    /// ViewType and SaveOption are ignored: every view is a TableView, where Outlook creates the
    /// requested kind of view.
    /// </summary>
    public virtual View Add(string Name, OlViewType ViewType, object SaveOption = null) {
      var v = Create<TableView>(); v.Init(Name, (Views)Self); list.Add(v); return v;
    }
    public virtual void Remove(object Index) { var v = this[Index]; list.Remove(v); if (Current != null && Current.Equals(v)) Current = list.FirstOrDefault(); }
    public virtual IEnumerator GetEnumerator() { return list.ToList().GetEnumerator(); }
  }

  public class View : StandInObject {
    static View() { RegisterComCallback(); }
    Views views;
    internal virtual void Init(string name, Views views) { Name = name; this.views = views; }
    public virtual string Name { get; set; }
    public virtual bool Saved { get; private set; }
    public virtual dynamic Parent { get { return views.Parent; } }
    internal virtual MAPIFolder Folder { get { return views.Parent; } }
    public virtual void Apply() { views.Current = (View)Self; }
    /// <summary>
    /// Only sets the flag; nothing is written back, unlike Outlook, which stores the view's
    /// definition.
    /// </summary>
    public virtual void Save() { Saved = true; }
    public virtual void Delete() { views.Remove(Name); }
  }

  public class TableView : View {
    static TableView() { RegisterComCallback(); }
    ViewFields fields;
    public virtual ViewFields ViewFields { get { if (fields == null) { fields = Create<ViewFields>(); fields.Init(Folder); } return fields; } }
  }

  public class ViewFields : StandInObject, IEnumerable {
    static ViewFields() { RegisterComCallback(); }
    const string UserPropertySchema = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/";
    List<ViewField> list = new List<ViewField>(); MAPIFolder folder;
    internal virtual void Init(MAPIFolder f) {
      folder = f;
      foreach (var n in new[] { "urn:schemas:httpmail:fromname", "urn:schemas:httpmail:subject", "urn:schemas:httpmail:datereceived" }) list.Add(Field(n));
    }
    static ViewField Field(string schema) { var v = Create<ViewField>(); v.ViewXMLSchemaName = schema; return v; }
    public virtual int Count { get { return list.Count; } }
    public virtual ViewField this[object Index] { get { return Index is string s ? list.FirstOrDefault(v => v.ViewXMLSchemaName.EndsWith(s)) : list[Convert.ToInt32(Index) - 1]; } }
    public virtual ViewField Add(string PropertyName) { return Insert(PropertyName, list.Count + 1); }
    /// <summary>Only a user-defined property of the folder, or a schema name, can become a column, and only once.</summary>
    public virtual ViewField Insert(string PropertyName, object Index) {
      string schema = PropertyName.Contains(":") ? PropertyName
        : folder.UserDefinedProperties.Find(PropertyName) != null ? UserPropertySchema + PropertyName
        : throw new COMException("The property \"" + PropertyName + "\" does not exist.", unchecked((int)0x80020009));
      if (list.Any(v => v.ViewXMLSchemaName == schema)) throw new COMException("The property \"" + PropertyName + "\" is already in the view.", unchecked((int)0x80020009));
      var v = Field(schema); list.Insert(Math.Min(Math.Max(Convert.ToInt32(Index) - 1, 0), list.Count), v); return v;
    }
    public virtual void Remove(object Index) { list.Remove(this[Index]); }
    public virtual IEnumerator GetEnumerator() { return list.ToList().GetEnumerator(); }
  }

  public class ViewField : StandInObject {
    static ViewField() { RegisterComCallback(); }
    public virtual string ViewXMLSchemaName { get; set; }
  }

  public class UserDefinedProperties : StandInObject, IEnumerable {
    static UserDefinedProperties() { RegisterComCallback(); }
    List<UserDefinedProperty> list = new List<UserDefinedProperty>();
    public virtual int Count { get { return list.Count; } }
    public virtual UserDefinedProperty this[object Index] { get { return Index is string s ? Find(s) : list[Convert.ToInt32(Index) - 1]; } }
    /// <summary>
    /// DisplayFormat and Formula are ignored, whereas Outlook applies them to the new folder field.
    /// </summary>
    public virtual UserDefinedProperty Add(string Name, OlUserPropertyType Type, object DisplayFormat = null, object Formula = null) {
      if (Find(Name) != null) throw new COMException("The property already exists.");
      var p = Create<UserDefinedProperty>(); p.Init(Name, Type, (UserDefinedProperties)Self); list.Add(p); return p;
    }
    public virtual UserDefinedProperty Find(string Name) { return list.FirstOrDefault(p => p.Name == Name); }
    internal virtual void Drop(UserDefinedProperty p) { list.Remove(p); }
    public virtual void Remove(int Index) { list.RemoveAt(Index - 1); }
    public virtual IEnumerator GetEnumerator() { return list.ToList().GetEnumerator(); }
  }

  public class UserDefinedProperty : StandInObject {
    static UserDefinedProperty() { RegisterComCallback(); }
    UserDefinedProperties owner;
    internal virtual void Init(string name, OlUserPropertyType type, UserDefinedProperties owner) { Name = name; Type = type; this.owner = owner; }
    public virtual string Name { get; private set; }
    public virtual OlUserPropertyType Type { get; private set; }
    public virtual void Delete() { owner.Drop((UserDefinedProperty)Self); }
  }
}
