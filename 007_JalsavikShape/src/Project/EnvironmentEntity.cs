/*
 * Environment variable component: holds the action, part, variable name, separator, localized
 * value and the system and keep-on-uninstall flags. The constructor reads each field from the
 * serialization context under the same key that Save writes, falling back to defaults for a new
 * entity. A new entity (empty context) also gets a fresh WiX Environment Id and a component id
 * derived from the variable name. ElementSubElements exposes the boxed fields so that generic
 * project walks visit them.
 */
using System.Collections.Generic;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// An environment variable change: WiX &lt;Environment Id Name Value Separator Action Part
	/// System Permanent&gt;.
	/// </summary>
	internal class EnvironmentEntity : ComponentEntity, ISerializationContextAble {
		private string _wixEnvironmentId;
		private Boxed<WixAET_Environment_Action_Enum> _action;
		private Boxed<WixAET_Environment_Part_Enum> _part;
		private Boxed<string> _environmentVariable;
		private Boxed<string> _seperator;
		private LocBoxed<string> _value;
		private Boxed<bool> _systemVariable;
		private Boxed<bool> _doNotRemoveOnUninstall;

		public string WixEnvironmentId { get { return _wixEnvironmentId; } }
		public Boxed<WixAET_Environment_Action_Enum> Action { get { return _action; } }
		public Boxed<WixAET_Environment_Part_Enum> Part { get { return _part; } }
		public Boxed<string> EnvironmentVariable { get { return _environmentVariable; } }
		public Boxed<string> Seperator { get { return _seperator; } }
		public LocBoxed<string> Value { get { return _value; } }
		public Boxed<bool> SystemVariable { get { return _systemVariable; } }
		public Boxed<bool> DoNotRemoveOnUninstall { get { return _doNotRemoveOnUninstall; } }

		/// <summary>
		/// A new variable gets a fresh Environment Id and component id.
		/// </summary>
		public EnvironmentEntity(SerializationContext sc, EnvironmentsEntity parent)
			: base(sc, parent) {
			// Defaults for a new variable: set the whole value, named NEWVARIABLE, with ";" as
			// separator, a user variable that is removed on uninstall.
			_action = new Boxed<WixAET_Environment_Action_Enum>("Action", sc.Get("_action", WixAET_Environment_Action_Enum.set), this);
			_part = new Boxed<WixAET_Environment_Part_Enum>("Part", sc.Get("_part", WixAET_Environment_Part_Enum.all), this);
			_environmentVariable = new Boxed<string>("EnvironmentVariable", sc.Get("_environmentVariable", "NEWVARIABLE"), this);
			_seperator = new Boxed<string>("Seperator", sc.Get("_seperator", ";"), this);
			// The localized value is restored from its own sub-context, with an empty string as
			// default.
			_value = new LocBoxed<string>("Value", sc.GetSubContext<LocBoxed<string>>("_value"), "", this);
			_systemVariable = new Boxed<bool>("SystemVariable", sc.Get("_systemVariable", false), this);
			_doNotRemoveOnUninstall = new Boxed<bool>("DoNotRemoveOnUninstall", sc.Get("_doNotRemoveOnUninstall", false), this);
			// A loaded entity keeps its saved Id; null when the key is absent.
			_wixEnvironmentId = sc.Get<string>("_wixEnvironmentId", null);
			if (sc.IsEmpty) {
				// Ids are only created for a new entity; this runs after _environmentVariable is
				// set because the component id is taken from the variable name.
				_wixEnvironmentId = parent.IDManager.GetNewId("Environment", this);
				UpdateWixComponentId();
			}
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_wixEnvironmentId", _wixEnvironmentId);
			sc.Add("_action", _action.Value);
			sc.Add("_part", _part.Value);
			sc.Add("_environmentVariable", _environmentVariable.Value);
			sc.Add("_seperator", _seperator.Value);
			// The LocBoxed itself is saved, not .Value, so that the texts of all languages are
			// kept; the constructor reads it back as a sub-context.
			sc.Add("_value", _value);
			sc.Add("_systemVariable", _systemVariable.Value);
			sc.Add("_doNotRemoveOnUninstall", _doNotRemoveOnUninstall.Value);
		}

		/// <summary>
		/// Component id, element name and display name all follow the variable name, so renaming
		/// the variable renames all three.
		/// </summary>
		protected override string _NameForComponentId { get { return _environmentVariable.Value; } }
		public override string ElementName { get { return _environmentVariable.Value; } }
		public override string DisplayName { get { return _environmentVariable.Value; } }

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_action);
			list.Add(_part);
			list.Add(_environmentVariable);
			list.Add(_seperator);
			list.Add(_value);
			list.Add(_systemVariable);
			list.Add(_doNotRemoveOnUninstall);
		}
	}
}
