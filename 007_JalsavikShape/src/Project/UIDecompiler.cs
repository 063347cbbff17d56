using System;
using System.Collections.Generic;
using System.Drawing;
using Jalsavik.Shape.Ide.UI;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.Project
{
	/// <summary>
	/// Reads the dialogs of a WiX source file (&lt;UI&gt;&lt;Dialog&gt; in the product or in fragments)
	/// through the WixBase model and makes dialog entities of them, not yet added to the project:
	/// controls with their bounds, text, property, list items, radio buttons, conditions, publish and
	/// subscribe events.
	/// </summary>
	internal class UIDecompiler
	{
		private string _fileName;
		private ProjectData _pd;
		/// <summary>
		/// Keyed by the WiX Id. A later dialog with the same Id replaces the earlier one here.
		/// </summary>
		private Dictionary<string, UIDialogEntity> _dialogsById = new Dictionary<string, UIDialogEntity>();
		/// <summary>
		/// Publish entries whose argument names a dialog, paired with that dialog's WiX Id. They
		/// are bound once every dialog has been read.
		/// </summary>
		private List<KeyValuePair<UIControlPublish, string>> _dialogArguments = new List<KeyValuePair<UIControlPublish, string>>();

		public UIDecompiler(string fileName, ProjectData pd)
		{
			_fileName = fileName;
			_pd = pd;
		}

		public List<UIDialogEntity> DecompileDialogs()
		{
			WixWix wix = Wix.LoadFromXmlFile(_fileName);
			List<WixUI> uis = new List<WixUI>();
			// Product UI is taken only when a product element exists and is inited. Fragments are
			// always scanned.
			if (wix.Product != null && wix.Product.Inited)
				uis.AddRange(wix.Product.UI);
			foreach (WixFragment fragment in wix.Fragment)
				uis.AddRange(fragment.UI);

			List<UIDialogEntity> dialogs = new List<UIDialogEntity>();
			foreach (WixUI ui in uis)
				foreach (WixDialog wd in ui.Dialog)
					dialogs.Add(_Dialog(ui, wd));
			// dialogs named by events: one of the imported ones, else one of the project
			foreach (KeyValuePair<UIControlPublish, string> kvp in _dialogArguments)
			{
				UIDialogEntity target;
				// An imported dialog is preferred. Otherwise an existing project dialog with that
				// Id is used, and the as cast gives null for anything else. With no match, the
				// publish keeps its empty text argument.
				if (!_dialogsById.TryGetValue(kvp.Value, out target))
					target = _pd.UI.GetDialogById(kvp.Value) as UIDialogEntity;
				if (target != null)
					kvp.Key.Argument.SetValue(target);
			}
			foreach (UIDialogEntity dialog in dialogs)
				dialog.SetAttributeDirectly("Id", _pd.UI.IDManager.GetNewId(dialog.Id));
			return dialogs;
		}

		/// <summary>After DecompileDialogs: the WiX Ids of the dialogs read, in file order.</summary>
		public IEnumerable<string> SourceIds { get { return _dialogsById.Keys; } }

		/// <summary>After DecompileDialogs: the dialog made of the WiX dialog with this Id (its own Id may differ).</summary>
		public UIDialogEntity GetDialogBySourceId(string id)
		{
			UIDialogEntity dialog;
			return _dialogsById.TryGetValue(id, out dialog) ? dialog : null;
		}

		private UIDialogEntity _Dialog(WixUI ui, WixDialog wd)
		{
			UIDialogEntity dialog = new UIDialogEntity(SerializationContext.Empty, _pd.UI);
			dialog.SetAttributeDirectly("Id", (string)wd.AId);
			dialog.SetAttributeDirectly("Size", new Size(wd.AWidth, wd.AHeight));
			_dialogsById[wd.AId] = dialog;
			// the dialog's own control holds its title as text
			_Control(dialog, UIControlTypesEnum.Dialog, null, 0, 0, dialog.Size.Width, dialog.Size.Height, wd.ATitle).Setting.SetValue(UIControlEntity.SettingEnum.Text);
			foreach (WixControl wc in wd.Control)
			{
				// Several WiX types map onto designer types. A type with no match is skipped with
				// a warning, along with its conditions and events.
				UIControlTypesEnum type = _Type(wc.AType);
				if (type == UIControlTypesEnum.Invalid)
				{
					Log.Warning("Control " + wc.AId + " of dialog " + wd.AId + " has a type the designer does not know: " + wc.AType);
					continue;
				}
				UIControlEntity control = _Control(dialog, type, wc.AId, wc.AX, wc.AY, wc.AWidth, wc.AHeight, wc.AText);
				// Text from a nested Text element is used only when the Text attribute gave
				// nothing.
				if (string.IsNullOrEmpty(control.Text) && wc.Text != null && wc.Text.Inited)
					control.SetAttributeDirectly("Text", wc.Text.InnerText);
				if (wc.AHidden)
					control.SetAttributeDirectly("Visible", false);
				string property = wc.AProperty;
				if (!string.IsNullOrEmpty(property))
				{
					// The property is looked up by Id among the project's properties. Indirect is
					// considered only when a property is named.
					control.Property.SetValue(_pd.Properties.GetSubEntityById(property));
					if (wc.AIndirect)
						control.IndirectProperty.SetValue(true);
				}
				// Only an attribute actually present in the XML sets the checked value.
				if (type == UIControlTypesEnum.CheckBox && ((WixAString)wc.ACheckBoxValue).IsRealXmlAttribute)
					control.CheckedPropertyValue.SetValue(wc.ACheckBoxValue);
				// Text-showing controls that have some text are switched to the Text setting, as
				// the dialog's own control is above.
				if (control.Text.Length > 0 && (type == UIControlTypesEnum.Text || type == UIControlTypesEnum.PushButton || type == UIControlTypesEnum.CheckBox || type == UIControlTypesEnum.GroupBox))
					control.Setting.SetValue(UIControlEntity.SettingEnum.Text);

				// A nested group wins. Otherwise the UI-level group with the same Property is
				// used, and if there is none, no buttons are made.
				if (type == UIControlTypesEnum.RadioButtonGroup)
					_RadioButtons(dialog, control, wc.RadioButtonGroup != null && wc.RadioButtonGroup.Inited ? wc.RadioButtonGroup : _ByProperty(ui.RadioButtonGroup, property));
				// Lists follow the same rule as radio groups: nested items first, else the
				// UI-level list bound to the same property.
				if (type == UIControlTypesEnum.ComboBox)
					_ListItems(control, wc.ComboBox != null && wc.ComboBox.Inited ? wc.ComboBox.ListItem : _ListByProperty(ui.ComboBox, property, c => c.AProperty, c => c.ListItem));
				if (type == UIControlTypesEnum.ListBox)
					_ListItems(control, wc.ListBox != null && wc.ListBox.Inited ? wc.ListBox.ListItem : _ListByProperty(ui.ListBox, property, c => c.AProperty, c => c.ListItem));
				if (type == UIControlTypesEnum.ListView)
					_ListItems(control, wc.ListView != null && wc.ListView.Inited ? wc.ListView.ListItem : _ListByProperty(ui.ListView, property, c => c.AProperty, c => c.ListItem));

				foreach (WixCondition wcond in wc.Condition)
				{
					UIControlCondition condition = new UIControlCondition(SerializationContext.Empty, control, WixAET_Condition_Action.GetWixEnum(wcond.AAction));
					condition.Condition.SetValue(wcond.InnerText);
					_Add(control, condition);
				}
				// Events of the control itself are added in file order.
				foreach (WixPublish wp in wc.Publish)
					_Publish(control, wp);
				foreach (WixSubscribe ws in wc.Subscribe)
				{
					UIControlEntity.EventType ev;
					UIControlSubscribe.AttributeType attribute;
					// A subscription whose event or attribute name is not an enum member is
					// dropped without a warning.
					if (Enum.TryParse((string)ws.AEvent, out ev) && Enum.TryParse((string)ws.AAttribute, out attribute))
						_Add(control, new UIControlSubscribe(SerializationContext.Empty, control, ev, attribute));
				}
			}
			// the publish events of a dialog may also stand directly under <UI>
			foreach (WixPublish wp in ui.Publish)
			{
				// UI-level Publish elements name their dialog and control. Only those for this
				// dialog, and for a control found by Id, are added.
				if ((string)wp.ADialog != (string)wd.AId)
					continue;
				UIControlEntity control = dialog.GetControlById(wp.AControl);
				if (control != null)
					_Publish(control, wp);
			}
			return dialog;
		}

		private static UIControlEntity _Control(UIDialogEntity dialog, UIControlTypesEnum type, string id, WixALocalizableInt x, WixALocalizableInt y, WixALocalizableInt width, WixALocalizableInt height, string text)
		{
			UIControlEntity control = new UIControlEntity(SerializationContext.Empty, dialog, type);
			// The Id is set only when the dialog has no control with it yet. Radio buttons pass
			// null and keep whatever Id the constructor gave.
			if (!string.IsNullOrEmpty(id) && dialog.GetControlById(id) == null)
				control.SetAttributeDirectly("Id", id);
			control.SetAttributeDirectly("Location", new Point(_Int(x), _Int(y)));
			control.SetAttributeDirectly("Size", new Size(_Int(width), _Int(height)));
			control.SetAttributeDirectly("Text", text ?? "");
			// The control is added to the dialog before Linked is set.
			dialog.AddControl(control);
			control.Linked = true;
			return control;
		}

		/// <summary>A localized (!(loc.X)) coordinate cannot be read here: 0.</summary>
		private static int _Int(WixALocalizableInt value)
		{
			int result;
			// "120" gives 120, while a non-numeric value such as a localization reference gives 0.
			return int.TryParse((string)value, out result) ? result : 0;
		}

		private static UIControlTypesEnum _Type(string wixType)
		{
			switch (wixType)
			{
				// A few WiX types with no designer type of their own are shown as the nearest
				// designer type.
				case "PathEdit": case "MaskedEdit": return UIControlTypesEnum.Edit;
				case "Icon": return UIControlTypesEnum.Bitmap;
				case "Hyperlink": return UIControlTypesEnum.Text;
				case "Billboard": return UIControlTypesEnum.BillboardControl;
			}
			UIControlTypesEnum type;
			// Other names must match an enum member exactly, because TryParse is called without
			// ignoring case.
			return Enum.TryParse(wixType, out type) ? type : UIControlTypesEnum.Invalid;
		}

		private static void _Add(UIControlEntity control, EntityBase sub)
		{
			control.AddSubEntityAsBase(sub);
			sub.Linked = true;
		}

		private void _Publish(UIControlEntity control, WixPublish wp)
		{
			string property = wp.AProperty;
			UIControlEntity.EventType ev = UIControlEntity.EventType._Unspecified;
			// A Property attribute makes the event SetProperty, whatever Event says.
			if (!string.IsNullOrEmpty(property))
				ev = UIControlEntity.EventType.SetProperty;
			else if (!Enum.TryParse((string)wp.AEvent, out ev))
				return;
			UIControlPublish publish = new UIControlPublish(SerializationContext.Empty, control, ev);
			string value = wp.AValue;
			if (ev == UIControlEntity.EventType.SetProperty)
			{
				PropertyEntity target = _pd.Properties.GetSubEntityById(property);
				if (target == null)
				{
					Log.Warning("Publish of control " + control.Id + " sets the unknown property " + property + ": left out.");
					return;
				}
				publish.Argument.SetValue(target);
				// A value of "{}" is stored as an empty string.
				publish.PropertyValue.SetValue(value == "{}" ? "" : value);
			}
			else if (ev == UIControlEntity.EventType.NewDialog || ev == UIControlEntity.EventType.SpawnDialog || ev == UIControlEntity.EventType.SpawnWaitDialog)
				_dialogArguments.Add(new KeyValuePair<UIControlPublish, string>(publish, value));
			else if (ev == UIControlEntity.EventType.DoAction)
			{
				object ca = null;
				// When several custom actions share the name, the last one wins. With no match,
				// the argument stays plain text.
				foreach (CustomActionBaseEntity c in _pd.CustomActions.SubEntities)
					if (c.CustomActionName.Value == value)
						ca = c;
				publish.Argument.SetValue(ca ?? value);
			}
			else
				publish.Argument.SetValue(value);
			// An empty condition becomes "1".
			publish.Condition.SetValue(string.IsNullOrEmpty(wp.InnerText) ? "1" : wp.InnerText);
			_Add(control, publish);
		}

		private static WixRadioButtonGroup _ByProperty(WixElementsList<WixRadioButtonGroup> groups, string property)
		{
			foreach (WixRadioButtonGroup g in groups)
				if (g.AProperty == property)
					return g;
			return null;
		}

		private static WixElementsList<WixListItem> _ListByProperty<T>(WixElementsList<T> lists, string property, Func<T, string> propertyOf, Func<T, WixElementsList<WixListItem>> itemsOf)
			where T : WixElementBase
		{
			foreach (T list in lists)
				if (propertyOf(list) == property)
					return itemsOf(list);
			return null;
		}

		/// <summary>The buttons of a group become RadioButton controls over the group (their value is the checked value).</summary>
		private static void _RadioButtons(UIDialogEntity dialog, UIControlEntity group, WixRadioButtonGroup wixGroup)
		{
			if (wixGroup == null)
				return;
			foreach (WixRadioButton rb in wixGroup.RadioButton)
			{
				// WiX places buttons relative to their group, so the group's location is added.
				// For a group at (20,50) and a button at (0,15), the button lands at (20,65).
				UIControlEntity button = _Control(dialog, UIControlTypesEnum.RadioButton, null,
					_Int(rb.AX) + group.Location.X, _Int(rb.AY) + group.Location.Y, rb.AWidth, rb.AHeight, rb.AText);
				// Each button's Value becomes its checked value.
				button.CheckedPropertyValue.SetValue(rb.AValue);
				if (button.Text.Length > 0)
					button.Setting.SetValue(UIControlEntity.SettingEnum.Text);
			}
		}

		private static void _ListItems(UIControlEntity control, WixElementsList<WixListItem> items)
		{
			if (items == null)
				return;
			foreach (WixListItem item in items)
				_Add(control, new UIControlListData(SerializationContext.Empty, item.AValue, item.AText, null, control));
		}
	}
}
