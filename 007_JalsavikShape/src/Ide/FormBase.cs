using System.Windows.Forms;

namespace Jalsavik.Shape.Ide
{
    /// <summary>Common base of the IDE's dialog windows (options, about, demo notice, ...).</summary>
    internal class FormBase : Form
    {
    }
}
