/*
 * Edits a UIControlPublish entity: _Load fills the event combo, argument, condition and property
 * value controls from the entity, and _Save writes each one back through
 * ChangeBoxedHelper.ChangeBoxed with a command name and the source control's name. The constructor
 * fills the event list once from the EventType enum names. ActivateSection and DeactivateSection
 * add and remove the shared _OnValidated handler on every input. The argument has two inputs at
 * the same spot, a text box and an entity picker. _Load decides which one is visible, and _Save
 * reads that visibility to choose the value to store.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    internal partial class UIAdvPublishSubsection : EntitySectionBase
    {

        /// <summary>
        /// This parameterless constructor only builds the controls; the event combo stays empty and
        /// no entity reaches the base.
        /// </summary>
        public UIAdvPublishSubsection()
        {
            this._EnsureDesignTime();

            this.InitializeComponent();
        }

        /// <summary>
        /// Each uxEvents item text is an exact EventType name, which _Load compares against and
        /// _Save parses back with Enum.Parse.
        /// </summary>
        public UIAdvPublishSubsection(UIControlPublish entity, Context context)
            : base(entity, "/reference/setupdesign/dialogeditor", context)
        {
            this.InitializeComponent();

            // Add the items to the combos
            uxEvents.Items.Clear();
            foreach (string s in Enum.GetNames(typeof(UIControlEntity.EventType)))
            {
                uxEvents.Items.Add(s);
            }
        }

        /// <summary>
        /// Base activation runs before hooking, and DeactivateSection unhooks before calling the
        /// base, mirroring this order; each += adds another delegate, so an activate without a
        /// matching deactivate would make _OnValidated run twice per event.
        /// </summary>
        public override void ActivateSection()
        {
            base.ActivateSection();

            // Hook events
            uxEvents.Validated += _OnValidated;
            // SelectionChangeCommitted fires on a user pick, not on the SelectedItem assignment in
            // _Load, so loading does not trigger the handler through it.
            uxEvents.SelectionChangeCommitted += _OnValidated;
            
            uxArgument.Validated += _OnValidated;
            uxCondition.Validated += _OnValidated;
            uxArgumentRef.Validated += _OnValidated;
            uxArgumentRef.SelectionChangeCommitted += _OnValidated;
            uxPropertyValue.Validated += _OnValidated;
        }

        public override void DeactivateSection()
        {
            // Unhook events
            uxEvents.Validated -= _OnValidated;
            uxEvents.SelectionChangeCommitted -= _OnValidated;
            
            uxArgument.Validated -= _OnValidated;
            uxCondition.Validated -= _OnValidated;
            uxArgumentRef.Validated -= _OnValidated;
            uxArgumentRef.SelectionChangeCommitted -= _OnValidated;
            uxPropertyValue.Validated -= _OnValidated;

            base.DeactivateSection();
        }

        private UIControlPublish _entity { get { return (UIControlPublish)_editingEntity; } }

        protected override void _Load()
        {
            // Select action
            foreach (string s in uxEvents.Items)
            {
                // Enum.GetName returns null for a value with no named member, so then no item
                // matches and the combo keeps its previous selection.
                if (s == Enum.GetName(typeof(UIControlEntity.EventType), _entity.Event.Value))
                    uxEvents.SelectedItem = s;
            }

            // These five events take an entity as argument, and the switch fills the picker from
            // the matching project collection; for example, SetProperty lists the project's
            // properties.
            if (_entity.Event.Value == UIControlEntity.EventType.NewDialog || _entity.Event.Value == UIControlEntity.EventType.SpawnDialog || _entity.Event.Value == UIControlEntity.EventType.SpawnWaitDialog || _entity.Event.Value == UIControlEntity.EventType.DoAction || _entity.Event.Value == UIControlEntity.EventType.SetProperty)
            {
                // Get entity list
                List<EntityBase> entities = new List<EntityBase>();

                switch (_entity.Event.Value)
                {
                    case UIControlEntity.EventType.SetProperty:
                        {
                            // Add properties
                            foreach (PropertyEntity p in _entity.ProjectData.Properties.SubEntities)
                                entities.Add(p);

                            break;
                        }
                    case UIControlEntity.EventType.NewDialog:
                    case UIControlEntity.EventType.SpawnDialog:
                    case UIControlEntity.EventType.SpawnWaitDialog:
                        {
                            // Add dlgs
                            foreach (UIDialogEntityBase u in _entity.ProjectData.UI.SubEntities)
                                entities.Add(u);

                            break;
                        }
                    case UIControlEntity.EventType.DoAction:
                        {
                            // Add custom actions
                            foreach (CustomActionBaseEntity u in _entity.ProjectData.CustomActions.SubEntities)
                                entities.Add(u);

                            break;
                        }

                }

                // Enable/disable and add refs
                uxArgument.Visible = false;
                // Both controls sit at the same place on the panel, so exactly one is shown; _Save
                // checks uxArgument.Visible to choose which one to read.
                uxArgumentRef.Visible = true;

                uxArgumentRef.Items.Clear();
                foreach (EntityBase e in entities)
                {
                    // The entity itself goes in Tag, so a picked row maps back to the object that
                    // _Save stores as the argument.
                    ListViewItem lvi = new ListViewItem(e.DisplayName);
                    lvi.Tag = e;

                    uxArgumentRef.Items.Add(lvi);
                }

                // Select the item
                if (!uxArgumentRef.SelectItemByTag(_entity.Argument.Value))
                {
                    // Select by text instead
                    if (_entity.Argument.Value is string)
                        uxArgumentRef.SelectItemByText((string)_entity.Argument.Value);
                }
            }
            else
            {
                // Just use a text box
                uxArgument.Visible = true;
                uxArgumentRef.Visible = false;

                // A non-string argument shows as an empty box rather than as its ToString text.
                uxArgument.Text = (_entity.Argument.Value as string) ?? "";
            }

            uxCondition.Text = _entity.Condition.Value;
            uxPropertyValue.SetLocBoxed(_entity.PropertyValue.Value, _entity.PropertyValue, new ShapeTextBox.DeleteCmdHandler(_OnShapeTextBoxDeleteCurrentLanguage));
            // The value box is shown only for SetProperty, yet _Save writes uxPropertyValue.Text
            // back for every event.
            uxPropertyValue.Visible = (_entity.Event.Value == UIControlEntity.EventType.SetProperty);
            uxPropertyValueL.Visible = (_entity.Event.Value == UIControlEntity.EventType.SetProperty);
        }

        protected override void _Save()
        {
            ChangeBoxedHelper.ChangeBoxed("Commands.UI.Modify.Event", _entity.Event, (UIControlEntity.EventType)Enum.Parse(typeof(UIControlEntity.EventType), (string)uxEvents.SelectedItem), uxEvents.Name);
            ChangeBoxedHelper.ChangeBoxed<string>("Commands.UI.Modify.Condition", _entity.Condition, uxCondition.Text, uxCondition.Name);

            // The visibility set in _Load decides the source: free text from uxArgument, or the
            // Tag entity of the item picked in uxArgumentRef.
            if (uxArgument.Visible)
                ChangeBoxedHelper.ChangeBoxed<object>("Commands.UI.Modify.Argument", _entity.Argument, uxArgument.Text, uxArgument.Name);
            else
                ChangeBoxedHelper.ChangeBoxed<object>("Commands.UI.Modify.Argument", _entity.Argument, uxArgumentRef.SelectedListViewItemTag, uxArgumentRef.Name);

            ChangeBoxedHelper.ChangeBoxed<string>("Commands.UI.Modify.PropertyValue", _entity.PropertyValue, uxPropertyValue.Text, uxPropertyValue.Name);
        }
    }
}
