namespace Jalsavik.Shape.Project {
	/// <summary>
	/// An RTF text resource, e.g. for a ScrollableText control (licence text).
	/// </summary>
	internal class RTFResourceEntity : ResourceEntityBase {
		public RTFResourceEntity(SerializationContext sc, EntityBase parent)
			: base(sc, parent) {
		}

		public override string ResourceFileExtensionFilter {
			get { return "RTF files (*.rtf)|*.rtf|All files (*.*)|*.*"; }
		}
	}
}
