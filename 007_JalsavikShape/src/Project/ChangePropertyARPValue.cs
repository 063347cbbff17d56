using Jalsavik.Project;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// Sets an ARP property: an empty value removes the property, a value for a missing property
	/// adds a PropertyARP with it, otherwise the value changes. Undo restores the previous state.
	/// </summary>
	internal class ChangePropertyARPValue : CommandBase {
		private PropertiesEntity _properties;
		private string _arpName;
		private string _newValue;

		public ChangePropertyARPValue(PropertiesEntity properties, string arpName, string newValue, string locName, Context context)
			: base((string)new LocString(locName, newValue), CommandStatus.Ready, CommandUndoable.Undoable, context) {
			_properties = properties;
			_arpName = arpName;
			_newValue = newValue ?? "";
		}

		protected override void _DoExecute() {
			CommandList commands = new CommandList();
			PropertyEntity prop = _properties.GetSubEntityById(_arpName);
			if (prop == null) {
				if (_newValue != "") {
					PropertyARP arp = new PropertyARP(SerializationContext.Empty, _properties, _arpName);
					arp.DefaultValue.SetValue(_newValue);
					commands.Add(new AddSubEntityCommand<PropertiesEntity, PropertyEntity>(arp, _properties, "add arp property", _context));
				}
			} else if (_newValue == "") {
				commands.Add(new RemoveSubEntityCommand<PropertiesEntity, PropertyEntity>(_properties, prop, "remove arp property", _context));
			} else {
				commands.Add(new ChangeBoxedValueCommand<string>(prop.DefaultValue, _newValue, "change arp property", _context));
			}
			commands.Execute();
			base._AddExecutedSubCommandList("arp", commands);
		}

		protected override void _DoUndo() {
			base._UndoSubCommandsList("arp");
		}
	}
}
