/*
 * Loads the project's service entries, creating each one as the class named in its stored context,
 * and keys entries by their service id.
 */
using System;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.Project {
	internal class ServicesEntity : ListEntityBase<ServiceEntityBase> {
		public ServicesEntity(SerializationContext sc, ProjectData pd)
			: base(sc, pd) {
			Log.CI();
			foreach (SerializationContext subServiceContext in sc.GetEnumerable<SerializationContext>("_subEntities")) {
				// Type.GetType resolves the stored class name, and that type needs a constructor
				// taking a context, this list and a name. Null is the fallback name, used only if
				// the context holds none.
				ServiceEntityBase se = (ServiceEntityBase)Activator.CreateInstance(Type.GetType(subServiceContext.ClassType), subServiceContext, this, null);
				SubEntities.Add(se);
				se.Linked = true;
				// Registers each entry against its context so references saved elsewhere can
				// resolve to it.
				sc.AnnounceReferenceableObject(subServiceContext, se);
			}
		}

		public override string ElementName {
			get { return "Services"; }
		}

		public override string GetSubEntityID(ServiceEntityBase subEntity) {
			return subEntity.ServiceId;
		}
	}
}
