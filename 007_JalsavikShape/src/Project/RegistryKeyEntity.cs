/*
 * Models one registry key as a node in a tree of keys and values below the locked root. Only hive
 * keys store a hive, and Root, FullPath and Key derive each key's location by walking up
 * ParentEntity, so moving a key changes them without any stored update. The sub-entity methods
 * route keys and values to separate lists. CreateCopy and CopyFieldsTo recurse through that tree
 * to deep-copy a subtree.
 */
using System.Collections.Generic;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// A registry key (WiX &lt;RegistryKey Root Key&gt;) with its sub-keys and values. Locked keys
	/// (the root and the hives) cannot be renamed or moved.
	/// </summary>
	internal class RegistryKeyEntity : ComponentEntity, ISubEntities, ISerializationContextAble, Ide.IExplorerTreeElement {
		private Boxed<string> _keyName;
		private bool _locked;
		private WixARegistryRoot _root;
		private List<RegistryKeyEntity> _subKeys = new List<RegistryKeyEntity>();
		private List<RegistryValueEntity> _values = new List<RegistryValueEntity>();
		private Boxed<bool> _vistaUpgradeAware;
		private Boxed<FileInstallEntity> _selfRegRefFile;

		public Boxed<string> KeyName { get { return _keyName; } }
		public bool Locked { get { return _locked; } }
		public List<RegistryKeyEntity> SubKeys { get { return _subKeys; } }
		public List<RegistryValueEntity> Values { get { return _values; } }
		public Boxed<bool> VistaUpgradeAware { get { return _vistaUpgradeAware; } }
		public Boxed<FileInstallEntity> SelfRegRefFile { get { return _selfRegRefFile; } }

		/// <summary>
		/// The hive: a key's own (given to the hive keys) or its parent key's.
		/// </summary>
		public WixARegistryRoot Root {
			// Walks up until it meets a key with its own root. The root key has none and no key
			// parent, so it yields null. Example: for Acme under Software under the HKLM hive,
			// neither Acme nor Software has a _root, so both return the hive's HKLM value.
			get { return _root ?? (ParentEntity is RegistryKeyEntity ? ((RegistryKeyEntity)ParentEntity).Root : null); }
		}

		/// <summary>
		/// The path below the hive, e.g. "Software\Acme" ("" for the hive and the root).
		/// </summary>
		public string FullPath {
			get {
				RegistryKeyEntity parent = ParentEntity as RegistryKeyEntity;
				// The hive key has a root and the root key has no key parent, so both end the
				// recursion with "". Example: Software, a child of a hive, returns "Software"
				// because the hive's path is "", and Acme below it returns "Software\Acme".
				if (_root != null || parent == null)
					return "";
				return parent.FullPath == "" ? _keyName.Value : parent.FullPath + "\\" + _keyName.Value;
			}
		}

		/// <summary>
		/// Hive and path, e.g. "HKLM\Software\Acme".
		/// </summary>
		public string Key {
			get { return Root == null ? "" : FullPath == "" ? Root.GetString() : Root.GetString() + "\\" + FullPath; }
		}

		public RegistryKeyEntity(SerializationContext sc, EntityBase parent, string keyName, bool locked, WixARegistryRoot root)
			: base(sc, parent) {
			_keyName = new Boxed<string>("KeyName", sc.Get("_keyName", keyName), this);
			// Saved values win over the arguments, so a loaded key keeps its saved lock and hive,
			// while a new key takes them from the caller.
			_locked = sc.Get("_locked", locked);
			string savedRoot = sc.Get<string>("_root", null);
			// The root is saved as a string and rebuilt here. A key saved without one falls back
			// to the argument, which is null for loaded sub-keys, so they inherit their parent's
			// hive.
			_root = savedRoot != null ? new WixARegistryRoot(savedRoot) : root;
			_vistaUpgradeAware = new Boxed<bool>("VistaUpgradeAware", sc.Get("_vistaUpgradeAware", false), this);
			_selfRegRefFile = new Boxed<FileInstallEntity>("SelfRegRefFile", null, this);
			sc.GetReference<FileInstallEntity>("_selfRegRefFile", r => _selfRegRefFile.SetValue(r), () => { });
			foreach (SerializationContext ksc in sc.GetEnumerable<SerializationContext>("_subKeys")) {
				// Sub-keys are loaded with a null name, unlocked and without a root, so their
				// saved values decide those fields.
				RegistryKeyEntity k = new RegistryKeyEntity(ksc, this, null, false, null);
				_subKeys.Add(k);
				k.Linked = true;
			}
			foreach (SerializationContext vsc in sc.GetEnumerable<SerializationContext>("_values")) {
				RegistryValueEntity v = new RegistryValueEntity(vsc, this);
				_values.Add(v);
				v.Linked = true;
			}
			// Only a new, unlocked key computes its component id here; the locked root and hive
			// keys skip this.
			if (sc.IsEmpty && !_locked)
				UpdateWixComponentId();
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_keyName", _keyName.Value);
			sc.Add("_locked", _locked);
			// Only keys with their own hive write _root, so all other keys reload with a null root
			// and keep inheriting one.
			if (_root != null)
				sc.Add("_root", _root.GetString());
			sc.Add("_vistaUpgradeAware", _vistaUpgradeAware.Value);
			sc.AddReference("_selfRegRefFile", _selfRegRefFile.Value);
			sc.Add("_subKeys", _subKeys);
			sc.Add("_values", _values);
		}

		/// <summary>
		/// Name matching ignores case, the first match wins, and null means no such sub-key.
		/// </summary>
		public RegistryKeyEntity GetSubKey(string name) {
			foreach (RegistryKeyEntity k in _subKeys)
				if (string.Equals(k._keyName.Value, name, System.StringComparison.OrdinalIgnoreCase))
					return k;
			return null;
		}

		public RegistryValueEntity GetValue(string name) {
			foreach (RegistryValueEntity v in _values)
				if (string.Equals(v.ValueName.Value, name, System.StringComparison.OrdinalIgnoreCase))
					return v;
			return null;
		}

		/// <summary>
		/// True when the given entity is this key or any key below it.
		/// </summary>
		public bool SubKeyExistsInAnySubKey(EntityBase key) {
			// The search goes depth-first through sub-keys only, so it never matches a value.
			if (key == this)
				return true;
			foreach (RegistryKeyEntity k in _subKeys)
				if (k.SubKeyExistsInAnySubKey(key))
					return true;
			return false;
		}

		/// <summary>
		/// Recomputes the component ids of all values and keys below this key (after a rename or move).
		/// </summary>
		public void UpdateWixComponentIdForChilds() {
			// Each sub-key refreshes its own id before recursing into its children, so the whole
			// subtree is covered.
			foreach (RegistryValueEntity v in _values)
				v.UpdateWixComponentId();
			foreach (RegistryKeyEntity k in _subKeys) {
				k.UpdateWixComponentId();
				k.UpdateWixComponentIdForChilds();
			}
		}

		public IEnumerable<EntityBase> SubEntitiesAsBase {
			get {
				foreach (RegistryKeyEntity k in _subKeys) yield return k;
				foreach (RegistryValueEntity v in _values) yield return v;
			}
		}

		public void AddSubEntityAsBase(EntityBase subEntityToAdd) {
			AddSubEntityAsBase(subEntityToAdd, -1);
		}

		/// <summary>
		/// Keys go to SubKeys, values to Values; the position counts within that list (-1 appends).
		/// </summary>
		public void AddSubEntityAsBase(EntityBase subEntityToAdd, int position) {
			// Any entity that is not a key is cast to RegistryValueEntity, so another type throws
			// InvalidCastException. Example: position 0 puts a key first among the sub-keys even
			// when values exist. A position above the list's count throws from List.Insert.
			if (subEntityToAdd is RegistryKeyEntity)
				_subKeys.Insert(position < 0 ? _subKeys.Count : position, (RegistryKeyEntity)subEntityToAdd);
			else
				_values.Insert(position < 0 ? _values.Count : position, (RegistryValueEntity)subEntityToAdd);
		}

		public void RemoveSubEntityAsBase(EntityBase subEntityToRemove) {
			if (subEntityToRemove is RegistryKeyEntity)
				_subKeys.Remove((RegistryKeyEntity)subEntityToRemove);
			else
				_values.Remove(subEntityToRemove as RegistryValueEntity);
		}

		public bool Contains(EntityBase searchE) {
			// Each as cast gives null for the other type, so only the list matching the entity's
			// type can find it.
			return _subKeys.Contains(searchE as RegistryKeyEntity) || _values.Contains(searchE as RegistryValueEntity);
		}

		public int GetPositionOfSubEntity(EntityBase subEntity) {
			return subEntity is RegistryKeyEntity ? _subKeys.IndexOf((RegistryKeyEntity)subEntity) : _values.IndexOf(subEntity as RegistryValueEntity);
		}

		/// <summary>
		/// A deep copy under another key: the copy gets new component ids and copies of all
		/// sub-keys and values, and is never locked.
		/// </summary>
		public override object CreateCopy(EntityBase newParentEntity) {
			// The copy is built from an empty context, unlocked and without a hive. Its
			// constructor therefore computes a fresh component id, and the copy takes its hive
			// from its new parent.
			RegistryKeyEntity copy = new RegistryKeyEntity(SerializationContext.Empty, newParentEntity, _keyName.Value, false, null);
			CopyFieldsTo(copy);
			return copy;
		}

		public override void CopyFieldsTo(EntityBase destination) {
			base.CopyFieldsTo(destination);
			RegistryKeyEntity dest = (RegistryKeyEntity)destination;
			dest._keyName.SetValue(_keyName.Value);
			dest._vistaUpgradeAware.SetValue(_vistaUpgradeAware.Value);
			dest._selfRegRefFile.SetValue(_selfRegRefFile.Value);
			// Each child copy is built with dest as its parent before being appended. The locked
			// flag and the hive are not copied.
			foreach (EntityBase e in SubEntitiesAsBase) {
				EntityBase c = (EntityBase)e.CreateCopy(dest);
				dest.AddSubEntityAsBase(c);
				c.Linked = true;
			}
		}

		protected override string _NameForComponentId { get { return _keyName.Value; } }
		public override string ElementName { get { return _keyName.Value; } }
		public override string DisplayName { get { return _keyName.Value; } }

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_keyName);
			list.Add(_vistaUpgradeAware);
			list.AddRange(_subKeys);
			list.AddRange(_values);
		}

		public override void ElementReferences(List<IElement> referencesList) {
			base.ElementReferences(referencesList);
			referencesList.Add(_selfRegRefFile.Value);
		}

		/// <summary>
		/// Only the self-registration file reference is handled here; other references go to the
		/// base class.
		/// </summary>
		public override Jalsavik.Project.CommandBase CreateCommand_ChangeReference(EntityBase referencedEntity, EntityBase newReference) {
			if (referencedEntity == _selfRegRefFile.Value)
				return new ChangeBoxedValueCommand<FileInstallEntity>(_selfRegRefFile, newReference as FileInstallEntity, "change key selfreg ref");
			return base.CreateCommand_ChangeReference(referencedEntity, newReference);
		}
	}
}
