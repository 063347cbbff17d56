/*
 * Edits one UIControlCondition through an action drop-down and a condition text box. The
 * constructor fills the drop-down with the names of WixAET_Condition_Action_Enum, so _Load and
 * _Save move between the entity's enum value and the list text by name. _Load selects the matching
 * name and copies the condition text, and _Save writes both back through ChangeBoxedHelper.
 * ActivateSection routes validation and committed selection changes to _OnValidated, and
 * DeactivateSection removes the same three handlers.
 */
using System;
using System.Windows.Forms;

using Jalsavik.Shape.WixBase;

using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    internal partial class UIAdvConditionSubsection : EntitySectionBase
    {
        public UIAdvConditionSubsection()
        {
            _EnsureDesignTime();
            InitializeComponent();
        }

        public UIAdvConditionSubsection(UIControlCondition entity, Context context)
            : base(entity, "/reference/setupdesign/dialogeditor", context)
        {
            InitializeComponent();

            // The list is cleared first so that only the enum names are offered, in the order
            // Enum.GetNames returns them.
            uxActions.Items.Clear();
            foreach (string value in Enum.GetNames(typeof(WixAET_Condition_Action_Enum)))
            {
                uxActions.Items.Add(value);
            }
        }

        public override void ActivateSection()
        {
            base.ActivateSection();
            uxActions.Validated += _OnValidated;
            uxActions.SelectionChangeCommitted += _OnValidated;
            uxCondition.Validated += _OnValidated;
        }

        public override void DeactivateSection()
        {
            uxActions.Validated -= _OnValidated;
            uxActions.SelectionChangeCommitted -= _OnValidated;
            uxCondition.Validated -= _OnValidated;
            // The handlers are detached before the base deactivation, mirroring ActivateSection,
            // which attaches them after the base call.
            base.DeactivateSection();
        }

        private UIControlCondition _entity
        {
            get
            {
                return (UIControlCondition)_editingEntity;
            }
        }

        protected override void _Load()
        {
            foreach (string action in uxActions.Items)
            {
                // If the entity's action matches no enum name, no item matches and the drop-down
                // keeps whatever selection it already had.
                if (action == Enum.GetName(typeof(WixAET_Condition_Action_Enum), _entity.Action.Value))
                {
                    uxActions.SelectedItem = action;
                }
            }
            uxCondition.Text = _entity.Condition.Value;
        }

        protected override void _Save()
        {
            ChangeBoxedHelper.ChangeBoxed<string>("Commands.UI.Modify.Condition", _entity.Condition, uxCondition.Text, (Context)uxCondition.Name);
            // The selected text is turned back into the enum value with Enum.Parse, which relies
            // on the list holding exactly the names added in the constructor.
            ChangeBoxedHelper.ChangeBoxed<WixAET_Condition_Action_Enum>("Commands.UI.Modify.Action", _entity.Action, (WixAET_Condition_Action_Enum)Enum.Parse(typeof(WixAET_Condition_Action_Enum), (string)uxActions.SelectedItem), (Context)uxActions.Name);
        }
    }
}
