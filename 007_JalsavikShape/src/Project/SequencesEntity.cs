using System;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// The scheduling entries of custom actions and dialogs in the MSI sequence tables.
	/// </summary>
	internal class SequencesEntity : ListEntityBase<SequenceEntity>, ISerializationContextAble {
		public SequencesEntity(SerializationContext sc, ProjectData pd)
			: base(sc, pd) {
			foreach (SerializationContext ssc in sc.GetEnumerable<SerializationContext>("_subEntities")) {
				SequenceEntity s = (SequenceEntity)Activator.CreateInstance(Type.GetType(ssc.ClassType), ssc, this);
				SubEntities.Add(s);
				s.Linked = true;
			}
		}

		public override string ElementName { get { return "Sequences"; } }
	}
}
