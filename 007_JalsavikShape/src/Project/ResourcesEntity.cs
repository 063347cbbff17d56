using System;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// The project's resources (images, RTF texts) that become WiX &lt;Binary&gt;/&lt;Icon&gt;
	/// entries; custom actions, icons and controls refer to them.
	/// </summary>
	internal class ResourcesEntity : ListEntityBase<ResourceEntityBase>, ISerializationContextAble {
		public ResourcesEntity(SerializationContext sc, ProjectData pd)
			: base(sc, pd) {
			foreach (SerializationContext rsc in sc.GetEnumerable<SerializationContext>("_subEntities")) {
				ResourceEntityBase r = (ResourceEntityBase)Activator.CreateInstance(Type.GetType(rsc.ClassType), rsc, this);
				SubEntities.Add(r);
				r.Linked = true;
				sc.AnnounceReferenceableObject(rsc, r);
			}
		}

		public override string ElementName { get { return "Resources"; } }
	}
}
