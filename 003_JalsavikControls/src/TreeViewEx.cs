using System.Windows.Forms;

namespace Jalsavik.Controls
{
    /// <summary>
    /// Custom TreeView with additional events and properties
    /// </summary>
    public class TreeViewEx : TreeView
    {
        #region "Variables"

        /// <summary>
        /// Is the node in InLabelEdit mode
        /// </summary>
        private bool _inLabelEdit = false;

        #endregion

        #region "Props"

        /// <summary>
        /// Runtime state only, so it is hidden from the designer and never serialized.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden),
         System.ComponentModel.Browsable(false)]
        public bool InLabelEdit
        {
            get
            {
                return _inLabelEdit;
            }
        }

        #endregion

        #region "Event Overrides"

        protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnBeforeLabelEdit(e);

            // Set after the base call, so BeforeLabelEdit handlers still read false; an edit they cancel does not begin.
            _inLabelEdit = !e.CancelEdit;
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);

            // Cleared after the base call, so AfterLabelEdit handlers still read true.
            _inLabelEdit = false;
        }

        #endregion
    }
}
