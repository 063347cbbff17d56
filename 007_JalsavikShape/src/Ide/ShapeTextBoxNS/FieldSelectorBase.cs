using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jalsavik.Shape.Ide.ShapeTextBoxNS
{
    /// <summary>
    /// Borderless popup under a ShapeTextBox field; the box keeps the focus and passes its keys on
    /// (the derived selectors subscribe to the box's events in <see cref="_OnSubscribeEvents"/>).
    /// </summary>
    internal class FieldSelectorBase : Form, IFieldSelector
    {
        protected ShapeTextBox _assignedShapeTextBox;
        protected FieldBase _assignedField;
        protected FieldManager _parentFieldManager;
        private bool _created;
        /// <summary>Set while Show() runs: under Mono it moves the focus into the popup for a moment, which is not the box being left.</summary>
        private bool _showing;

        public FieldManager ParentFieldManager
        {
            get { return _parentFieldManager; }
            set { _parentFieldManager = value; }
        }

        public ShapeTextBox AssignedShapeTextBox
        {
            get { return _assignedShapeTextBox; }
        }

        public bool IsSelectorVisible
        {
            get { return _assignedShapeTextBox != null && Visible; }
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>Called by the derived selectors after InitializeComponent.</summary>
        protected void _AfterInitializeComponent()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            KeyPreview = true;
        }

        public void Edit(ShapeTextBox shapeTextBox, FieldBase field)
        {
            if (shapeTextBox == null) throw new ProgrammingException(new ArgumentNullException("shapeTextBox"));
            if (!ReferenceEquals(_assignedShapeTextBox, shapeTextBox))
            {
                if (_assignedShapeTextBox != null)
                    RemoveSelector(_assignedShapeTextBox);
                _assignedShapeTextBox = shapeTextBox;
                shapeTextBox.LostFocus += _assignedShapeTextBox_Left;
                shapeTextBox.VisibleChanged += _assignedShapeTextBox_Left;
                shapeTextBox.Disposed += _assignedShapeTextBox_Left;
                _OnSubscribeEvents();
            }
            _assignedField = field;
            if (!_created)
            {
                _created = true;
                _OnSelectorFirstTimeCreation();
            }
            if (!Visible)
            {
                Point caret = shapeTextBox.GetPositionFromCharIndex(Math.Max(0, field.FullNameStartIndex));
                Point screen = shapeTextBox.PointToScreen(new Point(caret.X, shapeTextBox.Height));
                Rectangle area = Screen.FromPoint(screen).WorkingArea;
                Location = new Point(Math.Max(area.Left, Math.Min(screen.X, area.Right - Width)),
                    screen.Y + Height > area.Bottom ? shapeTextBox.PointToScreen(Point.Empty).Y - Height : screen.Y);
                shapeTextBox._OnFieldSelectorBeforeShown(this);
                _OnSelectorGetsVisible();
                Form owner = shapeTextBox.FindForm();
                if (owner != null && !ReferenceEquals(Owner, owner))
                    Owner = owner;
                _showing = true;
                Show();
                if (!shapeTextBox.Focused)
                    shapeTextBox.Focus();
                _showing = false;
            }
            _OnEdit();
        }

        public void RemoveSelector(ShapeTextBox shapeTextBox)
        {
            if (shapeTextBox == null || !ReferenceEquals(shapeTextBox, _assignedShapeTextBox))
                return;
            _OnUnsubscribeEvents();
            shapeTextBox.LostFocus -= _assignedShapeTextBox_Left;
            shapeTextBox.VisibleChanged -= _assignedShapeTextBox_Left;
            shapeTextBox.Disposed -= _assignedShapeTextBox_Left;
            Hide();
            _assignedShapeTextBox = null;
            _assignedField = null;
            shapeTextBox._OnFieldSelectorAfterRemoved(this);
        }

        /// <summary>Closes the popup when neither the box nor the popup holds the focus, or the box is hidden or disposed.</summary>
        private void _assignedShapeTextBox_Left(object sender, EventArgs e)
        {
            ShapeTextBox shapeTextBox = (ShapeTextBox)sender;
            if ((!_showing && !(shapeTextBox.Focused || ContainsFocus)) || !shapeTextBox.Visible)
                RemoveSelector(shapeTextBox);
        }

        /// <summary>Attach to the assigned box's events.</summary>
        protected virtual void _OnSubscribeEvents()
        {
        }

        /// <summary>Detach from the assigned box's events.</summary>
        protected virtual void _OnUnsubscribeEvents()
        {
        }

        /// <summary>Once, before the selector is first shown: fill the lists.</summary>
        protected virtual void _OnSelectorFirstTimeCreation()
        {
        }

        /// <summary>Each time before the selector gets visible.</summary>
        protected virtual void _OnSelectorGetsVisible()
        {
        }

        /// <summary>The field under the caret (<see cref="_assignedField"/>) is new or changed.</summary>
        protected virtual void _OnEdit()
        {
        }
    }
}
