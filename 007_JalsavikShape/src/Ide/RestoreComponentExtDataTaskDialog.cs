using System.Windows.Forms;

namespace Jalsavik.Shape.Ide
{
    /// <summary>Asks whether sub-folders and files that set their own features should take the folder's features again.</summary>
    internal static class RestoreComponentExtDataTaskDialog
    {
        /// <summary>0: restore them (take the folder's features); 1: keep their own.</summary>
        public static int ShowTaskDialog()
        {
            DialogResult result = MessageBox.Show(new LocString("RestoreComponentExtData.Question"), Application.ProductName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            return result == DialogResult.Yes ? 0 : 1;
        }
    }
}
