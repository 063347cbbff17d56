/*
 * Describes a service the installer registers: account, arguments, localized display name and
 * description, start mode, type, error control and dependencies, plus an optional reference to the
 * file that runs it. The constructor loads each value with a default, and Save writes it back
 * under the same key. The file is kept apart as a reference: it is resolved through the context,
 * listed by ElementReferences and retargeted through CreateCommand_ChangeReference.
 */
using System;
using System.Collections.Generic;
using Jalsavik.Project;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.Project {
	internal class InstallServiceEntity : ServiceEntityBase {
		private Boxed<string> _account;
		public Boxed<string> Account { get { return _account; } }
		private Boxed<string> _password;
		public Boxed<string> Password { get { return _password; } }
		private Boxed<string> _arguments;
		public Boxed<string> Arguments { get { return _arguments; } }
		private LocBoxed<string> _displayname;
		public LocBoxed<string> UIDisplayName { get { return _displayname; } }
		private LocBoxed<string> _description;
		public LocBoxed<string> Description { get { return _description; } }
		private Boxed<WixAET_ServiceInstall_ErrorControl_Enum> _errorCtrl;
		public Boxed<WixAET_ServiceInstall_ErrorControl_Enum> ErrorCtrl { get { return _errorCtrl; } }
		private Boxed<bool> _interactive;
		public Boxed<bool> Interactive { get { return _interactive; } }
		private Boxed<string> _loadOrderGroup;
		public Boxed<string> LoadOrderGroup { get { return _loadOrderGroup; } }
		private Boxed<WixAET_ServiceInstall_Start_Enum> _start;
		public Boxed<WixAET_ServiceInstall_Start_Enum> Start { get { return _start; } }
		private Boxed<WixAET_ServiceInstall_Type_Enum> _type;
		public Boxed<WixAET_ServiceInstall_Type_Enum> Type { get { return _type; } }
		private Boxed<bool> _vital;
		public Boxed<bool> Vital { get { return _vital; } }
		private Boxed<List<InstallServiceDependancy>> _dependancies;
		public Boxed<List<InstallServiceDependancy>> Dependancies { get { return _dependancies; } }
		private Boxed<FileInstallEntity> _file;
		public Boxed<FileInstallEntity> File { get { return _file; } }

		public InstallServiceEntity(SerializationContext sc, ServicesEntity parentEntity, string serviceName)
			: base(sc, parentEntity, serviceName) {
			_account = new Boxed<string>("Account", sc.Get<string>("_account", ""), this);
			_password = new Boxed<string>("Password", sc.Get<string>("_password", ""), this);
			_arguments = new Boxed<string>("Arguments", sc.Get<string>("_arguments", ""), this);
			// The localized values load from their own sub-contexts rather than plain keys, with
			// the service name as the fallback display name. Save writes the LocBoxed objects
			// themselves so these sub-contexts round-trip.
			_displayname = new LocBoxed<string>("DisplayName", sc.GetSubContext<LocBoxed<string>>("_displayname"), serviceName, this);
			_description = new LocBoxed<string>("Description", sc.GetSubContext<LocBoxed<string>>("_description"), "", this);
			_loadOrderGroup = new Boxed<string>("LoadOrderGroup", sc.Get<string>("_loadOrderGroup", ""), this);
			_interactive = new Boxed<bool>("Interactive", sc.Get<bool>("_interactive", false), this);
			// Defaults for a new entry are vital, ownProcess, auto start, normal error control and
			// not interactive.
			_vital = new Boxed<bool>("Vital", sc.Get<bool>("_vital", true), this);
			_type = new Boxed<WixAET_ServiceInstall_Type_Enum>("Type", sc.Get<WixAET_ServiceInstall_Type_Enum>("_type", WixAET_ServiceInstall_Type_Enum.ownProcess), this);
			_start = new Boxed<WixAET_ServiceInstall_Start_Enum>("Start", sc.Get<WixAET_ServiceInstall_Start_Enum>("_start", WixAET_ServiceInstall_Start_Enum.auto), this);
			_errorCtrl = new Boxed<WixAET_ServiceInstall_ErrorControl_Enum>("ErrorCtrl", sc.Get<WixAET_ServiceInstall_ErrorControl_Enum>("_errorCtrl", WixAET_ServiceInstall_ErrorControl_Enum.normal), this);
			// Each stored dependency is copied into a fresh list that is then boxed as one value.
			// The key is spelled "_dependencies" while the field is _dependancies.
			var list = new List<InstallServiceDependancy>();
			foreach (InstallServiceDependancy set in sc.GetEnumerable<InstallServiceDependancy>("_dependencies"))
				list.Add(set);
			_dependancies = new Boxed<List<InstallServiceDependancy>>("Dependencies", list, this);
			// The file link is resolved by reference. The first callback boxes the found entity
			// and the second boxes null, so either callback leaves _file holding a box. Later code
			// therefore checks its Value for null, not the box.
			sc.GetReference<FileInstallEntity>("_file", file => {
				_file = new Boxed<FileInstallEntity>("File", file, this);
			}, () => {
				_file = new Boxed<FileInstallEntity>("File", null, this);
			});
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_account", _account.Value);
			sc.Add("_password", _password.Value);
			sc.Add("_arguments", _arguments.Value);
			sc.Add("_displayname", _displayname);
			sc.Add("_description", _description);
			sc.Add("_loadOrderGroup", _loadOrderGroup.Value);
			sc.Add("_interactive", _interactive.Value);
			sc.Add("_vital", _vital.Value);
			sc.Add("_type", _type.Value);
			sc.Add("_start", _start.Value);
			sc.Add("_errorCtrl", _errorCtrl.Value);
			sc.Add("_dependencies", (List<InstallServiceDependancy>)_dependancies.Value);
			// Saved as a reference rather than a value, matching the GetReference call that loads
			// it.
			sc.AddReference("_file", _file.Value);
		}

		public override void ElementReferences(List<IElement> referencesList) {
			base.ElementReferences(referencesList);
			// Only a set file is reported, so a service without a file adds no references.
			if (_file.Value != null)
				referencesList.Add(_file.Value);
		}

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_account);
			list.Add(_password);
			list.Add(_arguments);
			list.Add(_displayname);
			list.Add(_description);
			list.Add(_loadOrderGroup);
			list.Add(_interactive);
			list.Add(_vital);
			list.Add(_type);
			list.Add(_start);
			list.Add(_errorCtrl);
			list.Add(_dependancies);
		}

		/// <summary>
		/// A command from the base class wins. Otherwise, if the changed entity is this service's
		/// file, a command is built that sets the box to the new entity; a new reference that is
		/// not a FileInstallEntity becomes null through the as cast. When neither applies, the base
		/// is asked again and its result is returned.
		/// </summary>
		public override CommandBase CreateCommand_ChangeReference(EntityBase referencedEntity, EntityBase newReference) {
			var command = base.CreateCommand_ChangeReference(referencedEntity, newReference);
			if (command != null)
				return command;
			if (referencedEntity == _file.Value)
				return new ChangeBoxedValueCommand<FileInstallEntity>(_file, newReference as FileInstallEntity, "change file ref");
			return base.CreateCommand_ChangeReference(referencedEntity, newReference);
		}

		public override string DisplayName {
			get {
				// For a service named MyService this gives "Install MyService".
				return "Install " + _serviceName.Value;
			}
		}
	}
}
