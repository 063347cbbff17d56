/*
 * Lets a control report which edit commands currently apply, as a mask, and carry one out.
 */
namespace Jalsavik.Controls
{
public interface IEditMenuAble
{
	EditMenuType GetCurrentEditMenuTypeMask();
	void         DoEditMenuAction(EditMenuType type);
	bool         SearchSubcontrolsForActiveControl {get;}
}
}
