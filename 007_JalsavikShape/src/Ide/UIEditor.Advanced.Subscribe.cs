/*
 * Edits a UIControlSubscribe entity with two drop-down lists, one for the event and one for the
 * attribute, each filled in the constructor from its enum's names. _Load selects the items whose
 * text equals the entity's current names. _Save parses the selected texts back into enum values
 * and passes each to ChangeBoxedHelper.ChangeBoxed with a command name and the control's name.
 * ActivateSection and DeactivateSection add and remove the shared _OnValidated handler on both
 * lists.
 */
using System;
using System.Windows.Forms;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    internal partial class UIAdvSubscribeSubsection : EntitySectionBase
    {
        public UIAdvSubscribeSubsection()
        {
            this._EnsureDesignTime();

            this.InitializeComponent();
        }

        public UIAdvSubscribeSubsection(UIControlSubscribe entity, Context context)
            : base(entity, "/reference/setupdesign/dialogeditor", context)
        {
            this.InitializeComponent();

            // Add the items to the combos
            uxEvents.Items.Clear();
            foreach (string s in Enum.GetNames(typeof(UIControlEntity.EventType)))
            {
                uxEvents.Items.Add(s);
            }

            uxAttr.Items.Clear();
            foreach (string s in Enum.GetNames(typeof(UIControlSubscribe.AttributeType)))
            {
                uxAttr.Items.Add(s);
            }
            
        }

        /// <summary>
        /// Hooks are added after base activation and removed before base deactivation; the pairs
        /// must match, since each += adds another delegate.
        /// </summary>
        public override void ActivateSection()
        {
            base.ActivateSection();

            // Hook events
            uxEvents.Validated += _OnValidated;
            uxEvents.SelectionChangeCommitted += _OnValidated;
            uxAttr.Validated += _OnValidated;
            uxAttr.SelectionChangeCommitted += _OnValidated;
        }

        public override void DeactivateSection()
        {
            // Unhook events
            uxEvents.Validated -= _OnValidated;
            uxEvents.SelectionChangeCommitted -= _OnValidated;
            uxAttr.Validated -= _OnValidated;
            uxAttr.SelectionChangeCommitted -= _OnValidated;

            base.DeactivateSection();
        }

        private UIControlSubscribe _entity { get { return (UIControlSubscribe)_editingEntity; } }

        protected override void _Load()
        {
            // Select type
            foreach (string s in uxEvents.Items)
            {
                if (s == Enum.GetName(typeof(UIControlEntity.EventType), _entity.Event.Value))
                    uxEvents.SelectedItem = s;
            }

            foreach (string s in uxAttr.Items)
            {
                // If the attribute value has no enum name, GetName gives null, nothing matches,
                // and uxAttr keeps whatever was selected before.
                if (s == Enum.GetName(typeof(UIControlSubscribe.AttributeType), _entity.Attribute.Value))
                    uxAttr.SelectedItem = s;
            }
        }

        protected override void _Save()
        {
            ChangeBoxedHelper.ChangeBoxed("Commands.UI.Modify.Event", _entity.Event, (UIControlEntity.EventType)Enum.Parse(typeof(UIControlEntity.EventType), (string)uxEvents.SelectedItem), uxEvents.Name);
            // Both lists use the DropDownList style, so any selected item is one of the enum names
            // added in the constructor.
            ChangeBoxedHelper.ChangeBoxed("Commands.UI.Modify.Attribute", _entity.Attribute, (UIControlSubscribe.AttributeType)Enum.Parse(typeof(UIControlSubscribe.AttributeType), (string)uxAttr.SelectedItem), uxAttr.Name);
        }
    }
}
