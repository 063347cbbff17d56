using System.Collections.Generic;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// A node of the feature tree (WiX &lt;Feature&gt;). The root has no parent feature; every other
	/// feature's ParentEntity is its parent feature.
	/// </summary>
	internal class FeatureEntity : EntityBase, ISerializationContextAble {
		private LocBoxed<string> _title;
		private List<FeatureEntity> _subFeatures = new List<FeatureEntity>();

		public LocBoxed<string> Title { get { return _title; } }
		public List<FeatureEntity> SubFeatures { get { return _subFeatures; } }

		/// <summary>
		/// Loads the saved sub-features too and announces each, since components refer to them.
		/// </summary>
		public FeatureEntity(SerializationContext sc, ProjectData pd, FeatureEntity parentFeature)
			: base(sc, pd) {
			if (parentFeature != null)
				_SetParentEntity(parentFeature);
			else
				sc.AnnounceReferenceableObject(sc, this);
			_title = new LocBoxed<string>("Title", sc.GetSubContext<LocBoxed<string>>("_title"), parentFeature == null ? "Complete" : "", this);
			foreach (SerializationContext fsc in sc.GetEnumerable<SerializationContext>("_subFeatures")) {
				FeatureEntity f = new FeatureEntity(fsc, pd, this);
				_subFeatures.Add(f);
				f.Linked = true;
				sc.AnnounceReferenceableObject(fsc, f);
			}
		}

		/// <summary>
		/// Moves this feature under another parent (MoveFeatureCommand).
		/// </summary>
		internal void _SetParentEntity(FeatureEntity parent) {
			_parentEntity = parent;
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_title", _title);
			sc.Add("_subFeatures", _subFeatures);
		}

		/// <summary>
		/// True when the given feature is this one or lies anywhere below it.
		/// </summary>
		public bool SearchInSubFeatures(FeatureEntity feature) {
			if (feature == this)
				return true;
			foreach (FeatureEntity f in _subFeatures)
				if (f.SearchInSubFeatures(feature))
					return true;
			return false;
		}

		public override string DisplayName { get { return _title.Value; } }
		public override string ElementName { get { return _title.Value; } }

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_title);
			list.AddRange(_subFeatures);
		}
	}
}
