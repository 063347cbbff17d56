/*
 * Models one control of a dialog. Its id, type, layout, text and visibility are plain fields, not
 * Boxed values; outside loading and copying, only SetAttributeDirectly writes them, and it calls
 * Touch after each write. Condition, Publish, Subscribe and list-data entries live in four typed
 * lists. _ListOf picks the list by entity type, and the sub-entity methods, loading and copying
 * all go through it. _FreeId keeps ids unique within the parent dialog, for new controls and for
 * copies.
 */
using System.Collections.Generic;
using System.Drawing;
using Jalsavik.Shape.Ide.UI;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// A dialog control (WiX &lt;Control&gt;). Id, Type, Location, Size, Text and Visible are plain
	/// attributes, changed with SetAttributeDirectly or ChangeUIControlAttributesCommand. Its
	/// sub-entities are the Condition, Publish, Subscribe and list data entries.
	/// </summary>
	internal class UIControlEntity : EntityBase, ISubEntities, ISerializationContextAble {
		/// <summary>
		/// The events a Publish or Subscribe entry can carry. _Unspecified is passed as the default
		/// when saved entries are loaded.
		/// </summary>
		public enum EventType {
			_Unspecified, DoAction, SetProperty, NewDialog, SpawnDialog, SpawnWaitDialog, EndDialog, iyShowNextDialog, iyShowPreviousDialog,
			AddLocal, AddSource, CheckExistingTargetPath, CheckTargetPath, DirectoryListNew, DirectoryListOpen, DirectoryListUp,
			EnableRollback, IgnoreChange, Reinstall, ReinstallMode, Remove, Reset, SelectionBrowse, SetInstallLevel, SetTargetPath,
			SpawnDialogAndWait, ValidateProductID,
			ActionData, ActionText, SetProgress, TimeRemaining, ScriptInProgress, SelectionAction, SelectionDescription,
			SelectionIcon, SelectionNoItems, SelectionPath, SelectionPathOn, SelectionSize
		}
		public enum SettingEnum { None, Text, GlobalText, Image, GlobalImage, Property, RTF, RadioButtonDialog, ShellExecute }

		private string _id;
		private UIControlTypesEnum _type;
		private Point _location;
		private Size _size;
		private string _text;
		private bool _visible;
		private Boxed<PropertyEntity> _property;
		private Boxed<bool> _indirectProperty;
		private Boxed<string> _checkedPropertyValue;
		private Boxed<SettingEnum> _setting;
		private Boxed<string> _settingCustomDesc;
		private List<UIControlCondition> _condition = new List<UIControlCondition>();
		private List<UIControlPublish> _publish = new List<UIControlPublish>();
		private List<UIControlSubscribe> _subscribe = new List<UIControlSubscribe>();
		private List<UIControlListData> _controlListData = new List<UIControlListData>();

		public string Id { get { return _id; } }
		public UIControlTypesEnum Type { get { return _type; } }
		public Point Location { get { return _location; } }
		public Size Size { get { return _size; } }
		public string Text { get { return _text; } }
		public bool Visible { get { return _visible; } }
		public Boxed<PropertyEntity> Property { get { return _property; } }
		public Boxed<bool> IndirectProperty { get { return _indirectProperty; } }
		public Boxed<string> CheckedPropertyValue { get { return _checkedPropertyValue; } }
		public Boxed<SettingEnum> Setting { get { return _setting; } }
		public Boxed<string> SettingCustomDesc { get { return _settingCustomDesc; } }
		public List<UIControlCondition> Condition { get { return _condition; } }
		public List<UIControlPublish> Publish { get { return _publish; } }
		public List<UIControlSubscribe> Subscribe { get { return _subscribe; } }
		public List<UIControlListData> ControlListData { get { return _controlListData; } }

		/// <summary>
		/// A new control gets an Id made of its type and a number free in its dialog, e.g.
		/// "PushButton2".
		/// </summary>
		public UIControlEntity(SerializationContext sc, UIDialogEntityBase parent, UIControlTypesEnum type)
			: base(sc, parent) {
			_type = sc.Get("_type", type);
			// A saved Id is kept as it is; only a control without one gets a free id built from
			// its type name.
			_id = sc.Get<string>("_id", null) ?? _FreeId(parent, _type.ToString());
			_location = new Point(sc.Get("_x", 0), sc.Get("_y", 0));
			// A new control defaults to position 0,0 and a size of 56 by 17.
			_size = new Size(sc.Get("_width", 56), sc.Get("_height", 17));
			_text = sc.Get("_text", "");
			_visible = sc.Get("_visible", true);
			_indirectProperty = new Boxed<bool>("IndirectProperty", sc.Get("_indirectProperty", false), this);
			_checkedPropertyValue = new Boxed<string>("CheckedPropertyValue", sc.Get("_checkedPropertyValue", ""), this);
			_setting = new Boxed<SettingEnum>("Setting", sc.Get("_setting", SettingEnum.None), this);
			_settingCustomDesc = new Boxed<string>("SettingCustomDesc", sc.Get("_settingCustomDesc", ""), this);
			_property = new Boxed<PropertyEntity>("Property", null, this);
			// The property box starts null and is filled only if the saved reference resolves.
			sc.GetReference<PropertyEntity>("_property", r => _property.SetValue(r), () => { });
			// Saved entries are rebuilt with neutral defaults and routed by _LoadSub into the list
			// for their type.
			foreach (SerializationContext s in sc.GetEnumerable<SerializationContext>("_condition"))
				_LoadSub(new UIControlCondition(s, this, default(WixAET_Condition_Action_Enum)));
			foreach (SerializationContext s in sc.GetEnumerable<SerializationContext>("_publish"))
				_LoadSub(new UIControlPublish(s, this, EventType._Unspecified));
			foreach (SerializationContext s in sc.GetEnumerable<SerializationContext>("_subscribe"))
				_LoadSub(new UIControlSubscribe(s, this, EventType._Unspecified, UIControlSubscribe.AttributeType._Unspecified));
			foreach (SerializationContext s in sc.GetEnumerable<SerializationContext>("_controlListData"))
				_LoadSub(new UIControlListData(s, null, null, null, this));
		}

		/// <summary>
		/// Used by both loading and copying: it adds the entity to the list _ListOf picks for it,
		/// then marks it Linked.
		/// </summary>
		private void _LoadSub(EntityBase sub) {
			AddSubEntityAsBase(sub);
			sub.Linked = true;
		}

		/// <summary>
		/// Returns the proposal when the dialog is null or has no control with that id. Otherwise
		/// it appends the smallest free number from 2 up. Example: with "PushButton" and
		/// "PushButton2" taken, the proposal "PushButton" gives "PushButton3".
		/// </summary>
		private static string _FreeId(UIDialogEntityBase dialog, string proposal) {
			if (dialog == null || dialog.GetControlById(proposal) == null)
				return proposal;
			int i = 2;
			while (dialog.GetControlById(proposal + i) != null)
				i++;
			return proposal + i;
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			// Location and size are saved as four integers, which the constructor reads back into
			// a Point and a Size.
			sc.Add("_type", _type);
			sc.Add("_id", _id);
			sc.Add("_x", _location.X);
			sc.Add("_y", _location.Y);
			sc.Add("_width", _size.Width);
			sc.Add("_height", _size.Height);
			sc.Add("_text", _text);
			sc.Add("_visible", _visible);
			sc.Add("_indirectProperty", _indirectProperty.Value);
			sc.Add("_checkedPropertyValue", _checkedPropertyValue.Value);
			sc.Add("_setting", _setting.Value);
			sc.Add("_settingCustomDesc", _settingCustomDesc.Value);
			sc.AddReference("_property", _property.Value);
			sc.Add("_condition", _condition);
			sc.Add("_publish", _publish);
			sc.Add("_subscribe", _subscribe);
			sc.Add("_controlListData", _controlListData);
		}

		/// <summary>
		/// Sets one plain attribute ("Id", "Location", "Size", "Text" or "Visible") without a
		/// command; GetAttribute reads one.
		/// </summary>
		public void SetAttributeDirectly(string name, object value) {
			// Each case casts the value, so a value of the wrong type throws before anything
			// changes or Touch runs, and unknown names throw ProgrammingException. An Id set here
			// gets no _FreeId check, so the caller must keep it unique in the dialog.
			switch (name) {
				case "Id": _id = (string)value; break;
				case "Location": _location = (Point)value; break;
				case "Size": _size = (Size)value; break;
				case "Text": _text = (string)value; break;
				case "Visible": _visible = (bool)value; break;
				default: throw new ProgrammingException("Unknown control attribute " + name);
			}
			Touch();
		}

		public object GetAttribute(string name) {
			switch (name) {
				case "Id": return _id;
				case "Location": return _location;
				case "Size": return _size;
				case "Text": return _text;
				case "Visible": return _visible;
				default: throw new ProgrammingException("Unknown control attribute " + name);
			}
		}

		/// <summary>
		/// For a radio button: the RadioButtonGroup control of the same dialog whose area holds
		/// the button's location; it carries the property of all its buttons. Null if none.
		/// </summary>
		public UIControlEntity GetRadioButtonGroupBehind() {
			// The parent must be a dialog, and the first matching group in Controls order wins.
			// Rectangle.Contains includes the left and top edges but not the right and bottom
			// ones. Example: a group at 10,10 sized 100 by 50 contains a button at 109,59 but not
			// one at 110,10.
			foreach (UIControlEntity c in ((UIDialogEntityBase)ParentEntity).Controls)
				if (c._type == UIControlTypesEnum.RadioButtonGroup && new Rectangle(c._location, c._size).Contains(_location))
					return c;
			return null;
		}

		public IEnumerable<EntityBase> SubEntitiesAsBase {
			get {
				foreach (EntityBase e in _condition) yield return e;
				foreach (EntityBase e in _publish) yield return e;
				foreach (EntityBase e in _subscribe) yield return e;
				foreach (EntityBase e in _controlListData) yield return e;
			}
		}

		/// <summary>
		/// The list a sub-entity belongs in, chosen by its type.
		/// </summary>
		private System.Collections.IList _ListOf(EntityBase e) {
			// Routing is by runtime type; any other entity throws, so every sub-entity method and
			// the loading code reject unknown types.
			if (e is UIControlCondition) return _condition;
			if (e is UIControlPublish) return _publish;
			if (e is UIControlSubscribe) return _subscribe;
			if (e is UIControlListData) return _controlListData;
			throw new ProgrammingException("Unknown control sub entity " + e.GetType().Name);
		}

		public void AddSubEntityAsBase(EntityBase subEntityToAdd) {
			_ListOf(subEntityToAdd).Add(subEntityToAdd);
		}

		/// <summary>
		/// The position counts within the entity's own list. Unlike the single-argument overload,
		/// -1 does not append, and the list's Insert throws for a position out of range.
		/// </summary>
		public void AddSubEntityAsBase(EntityBase subEntityToAdd, int position) {
			_ListOf(subEntityToAdd).Insert(position, subEntityToAdd);
		}

		public void RemoveSubEntityAsBase(EntityBase subEntityToRemove) {
			_ListOf(subEntityToRemove).Remove(subEntityToRemove);
		}

		public bool Contains(EntityBase searchE) {
			return _ListOf(searchE).Contains(searchE);
		}

		public int GetPositionOfSubEntity(EntityBase subEntity) {
			return _ListOf(subEntity).IndexOf(subEntity);
		}

		/// <summary>
		/// A copy for another (or the same) dialog, with all entries copied; its Id is made free
		/// in the destination dialog.
		/// </summary>
		public override object CreateCopy(EntityBase newParentEntity) {
			// The copy is built from an empty context with the source's type, so its constructor
			// already gives it a free id from the type name; CopyFieldsTo then replaces that id.
			UIControlEntity copy = new UIControlEntity(SerializationContext.Empty, (UIDialogEntityBase)newParentEntity, _type);
			CopyFieldsTo(copy);
			return copy;
		}

		public override void CopyFieldsTo(EntityBase destination) {
			base.CopyFieldsTo(destination);
			UIControlEntity d = (UIControlEntity)destination;
			// The id is made free in the destination's parent dialog. Example: copying "Next" into
			// a dialog that already has "Next" gives "Next2", while copying it into a dialog
			// without one keeps "Next".
			d._id = _FreeId((UIDialogEntityBase)d.ParentEntity, _id);
			d._location = _location;
			d._size = _size;
			d._text = _text;
			d._visible = _visible;
			// The property reference is shared rather than copied, so both controls point to the
			// same PropertyEntity.
			d._property.SetValue(_property.Value);
			d._indirectProperty.SetValue(_indirectProperty.Value);
			d._checkedPropertyValue.SetValue(_checkedPropertyValue.Value);
			d._setting.SetValue(_setting.Value);
			d._settingCustomDesc.SetValue(_settingCustomDesc.Value);
			// Each entry is copied with d as its parent and added through _LoadSub, so it lands in
			// the matching list and is marked Linked.
			foreach (EntityBase e in SubEntitiesAsBase)
				d._LoadSub((EntityBase)e.CreateCopy(d));
		}

		public override string ElementName { get { return _id; } }
		public override string DisplayName { get { return _id; } }

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			// The plain fields are not listed as sub-elements; only the boxed settings and the
			// entries are, in condition, publish, subscribe and list-data order.
			list.AddRange(new IElement[] { _indirectProperty, _checkedPropertyValue, _setting, _settingCustomDesc });
			foreach (EntityBase e in SubEntitiesAsBase)
				list.Add(e);
		}

		public override void ElementReferences(List<IElement> referencesList) {
			base.ElementReferences(referencesList);
			referencesList.Add(_property.Value);
		}

		public override Jalsavik.Project.CommandBase CreateCommand_ChangeReference(EntityBase referencedEntity, EntityBase newReference) {
			if (referencedEntity == _property.Value)
				return new ChangeBoxedValueCommand<PropertyEntity>(_property, newReference as PropertyEntity, "change control property ref");
			return base.CreateCommand_ChangeReference(referencedEntity, newReference);
		}

		/// <summary>
		/// Removal goes through the parent dialog, so the parent must be a UIDialogEntityBase.
		/// </summary>
		public override Jalsavik.Project.CommandBase CreateCommand_RemoveThisEntity(EntityBase referencedEntity) {
			return new RemoveUIControlCommand((UIDialogEntityBase)ParentEntity, this, null);
		}
	}
}
