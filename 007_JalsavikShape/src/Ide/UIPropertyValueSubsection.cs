using System;
using System.Windows.Forms;

namespace Jalsavik.Shape.Ide
{
    internal partial class UIPropertyValueSubsection : UIPropertySubsection
    {
        #region Constructors

        public UIPropertyValueSubsection(Project.UIControlEntity controlEntity, Context context)
            : base(controlEntity, context)
        {
            this.InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Activate the section making it visible within the editor. Attach change events.
        /// </summary>
        public override void ActivateSection()
        {
            // Activate
            base.ActivateSection();

            // Attach more events
            this.uxValue.Validated += this._OnValidated;
        }

        /// <summary>
        /// Deactivate the section making it become invisible and detaching its change events.
        /// Any pending changes must be committed to the entity before deactivating (hiding).
        /// </summary>
        public override void DeactivateSection()
        {
            // Dettach more events
            this.uxValue.Validated -= this._OnValidated;

            // Deactivate
            base.DeactivateSection();
        }

        #endregion

        #region Protected Methods

        protected override void _Load()
        {
            // A radio button's property and its indirect flag belong to the group behind it.
            // Without a group, the selection is cleared.
            if (_entity.Type == Ide.UI.UIControlTypesEnum.RadioButton)
            {
                Project.UIControlEntity rbGroup = _entity.GetRadioButtonGroupBehind();
                if (rbGroup != null)
                {
                    this.uxProperty.SelectedTag = rbGroup.Property.Value;
                    this.uxIndirect.Checked = rbGroup.IndirectProperty.Value;
                }
                else
                    this.uxProperty.SelectedTag = null;
            }
            else
            {
                base._Load();
            }

            this.uxValue.Text = _entity.CheckedPropertyValue.Value;
            // Shown only for radio buttons, because saving changes the property of the whole
            // group.
            this.uxRadioButtonWarningL.Visible = _entity.Type == Ide.UI.UIControlTypesEnum.RadioButton;
        }

        protected override void _Save()
        {
            if (_entity.Type == Ide.UI.UIControlTypesEnum.RadioButton)
            {
                Project.UIControlEntity rbGroup = _entity.GetRadioButtonGroupBehind();
                // Without a group, a radio button's property choice is not saved, but its checked
                // value still is.
                if (rbGroup != null)
                    this._SavePropertyToEntity(rbGroup);
            }
            else
            {
                base._Save();
            }

            // The checked value always belongs to the edited control itself, whatever its type.
            Project.ChangeBoxedHelper.ChangeBoxed<string>("Commands.UI.Modify.CheckedPropertyValue", _entity.CheckedPropertyValue, this.uxValue.Text, this.uxValue.Name);
        }

        #endregion
    }
}
