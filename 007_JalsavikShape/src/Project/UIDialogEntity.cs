namespace Jalsavik.Shape.Project {
	/// <summary>
	/// An ordinary installer dialog.
	/// </summary>
	internal class UIDialogEntity : UIDialogEntityBase {
		public UIDialogEntity(SerializationContext sc, UIDialogsEntity parent)
			: base(sc, parent) {
		}
	}
}
