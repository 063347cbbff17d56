/*
 * Builds the editor for a service-control entity: a "Control service" panel with the service name,
 * three combos filled from StartStopRemoveEnum, the arguments and a wait check box, stacked with a
 * component settings section that edits the same entity. _Load copies the entity's boxed values
 * into the controls. _Save writes each control back through ChangeBoxedHelper.ChangeBoxed, with
 * one command key per field. ActivateSection hooks each control's commit event to _OnValidated and
 * DeactivateSection unhooks them. Both calls, and ChangeEntity, are passed on to the component
 * settings section so it follows this section.
 */
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>Edits a service control entry (WiX ServiceControl): which service, when it is started, stopped or removed; the component settings below.</summary>
    internal class ControlServiceSubsection : EntitySectionBase
    {
        private IyPanel uxServiceP;
        private ShapeTextBox uxServiceName, uxArguments;
        private ComboBox uxStart, uxStop, uxRemove;
        private CheckBox uxWait;
        /// <summary>
        /// A separate section on the same entity; it must be activated, deactivated and switched
        /// together with this one.
        /// </summary>
        private ComponentSettingsSection uxCompSettings;

        public ControlServiceSubsection(ControlServiceEntity entity, Context context)
            : base(entity, "/reference/advanced/services", context)
        {
            // Layout is held until every row is added; the closing ResumeLayout(false) does not
            // force an immediate layout pass.
            SuspendLayout();
            uxServiceP = SectionRows.Panel("uxServiceP", "Control service", ShapeResources.Modify24);
            // y is the running top of the next row: each SectionRows.Add places a row at y and
            // returns the y below it, and Fit sizes the panel to the last returned value.
            int y = 8;
            // The pattern matches only text with at least one character.
            y = SectionRows.Add(uxServiceP, y, "Service name:", uxServiceName = new ShapeTextBox { RegexPattern = "^(.+)$", RegexUse = true, RegexForce = true }, "uxServiceName");
            y = SectionRows.Add(uxServiceP, y, "Start:", uxStart = SectionRows.EnumCombo(typeof(ControlServiceEntity.StartStopRemoveEnum)), "uxStart");
            y = SectionRows.Add(uxServiceP, y, "Stop:", uxStop = SectionRows.EnumCombo(typeof(ControlServiceEntity.StartStopRemoveEnum)), "uxStop");
            y = SectionRows.Add(uxServiceP, y, "Remove:", uxRemove = SectionRows.EnumCombo(typeof(ControlServiceEntity.StartStopRemoveEnum)), "uxRemove");
            y = SectionRows.Add(uxServiceP, y, "Arguments:", uxArguments = new ShapeTextBox(), "uxArguments");
            // A null label because the check box carries its own text.
            y = SectionRows.Add(uxServiceP, y, null, uxWait = new CheckBox { Text = "Wait until the service has started or stopped" }, "uxWait");
            SectionRows.Fit(uxServiceP, y);
            Controls.Add(uxServiceP);
            uxCompSettings = new ComponentSettingsSection(entity, context);
            Controls.Add(uxCompSettings);
            // Index 0 is the front of the z-order, which also sets its docking order against the
            // service panel.
            Controls.SetChildIndex(uxCompSettings, 0);
            AutoScroll = true;
            ResumeLayout(false);
        }

        /// <summary>
        /// Casts the entity held by the base; any other entity type would throw an invalid cast
        /// exception here.
        /// </summary>
        private ControlServiceEntity _entity
        {
            get { return (ControlServiceEntity)_editingEntity; }
        }

        public override void ActivateSection()
        {
            base.ActivateSection();
            // Text boxes report on Validated (focus leaving), combos only on a user-committed
            // choice, and the check box on Click. Setting values in _Load therefore does not
            // trigger _OnValidated.
            uxServiceName.Validated += _OnValidated;
            uxArguments.Validated += _OnValidated;
            uxStart.SelectionChangeCommitted += _OnValidated;
            uxStop.SelectionChangeCommitted += _OnValidated;
            uxRemove.SelectionChangeCommitted += _OnValidated;
            uxWait.Click += _OnValidated;
            uxCompSettings.ActivateSection();
        }

        public override void DeactivateSection()
        {
            // Every handler added in ActivateSection is removed here, so a later reactivation
            // fires _OnValidated once per event rather than twice.
            uxCompSettings.DeactivateSection();
            uxServiceName.Validated -= _OnValidated;
            uxArguments.Validated -= _OnValidated;
            uxStart.SelectionChangeCommitted -= _OnValidated;
            uxStop.SelectionChangeCommitted -= _OnValidated;
            uxRemove.SelectionChangeCommitted -= _OnValidated;
            uxWait.Click -= _OnValidated;
            base.DeactivateSection();
        }

        public override void ChangeEntity(EntityBase entity)
        {
            base.ChangeEntity(entity);
            // The base switches _editingEntity; without this call the component settings would go
            // on editing the previous entity.
            uxCompSettings.ChangeEntity(entity);
        }

        protected override void _Load()
        {
            uxServiceName.Text = _entity.ServiceName.Value;
            uxArguments.Text = _entity.Arguments.Value;
            // The combos must hold the enum values themselves, because _Save unboxes SelectedItem
            // straight back to StartStopRemoveEnum.
            uxStart.SelectedItem = _entity.Start.Value;
            uxStop.SelectedItem = _entity.Stop.Value;
            uxRemove.SelectedItem = _entity.Remove.Value;
            uxWait.Checked = _entity.Wait.Value;
        }

        protected override void _Save()
        {
            // One ChangeBoxed per field, each with its own command key and a sub-context built
            // from the control's Name, so the names given to SectionRows.Add are part of what is
            // saved.
            ChangeBoxedHelper.ChangeBoxed("Commands.Services.Modify.Name", _entity.ServiceName, uxServiceName.Text, SectionContext.NewSubContext(uxServiceName.Name));
            ChangeBoxedHelper.ChangeBoxed("Commands.Services.Modify.Arguments", _entity.Arguments, uxArguments.Text, SectionContext.NewSubContext(uxArguments.Name));
            ChangeBoxedHelper.ChangeBoxed("Commands.Services.Modify.Start", _entity.Start, (ControlServiceEntity.StartStopRemoveEnum)uxStart.SelectedItem, SectionContext.NewSubContext(uxStart.Name));
            ChangeBoxedHelper.ChangeBoxed("Commands.Services.Modify.Stop", _entity.Stop, (ControlServiceEntity.StartStopRemoveEnum)uxStop.SelectedItem, SectionContext.NewSubContext(uxStop.Name));
            ChangeBoxedHelper.ChangeBoxed("Commands.Services.Modify.Remove", _entity.Remove, (ControlServiceEntity.StartStopRemoveEnum)uxRemove.SelectedItem, SectionContext.NewSubContext(uxRemove.Name));
            ChangeBoxedHelper.ChangeBoxed("Commands.Services.Modify.Wait", _entity.Wait, uxWait.Checked, SectionContext.NewSubContext(uxWait.Name));
        }
    }
}
