/*
 * Lists the choices of how a control is turned into an image.
 */
namespace Jalsavik.Misc
{
public enum ControlToImageMethod
{
	CopyScreen,
	PrintControl,
	DrawControl,
	DrawControl_AdumbrateRichtTextBoxes,
	DrawControl_EmulateRichtTextBoxes,
	DrawControl_ReproduceRichtTextBoxes
}
}
