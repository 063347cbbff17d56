/*
 * Three modes for when scrolling applies to a panel: Never, Dynamic or Always.
 */
namespace Jalsavik.Controls
{
public enum ScrollPanelMode
{
	Never,
	Dynamic,
	Always
}	
}
