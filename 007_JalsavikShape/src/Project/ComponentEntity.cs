using System;
using System.Collections.Generic;

namespace Jalsavik.Shape.Project
{
	/// <summary>
	/// An entity that becomes a WiX &lt;Component&gt;. It has a component ID and the features it
	/// belongs to; without features of its own it belongs to those of its parent component.
	/// </summary>
	internal abstract class ComponentEntity : EntityBase
	{
		public enum PlatformSupport { x86, x64, intel64and86 }

		private string _wixComponentId;
		private InheritableBoxed<List<FeatureEntity>> _features;

		public ComponentEntity(SerializationContext sc, EntityBase parent)
			: base(sc, parent)
		{
			_wixComponentId = sc.Get<string>("_wixComponentId", null);
			List<FeatureEntity> ownFeatures = null;
			int featureCount = sc.Get<int>("_featureCount", -1);
			if (featureCount >= 0)
			{
				ownFeatures = new List<FeatureEntity>();
				for (int i = 0; i < featureCount; i++)
				{
					int index = ownFeatures.Count;
					ownFeatures.Add(null);
					sc.GetReference<FeatureEntity>("_feature" + i,
						(FeatureEntity f) => { ownFeatures[index] = f; },
						() => { });
				}
			}
			_features = new InheritableBoxed<List<FeatureEntity>>("Features", ownFeatures, this,
				() => ParentEntity is ComponentEntity ? ((ComponentEntity)ParentEntity).Features : null);
		}

		public override void Save(SerializationContext sc)
		{
			base.Save(sc);
			sc.Add("_wixComponentId", _wixComponentId);
			List<FeatureEntity> ownFeatures = _features.OwnValue;
			if (ownFeatures != null)
			{
				sc.Add("_featureCount", ownFeatures.Count);
				for (int i = 0; i < ownFeatures.Count; i++)
				{
					sc.AddReference("_feature" + i, ownFeatures[i]);
				}
			}
		}

		/// <summary>The WiX Component/@Id; null until UpdateWixComponentId ran.</summary>
		public string WixComponentId
		{
			get { return _wixComponentId; }
		}

		/// <summary>The features of the component (OwnValue null: those of the parent component).</summary>
		public InheritableBoxed<List<FeatureEntity>> Features
		{
			get { return _features; }
		}

		/// <summary>The name the component ID is made from.</summary>
		protected abstract string _NameForComponentId { get; }

		/// <summary>
		/// Makes a new component ID from the name; a random suffix keeps it unique in the project.
		/// </summary>
		public virtual void UpdateWixComponentId()
		{
			string name = LocalIDManagerBase.MakeLegalIdFromString(_NameForComponentId);
			if (name.Length > 40)
			{
				name = name.Substring(0, 40);
			}
			_wixComponentId = "C_" + name + "_" + Guid.NewGuid().ToString("N").Substring(0, 16);
		}

		/// <summary>The features of its own that the component refers to.</summary>
		public override void ElementReferences(List<IElement> referencesList)
		{
			base.ElementReferences(referencesList);
			if (_features.OwnValue != null)
			{
				foreach (FeatureEntity feature in _features.OwnValue)
				{
					referencesList.Add(feature);
				}
			}
		}

		/// <summary>Replaces (or, with null, drops) a feature of its own list.</summary>
		public override Jalsavik.Project.CommandBase CreateCommand_ChangeReference(EntityBase referencedEntity, EntityBase newReference)
		{
			List<FeatureEntity> ownFeatures = _features.OwnValue;
			if (referencedEntity is FeatureEntity && ownFeatures != null && ownFeatures.Contains((FeatureEntity)referencedEntity))
			{
				List<FeatureEntity> newFeatures = new List<FeatureEntity>(ownFeatures);
				int index = newFeatures.IndexOf((FeatureEntity)referencedEntity);
				if (newReference is FeatureEntity)
				{
					newFeatures[index] = (FeatureEntity)newReference;
				}
				else
				{
					newFeatures.RemoveAt(index);
				}
				return new ChangeBoxedValueCommand<List<FeatureEntity>>(_features, newFeatures, "change feature ref");
			}
			return base.CreateCommand_ChangeReference(referencedEntity, newReference);
		}

		public override void CopyFieldsTo(EntityBase destination)
		{
			base.CopyFieldsTo(destination);
			ComponentEntity component = (ComponentEntity)destination;
			component._features.SetValue(_features.OwnValue != null ? new List<FeatureEntity>(_features.OwnValue) : null);
		}
	}
}
