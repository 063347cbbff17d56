/*
 * Edits the project's property list and, below it, one chosen property, with the variables section
 * underneath. The list view raises EditProperty. _EditProperty then stores the previously shown
 * property, switches _currentProperty and reloads, so typed edits always go to the property they
 * were typed for. _Load refreshes the list, forgets _currentProperty once it is no longer in the
 * list, and hides the property panel when nothing is shown. Additions, removals and edits all run
 * as CommandController commands, and edit contexts carry the property as SUBENTITY, so undo and
 * redo can come back through _ShowSubEntity to reopen it. Activation and deactivation are
 * forwarded to the nested VariablesSection inside this section's own handler attach and detach.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Project;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// The project's properties (<see cref="PropertiesListView"/>, with the implicit ones; "Edit..." opens the name
    /// and default value of one below the list) and, under them, its variables (<see cref="VariablesSection"/>).
    /// </summary>
    internal class PropertiesSection : EntitySectionBase
    {
        private IyPanel uxPropertiesP;
        private ToolStripEx uxToolbar;
        private ToolStripButton uxRemTS;
        private PropertiesListView uxProperties;
        private IyPanel uxPropertyP;
        private ShapeTextBox uxName, uxValue;
        private VariablesSection uxVariables;
        private PropertyEntity _currentProperty;

        public PropertiesSection(PropertiesEntity properties, Context context)
            : base(properties, "/reference/advanced/properties", context)
        {
            // the name and default value shown are those of a property under the list entity
            _autoReloadMode = AutoReloadMode.WhenThisOrSubEntityChanges;
            SuspendLayout();
            uxToolbar = new ToolStripEx { Name = "uxToolbar", Dock = DockStyle.Top };
            // The remove button is kept in a field so that _SetEntityDependantControlStates can
            // enable it only while a list row is selected.
            uxRemTS = new ToolStripButton("Remove property", Properties.Resources.Remove16, delegate { _RemoveProperty(); }, "uxRemTS");
            uxToolbar.Items.AddRange(new ToolStripItem[] { new ToolStripButton("Add property", Properties.Resources.Add16, delegate { _AddProperty(); }, "uxAddTS"), uxRemTS });
            uxProperties = new PropertiesListView { Name = "uxProperties", Dock = DockStyle.Fill };
            uxProperties.EditProperty += _EditProperty;
            uxProperties.SelectedIndexChanged += delegate { _SetEntityDependantControlStates(); };
            uxPropertiesP = SectionRows.Panel("uxPropertiesP", "Properties", ShapeResources.ProductInfo32);
            uxPropertiesP.Size = new Size(400, 260);
            uxPropertiesP.Panel.Controls.Add(uxProperties);
            uxPropertiesP.Panel.Controls.Add(uxToolbar);

            uxPropertyP = SectionRows.Panel("uxPropertyP", "Property", null);
            // an MSI property name: letters, digits, '_' and '.', not starting with a digit or '.'
            int y = SectionRows.Add(uxPropertyP, 8, "Name:", uxName = new ShapeTextBox { RegexPattern = "^([A-Za-z_][A-Za-z0-9_.]*)$", RegexUse = true, RegexForce = true }, "uxName");
            y = SectionRows.Add(uxPropertyP, y, "Default value:", uxValue = new ShapeTextBox(), "uxValue");
            SectionRows.Fit(uxPropertyP, y);
            // Hidden until a property is chosen; _Load sets its visibility on every load.
            uxPropertyP.Visible = false;

            uxVariables = new VariablesSection(properties.ProjectData.Variables, SectionContext) { Dock = DockStyle.Top, Height = 300 };
            Controls.Add(uxVariables);
            Controls.Add(uxPropertyP);
            Controls.Add(uxPropertiesP);
            AutoScroll = true;
            ResumeLayout(false);
            // The list is filled once here, after the controls exist; later refreshes come from
            // _Load calling Reload.
            uxProperties.Init(properties);
        }

        private PropertiesEntity _properties
        {
            get { return (PropertiesEntity)_editingEntity; }
        }

        public override void ActivateSection()
        {
            base.ActivateSection();
            uxName.Validated += _OnValidated;
            uxValue.Validated += _OnValidated;
            uxVariables.ActivateSection();
        }

        public override void DeactivateSection()
        {
            uxVariables.DeactivateSection();
            uxName.Validated -= _OnValidated;
            uxValue.Validated -= _OnValidated;
            base.DeactivateSection();
        }

        private void _EditProperty(PropertyEntity property)
        {
            // The boxes still hold the old property's values, so they are written back before
            // _currentProperty changes. This is skipped when no property was shown or the section
            // is not activated.
            if (IsSectionActivated && _currentProperty != null)
                Save();
            _currentProperty = property;
            // Load then reads the newly chosen property into the name and value boxes.
            Load();
            uxName.Focus();
        }

        protected override void _Load()
        {
            uxProperties.Reload();
            // A property that has left the list, for example through the remove button or an
            // undone addition, stops being shown and its panel is hidden.
            if (_currentProperty != null && !_properties.Contains(_currentProperty))
                _currentProperty = null;
            uxPropertyP.Visible = _currentProperty != null;
            if (_currentProperty == null)
                return;
            uxPropertyP.Text = _currentProperty.PropertyName;
            uxName.Text = _currentProperty.MSIPropertyName.Value;
            // Unlike the name, the default value is bound to its boxed value with a handler for
            // deleting the current language's text.
            uxValue.SetLocBoxed(_currentProperty.DefaultValue.Value, _currentProperty.DefaultValue, new ShapeTextBox.DeleteCmdHandler(_OnShapeTextBoxDeleteCurrentLanguage));
        }

        protected override void _Save()
        {
            // With no property shown there is nothing to store.
            if (_currentProperty == null)
                return;
            ChangeBoxedHelper.ChangeBoxed("Commands.Properties.Modify.Name", _currentProperty.MSIPropertyName, uxName.Text, _PropertyContext(uxName));
            ChangeBoxedHelper.ChangeBoxed("Commands.Properties.Modify.Value", _currentProperty.DefaultValue, uxValue.Text, _PropertyContext(uxValue));
        }

        /// <summary>The context of a change of the shown property, made in the control.</summary>
        private Context _PropertyContext(Control control)
        {
            // The intermediate empty sub context carries the property as SUBENTITY, and the
            // control's name becomes the final sub context. A command made with this context
            // therefore records both which property and which box it changed.
            Context context = SectionContext.NewSubContext("");
            context.Data[SUBENTITY] = _currentProperty;
            return context.NewSubContext(control.Name);
        }

        /// <summary>Undo/redo of a property's name or value open that property.</summary>
        protected override SectionBase _ShowSubEntity(EntityBase subEntity)
        {
            PropertyEntity property = subEntity as PropertyEntity;
            // Only a property that is still in this list and not already shown is opened. In every
            // case the section itself is returned.
            if (property != null && property != _currentProperty && _properties.Contains(property))
                _EditProperty(property);
            return this;
        }

        protected override void _SetEntityDependantControlStates()
        {
            uxRemTS.Enabled = uxProperties.SelectedEntity != null;
        }

        private void _AddProperty()
        {
            // The ID manager derives a fresh ID from "NEWPROPERTY". The addition runs as a command
            // so it can be undone, and the new property is then opened for editing at once.
            PropertyEntity property = new PropertyEntity(SerializationContext.Empty, _properties, _properties.IDManager.GetNewId("NEWPROPERTY"));
            CommandController.ExecuteCommand(new AddSubEntityCommand<PropertiesEntity, PropertyEntity>(property, _properties,
                new LocString("Commands.Properties.Add", property.PropertyName), SectionContext.NewSubContext(uxProperties.Name)));
            _EditProperty(property);
        }

        /// <summary>Removes the selected property with what refers to it, in one undoable step.</summary>
        private void _RemoveProperty()
        {
            PropertyEntity property = uxProperties.SelectedEntity;
            if (property == null)
                return;
            // The references manager returns the commands that clean up references to the
            // property, or null when deletion must not go ahead, in which case nothing is removed.
            List<CommandBase> referenceCommands = _properties.ProjectData.ReferencesManager.CheckBeforeDeleting(property);
            if (referenceCommands == null)
                return;
            // The reference clean-up commands are queued before the removal, and all of them run
            // as one list under one description, so a single undo restores the property together
            // with its references.
            CommandController.AddCommandsToList(referenceCommands);
            string description = new LocString("Commands.Properties.Remove", property.PropertyName);
            CommandController.AddCommandToList(new RemoveSubEntityCommand<PropertiesEntity, PropertyEntity>(_properties, new List<PropertyEntity> { property }, description, SectionContext.NewSubContext(uxProperties.Name)));
            CommandController.ExecuteCommandList(description);
        }
    }
}
