/*
 * Implements a tree node whose icon reflects one of three check states, optionally shown as hot,
 * pressed or disabled. Each change to State, StateModifier or Enabled calls _ApplyState. That
 * method works out a single image index and writes it to both the base ImageIndex and the base
 * SelectedImageIndex, so the node's icon is the same whether or not it is selected. The public
 * image properties are hidden, so through this type callers cannot override the computed index.
 */
using System.Windows.Forms;

namespace Jalsavik.Controls
{
    public class TreeNodeTriState : TreeNode
    {
        #region public enums
        public enum StateEnum
        {
            Unchecked = 0,
            Checked = 1,
            Mixed = 2
        };
        /// <summary>
        /// Values step by three so that adding a StateEnum value gives a unique index. The tree's
        /// ImageList must therefore hold three images (unchecked, checked, mixed) for each
        /// modifier, in this order.
        /// </summary>
        public enum StateModifierEnum
        {
            Normal = 0,
            Hot = 3,
            Pressed = 6,
            Disabled = 9,
        };
        #endregion

        #region constructors
        public TreeNodeTriState()
        {
            _Init();
        }
        public TreeNodeTriState(string text)
            : base(text)
        {
            _Init();
        }
        /// <summary>
        /// Both constructors call this, so a new node starts unchecked, normal and enabled, and its
        /// image index (0) is already applied.
        /// </summary>
        private void _Init()
        {
            _state = StateEnum.Unchecked;
            _stateModifier = StateModifierEnum.Normal;
            _enabled = true;
            _ApplyState();
        }
        #endregion

        #region internal state logic
        private StateEnum _state;
        private StateModifierEnum _stateModifier;
        private bool _enabled;
        /// <summary>
        /// Example: Checked (1) with Hot (3) gives index 4. When disabled, the stored modifier is
        /// ignored: Mixed (2) gives 2 + 9 = 11. The stored modifier is kept, so re-enabling the
        /// node restores it.
        /// </summary>
        private void _ApplyState()
        {
            int index = (int)_state + (int)_stateModifier;
            if (!_enabled)
                index = (int)_state + (int)StateModifierEnum.Disabled;
            // Writes through base because the same-named properties below are hidden and throw on
            // set.
            base.ImageIndex = index;
            base.SelectedImageIndex = index;
        }
        public StateEnum State { get { return _state; } set { _state = value; _ApplyState(); } }
        public StateModifierEnum StateModifier { get { return _stateModifier; } set { _stateModifier = value; _ApplyState(); } }
        public bool Enabled { get { return _enabled; } set { _enabled = value; _ApplyState(); } }
        #endregion

        /// <summary>
        /// Every setter of the hidden image properties calls this, so any assignment through a
        /// TreeNodeTriState reference throws.
        /// </summary>
        private void _YouCantDoThat()
        {
            throw new ProgrammingException(1, "This property is internally used by this class. You can't use it.");
        }

        #region ImageIndex, ImageKey, SelectedImageIndex, SelectedImageKey
        /// <summary>
        /// Intentionally hidden property (clobbered). You can't set ImageIndex in
        /// this class.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        new public int ImageIndex { get { return -1; } set { _YouCantDoThat(); } }

        /// <summary>
        /// Intentionally hidden property (clobbered). You can't set ImageKey in
        /// this class.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        new public string ImageKey { get { return ""; } set { _YouCantDoThat(); } }

        /// <summary>
        /// Intentionally hidden property (clobbered). You can't set SelectedImageIndex in
        /// this class.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        new public int SelectedImageIndex { get { return -1; } set { _YouCantDoThat(); } }

        /// <summary>
        /// Intentionally hidden property (clobbered). You can't set SelectedImageKey in
        /// this class.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        new public string SelectedImageKey { get { return ""; } set { _YouCantDoThat(); } }
        #endregion
    }
}
