namespace Jalsavik.Shape.Ide.UI
{
	/// <summary>
	/// An enumeration of control type names, as described
	/// in the Windows Installer Dialog tables
	/// </summary>
	internal enum UIControlTypesEnum
	{
		/// <summary>
		/// Invalid is the zero default, so an unset or unparsed value reads as Invalid rather than
		/// as a real Windows Installer control type.
		/// </summary>
		Invalid = 0, // core addition
		Dialog,
		BillboardDialog, // see http://msdn2.microsoft.com/en-us/library/aa368046.aspx
		BillboardControl, // see http://msdn2.microsoft.com/en-us/library/aa368095.aspx
		Bitmap,
		CheckBox,
		ComboBox,
		DirectoryCombo,
		DirectoryList,
		Edit,
		GroupBox,
		Line,
		ListBox,
		ListView,
		ProgressBar,
		PushButton,
		RadioButton,
		RadioButtonGroup,
		SelectionTree,
		ScrollableText,
		Text,
		VolumeCostList,
		VolumeSelectCombo,
	}
}
