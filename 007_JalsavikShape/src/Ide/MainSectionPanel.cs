using System.Windows.Forms;

namespace Jalsavik.Shape.Ide
{
    /// <summary>The scrolling body of a section: fills the section and scrolls when the section is smaller than its content.</summary>
    internal class MainSectionPanel : Panel
    {
        public MainSectionPanel()
        {
            Dock = DockStyle.Fill;
            AutoScroll = true;
            Padding = new Padding(5);
        }
    }
}
