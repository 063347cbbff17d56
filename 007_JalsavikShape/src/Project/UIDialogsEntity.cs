using System;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// The project's dialogs (WiX &lt;UI&gt;&lt;Dialog&gt;), keyed by their Id.
	/// </summary>
	internal class UIDialogsEntity : ListEntityBase<UIDialogEntityBase>, ISerializationContextAble {
		public UIDialogsEntity(SerializationContext sc, ProjectData pd)
			: base(sc, pd) {
			foreach (SerializationContext dsc in sc.GetEnumerable<SerializationContext>("_subEntities")) {
				UIDialogEntityBase d = (UIDialogEntityBase)Activator.CreateInstance(Type.GetType(dsc.ClassType), dsc, this);
				SubEntities.Add(d);
				d.Linked = true;
				sc.AnnounceReferenceableObject(dsc, d);
			}
		}

		public override string ElementName { get { return "UI"; } }

		public override string GetSubEntityID(UIDialogEntityBase subEntity) { return subEntity.Id; }

		public UIDialogEntityBase GetDialogById(string id) {
			return GetSubEntityById(id);
		}

		/// <summary>
		/// Renders the thumbnails of all dialogs again, or only of those that have none yet.
		/// </summary>
		public void UpdateThumbnails(bool force) {
			foreach (UIDialogEntityBase d in SubEntities)
				if (force || !d.HasThumbnails)
					d.UpdateThumbnails();
		}
	}
}
