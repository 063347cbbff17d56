/*
 * Rebuilds the project's list of ProgId entries from the stored sub-contexts, giving each this
 * list as parent and marking it linked once added.
 */
namespace Jalsavik.Shape.Project {
	internal class FileExtensionsEntity : ListEntityBase<ProgIdEntity> {
		public FileExtensionsEntity(SerializationContext sc, ProjectData pd)
			: base(sc, pd) {
			foreach (SerializationContext subProgIdContext in sc.GetEnumerable<SerializationContext>("_subEntities")) {
				ProgIdEntity cpe = new ProgIdEntity(subProgIdContext, this, null);
				SubEntities.Add(cpe);
				cpe.Linked = true;
			}
		}

		public override string ElementName {
			get { return "Extensions"; }
		}
	}
}
