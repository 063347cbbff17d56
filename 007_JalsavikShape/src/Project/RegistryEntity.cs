/*
 * Owns the project's single root registry key. For a new project it seeds that key with the five
 * hive keys listed in _hives; a loaded project gets all its keys from the saved root context
 * instead.
 */
using System.Collections.Generic;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// Holds the locked registry root ("Target System"). A new project gets one locked key per
	/// hive below it; every key further down inherits its hive from them.
	/// </summary>
	internal class RegistryEntity : EntityBase, ISerializationContextAble {
		private RegistryKeyEntity _rootRegistry;
		public RegistryKeyEntity RootRegistry { get { return _rootRegistry; } }

		/// <summary>
		/// Each row pairs a WiX root value with the display name of its hive key, in the order the
		/// hives are added.
		/// </summary>
		private static readonly string[,] _hives = {
			{ WixARegistryRoot.HKCR, "HKEY_CLASSES_ROOT" }, { WixARegistryRoot.HKCU, "HKEY_CURRENT_USER" },
			{ WixARegistryRoot.HKLM, "HKEY_LOCAL_MACHINE" }, { WixARegistryRoot.HKU, "HKEY_USERS" },
			{ WixARegistryRoot.HKMU, "HKEY_MACHINE_OR_USER" } };

		public RegistryEntity(SerializationContext sc, ProjectData pd)
			: base(sc, pd) {
			SerializationContext rsc = sc.GetSubContext<RegistryKeyEntity>("_rootRegistry");
			_rootRegistry = new RegistryKeyEntity(rsc, this, "Target System", true, null);
			_rootRegistry.Linked = true;
			// Hives are added only when the root had no saved context, so reloading a project
			// never duplicates them.
			if (rsc.IsEmpty) {
				for (int i = 0; i < _hives.GetLength(0); i++) {
					RegistryKeyEntity hive = new RegistryKeyEntity(SerializationContext.Empty, _rootRegistry, _hives[i, 1], true, new WixARegistryRoot(_hives[i, 0]));
					_rootRegistry.SubKeys.Add(hive);
					hive.Linked = true;
				}
			}
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_rootRegistry", _rootRegistry);
		}

		public override string ElementName { get { return "Registry"; } }

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_rootRegistry);
		}
	}
}
