/*
 * Holds the product version, package code, product code and upgrade code, and owns the list of
 * upgrade paths as its sub-entities. The constructor reads the four values with defaults for a new
 * project and rebuilds each saved upgrade path from the _subEntities sub-contexts; Save writes the
 * four values back after what the base class saves.
 */
using System;
using System.Collections.Generic;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// Product version and codes (WiX Product/@Version, @Id, @UpgradeCode, Package/@Id) and the
	/// upgrade paths. A new project gets fresh braced upper-case GUIDs and version 1.0.0.
	/// </summary>
	internal class VersionsEntity : ListEntityBase<UpgradePathEntity>, ISerializationContextAble {
		private Boxed<Version> _productVersion;
		private Boxed<string> _packageCode;
		private Boxed<string> _productCode;
		private Boxed<string> _upgradeCode;

		public Boxed<Version> ProductVersion { get { return _productVersion; } }
		public Boxed<string> PackageCode { get { return _packageCode; } }
		public Boxed<string> ProductCode { get { return _productCode; } }
		public Boxed<string> UpgradeCode { get { return _upgradeCode; } }

		public VersionsEntity(SerializationContext sc, ProjectData pd)
			: base(sc, pd) {
			// The version is stored as text and parsed by System.Version, which throws on a
			// malformed string; the default 1.0.0 keeps its three parts, and Save writes it back
			// with ToString as 1.0.0 again.
			_productVersion = new Boxed<Version>("ProductVersion", new Version(sc.Get("_productVersion", "1.0.0")), this);
			// The default GUID is generated on every construction, also when loading, and goes
			// unused when the key exists; each of the three codes gets its own.
			_packageCode = new Boxed<string>("PackageCode", sc.Get("_packageCode", _NewGuid()), this);
			_productCode = new Boxed<string>("ProductCode", sc.Get("_productCode", _NewGuid()), this);
			_upgradeCode = new Boxed<string>("UpgradeCode", sc.Get("_upgradeCode", _NewGuid()), this);
			// Each saved path is rebuilt with this entity as parent, added to SubEntities in the
			// saved order and marked Linked.
			foreach (SerializationContext usc in sc.GetEnumerable<SerializationContext>("_subEntities")) {
				UpgradePathEntity u = new UpgradePathEntity(usc, this);
				SubEntities.Add(u);
				u.Linked = true;
			}
		}

		private static string _NewGuid() {
			// Format B gives the braced 38-character form, e.g.
			// {xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx}, and ToUpper raises its hex letters to upper
			// case.
			return Guid.NewGuid().ToString("B").ToUpper();
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_productVersion", _productVersion.Value.ToString());
			sc.Add("_packageCode", _packageCode.Value);
			sc.Add("_productCode", _productCode.Value);
			sc.Add("_upgradeCode", _upgradeCode.Value);
		}

		/// <summary>
		/// The element name is a constant, independent of any stored value.
		/// </summary>
		public override string ElementName { get { return "Versions"; } }

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_productVersion);
			list.Add(_packageCode);
			list.Add(_productCode);
			list.Add(_upgradeCode);
		}
	}
}
