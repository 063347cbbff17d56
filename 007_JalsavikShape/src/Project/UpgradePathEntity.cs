/*
 * Holds one upgrade path of the product as boxed, serializable values and maps it to a WiX Upgrade
 * entry. The constructor reads every value from a SerializationContext under a fixed key, with a
 * default when the key is absent, and Save writes the same keys back, so the two key lists must
 * stay in step. The linked property is kept apart from the plain values: it is restored through a
 * reference callback, saved with AddReference, reported through ElementReferences and swapped by
 * CreateCommand_ChangeReference.
 */
using System.Collections.Generic;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// An upgrade path: WiX &lt;Upgrade Id=UpgradeCode&gt;&lt;UpgradeVersion Minimum Maximum
	/// IncludeMinimum IncludeMaximum Language ExcludeLanguages Property RemoveFeatures OnlyDetect
	/// IgnoreRemoveFailure MigrateFeatures/&gt;.
	/// </summary>
	internal class UpgradePathEntity : EntityBase, ISerializationContextAble {
		/// <summary>
		/// Each box is created once in the constructor and is not reassigned in the shown code; the
		/// public properties hand out the boxes themselves, so callers change values through them.
		/// </summary>
		private Boxed<string> _upgradeCode, _minVersion, _maxVersion, _languages, _featuresToRemove;
		private Boxed<bool> _incMinVer, _incMaxVer, _excludeLanguages, _detectOnly, _ignoreRemoveFailure, _migrateFeatures;
		private Boxed<PropertyEntity> _property;

		public Boxed<string> UpgradeCode { get { return _upgradeCode; } }
		public Boxed<string> MinVersion { get { return _minVersion; } }
		public Boxed<string> MaxVersion { get { return _maxVersion; } }
		public Boxed<bool> IncMinVer { get { return _incMinVer; } }
		public Boxed<bool> IncMaxVer { get { return _incMaxVer; } }
		public Boxed<string> Languages { get { return _languages; } }
		public Boxed<bool> ExcludeLanguages { get { return _excludeLanguages; } }
		public Boxed<PropertyEntity> Property { get { return _property; } }
		public Boxed<string> FeaturesToRemove { get { return _featuresToRemove; } }
		public Boxed<bool> DetectOnly { get { return _detectOnly; } }
		public Boxed<bool> IgnoreRemoveFailure { get { return _ignoreRemoveFailure; } }
		public Boxed<bool> MigrateFeatures { get { return _migrateFeatures; } }

		/// <summary>
		/// Defaults follow WiX: IncludeMinimum yes, IncludeMaximum no, MigrateFeatures yes.
		/// </summary>
		public UpgradePathEntity(SerializationContext sc, VersionsEntity parent)
			: base(sc, parent) {
			// Each key passed to sc.Get must equal the one Save writes; if the keys for IncMinVer
			// differed, a path saved with it false would reload as true.
			_upgradeCode = new Boxed<string>("UpgradeCode", sc.Get("_upgradeCode", ""), this);
			_minVersion = new Boxed<string>("MinVersion", sc.Get("_minVersion", ""), this);
			_maxVersion = new Boxed<string>("MaxVersion", sc.Get("_maxVersion", ""), this);
			_incMinVer = new Boxed<bool>("IncMinVer", sc.Get("_incMinVer", true), this);
			_incMaxVer = new Boxed<bool>("IncMaxVer", sc.Get("_incMaxVer", false), this);
			_languages = new Boxed<string>("Languages", sc.Get("_languages", ""), this);
			_excludeLanguages = new Boxed<bool>("ExcludeLanguages", sc.Get("_excludeLanguages", false), this);
			_featuresToRemove = new Boxed<string>("FeaturesToRemove", sc.Get("_featuresToRemove", ""), this);
			_detectOnly = new Boxed<bool>("DetectOnly", sc.Get("_detectOnly", false), this);
			_ignoreRemoveFailure = new Boxed<bool>("IgnoreRemoveFailure", sc.Get("_ignoreRemoveFailure", false), this);
			_migrateFeatures = new Boxed<bool>("MigrateFeatures", sc.Get("_migrateFeatures", true), this);
			// The property box starts null and is filled only if GetReference hands a
			// PropertyEntity to the first callback; when the second callback is taken instead, it
			// does nothing and the box stays null.
			_property = new Boxed<PropertyEntity>("Property", null, this);
			sc.GetReference<PropertyEntity>("_property", r => _property.SetValue(r), () => { });
		}

		/// <summary>
		/// The property goes through AddReference rather than Add, as it names another entity
		/// instead of holding a plain value.
		/// </summary>
		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_upgradeCode", _upgradeCode.Value);
			sc.Add("_minVersion", _minVersion.Value);
			sc.Add("_maxVersion", _maxVersion.Value);
			sc.Add("_incMinVer", _incMinVer.Value);
			sc.Add("_incMaxVer", _incMaxVer.Value);
			sc.Add("_languages", _languages.Value);
			sc.Add("_excludeLanguages", _excludeLanguages.Value);
			sc.Add("_featuresToRemove", _featuresToRemove.Value);
			sc.Add("_detectOnly", _detectOnly.Value);
			sc.Add("_ignoreRemoveFailure", _ignoreRemoveFailure.Value);
			sc.Add("_migrateFeatures", _migrateFeatures.Value);
			sc.AddReference("_property", _property.Value);
		}

		/// <summary>
		/// The upgrade code doubles as the element name, so a path with an empty code has an empty
		/// name.
		/// </summary>
		public override string ElementName { get { return _upgradeCode.Value; } }

		/// <summary>
		/// The property box is left out here because ElementReferences reports it.
		/// </summary>
		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.AddRange(new IElement[] { _upgradeCode, _minVersion, _maxVersion, _incMinVer, _incMaxVer, _languages, _excludeLanguages,
				_featuresToRemove, _detectOnly, _ignoreRemoveFailure, _migrateFeatures });
		}

		public override void ElementReferences(List<IElement> referencesList) {
			base.ElementReferences(referencesList);
			referencesList.Add(_property.Value);
		}

		/// <summary>
		/// Only a reference to the current property is handled here, by a command that sets the box
		/// to the new entity; the as cast gives null when the new reference is not a
		/// PropertyEntity. Any other reference goes to the base class.
		/// </summary>
		public override Jalsavik.Project.CommandBase CreateCommand_ChangeReference(EntityBase referencedEntity, EntityBase newReference) {
			if (referencedEntity == _property.Value)
				return new ChangeBoxedValueCommand<PropertyEntity>(_property, newReference as PropertyEntity, "change upgrade property ref");
			return base.CreateCommand_ChangeReference(referencedEntity, newReference);
		}

		/// <summary>
		/// The argument is ignored: the command always removes this path from its parent, and the
		/// cast relies on the constructor taking only a VersionsEntity as parent.
		/// </summary>
		public override Jalsavik.Project.CommandBase CreateCommand_RemoveThisEntity(EntityBase referencedEntity) {
			return new RemoveSubEntityCommand<VersionsEntity, UpgradePathEntity>((VersionsEntity)ParentEntity, this, "subcmd: remove this");
		}
	}
}
