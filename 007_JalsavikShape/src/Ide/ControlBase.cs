using System.Windows.Forms;

namespace Jalsavik.Shape.Ide
{
    /// <summary>Common base of the IDE's own user controls that are not project sections (start page).</summary>
    internal class ControlBase : UserControl
    {
    }
}
