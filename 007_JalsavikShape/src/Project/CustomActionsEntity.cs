/*
 * Owns the list of custom actions and rebuilds it on load. Each saved sub-context names its
 * concrete class, which is created by reflection, added, marked as linked and announced to the
 * context so that references to it can be resolved.
 */
using System;

namespace Jalsavik.Shape.Project
{
	//-------------------------------------------------------
	internal class CustomActionsEntity : ListEntityBase<CustomActionBaseEntity>, ISerializationContextAble
	{
		public CustomActionsEntity(SerializationContext sc, ProjectData parentProjectData)
		: base(sc, parentProjectData)
		{
			Log.Debug("Init/Load CustomActionsEntity.");
			foreach (SerializationContext iSC in sc.GetEnumerable<SerializationContext>("_subEntities"))
			{
				// Reflection calls the (SerializationContext, CustomActionsEntity) constructor, so
				// every concrete subclass must keep one with exactly that signature.
				CustomActionBaseEntity subEntity = (CustomActionBaseEntity)
					Activator.CreateInstance(Type.GetType(iSC.ClassType), new object[] { iSC, this });
				SubEntities.Add(subEntity);
				subEntity.Linked = true;
				sc.AnnounceReferenceableObject(iSC, subEntity);
			}
		}

		public override String ElementName { get { return "CustomActions"; } }
		/// <summary>
		/// A sub-entity is identified by its custom action name.
		/// </summary>
		public override String GetSubEntityID(CustomActionBaseEntity subEntity) { return subEntity.CustomActionName.Value; }
	}
}
