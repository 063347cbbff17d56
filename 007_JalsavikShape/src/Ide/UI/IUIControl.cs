namespace Jalsavik.Shape.Ide.UI
{
	/// <summary>
	/// A preview control of the dialog designer: the WinForms control that shows one dialog control,
	/// the model entity it stands for and what the designer may do with it.
	/// </summary>
	internal interface IUIControl
	{
		System.Windows.Forms.Control Control { get; }
		UIControlTypesEnum UIControlType { get; }
		UIProperties UIProperties { get; }
		UIChangeActivity UIChangePermissions { get; }
		Shape.Project.UIControlEntity AssociatedEntity { get; set; }
		void ApplyUIProperties();
		void SetUIControlStatus(UIControlStatus uiControlStatus);
	}
}
