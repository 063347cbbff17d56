/*
 * Lists edit commands as separate bit values, so several can be combined into one mask.
 */
namespace Jalsavik.Controls
{
public enum EditMenuType
{
	None = 0,
	Cut = 0x0001,
	Copy = 0x0002,
	Paste = 0x0004,
	Rename = 0x0008,
	Delete = 0x0010,
	SelectAll = 0x0020,
}
}
