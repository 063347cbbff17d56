/*
 * Edits the "Add/Remove Programs" properties of a project, each stored as a PropertyARP sub-entity
 * of the project's Properties collection and looked up by its ARP* id. _Load copies those values
 * into the checkboxes and text boxes; a property that is missing reads as "" (unchecked or empty).
 * _Save compares each control with the stored value and runs a ChangePropertyARPValue command only
 * where they differ. ActivateSection and DeactivateSection attach and detach the same event
 * handlers, so they must stay paired. The product icon bypasses _Save: a resource selector popup's
 * Finished event removes the ARPPRODUCTICON property, or creates it and points its boxed icon at
 * the chosen image.
 */
using Jalsavik.Shape.Project;
using Jalsavik.Controls;
using Jalsavik.Project;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Jalsavik.Shape.Ide {
    internal partial class ProductARPSection : EntitySectionBase {
        /// <summary>
        /// Kept in a field so uxResourceSelector_Finished can close the popup that
        /// uxSelectIcon_Click opened; each click replaces it.
        /// </summary>
        private ResourceSelectorPopup _resourceSelectorPopup;

        public ProductARPSection(PropertiesEntity properties, Context context) : 
                base(properties, "/reference/general/arp", context) {
            this.InitializeComponent();
            // Set after InitializeComponent, so the section reloads when the properties entity or
            // any of its sub-entities changes.
            _autoReloadMode = EntitySectionBase.AutoReloadMode.WhenThisOrSubEntityChanges;
        }

        /// <summary>
        /// Checkboxes listen to Click as well as Validated, so a toggle reaches _OnValidated
        /// without focus leaving the box; text boxes listen only to Validated.
        /// </summary>
        public override void ActivateSection() {
            base.ActivateSection();
            uxHide.Validated += this._OnValidated;
            uxHide.Click += this._OnValidated;
            uxNoRepair.Validated += this._OnValidated;
            uxNoRepair.Click += this._OnValidated;
            uxNoRemove.Validated += this._OnValidated;
            uxNoRemove.Click += this._OnValidated;
            uxNoModify.Validated += this._OnValidated;
            uxNoModify.Click += this._OnValidated;
            uxPublisherUrl.Validated += this._OnValidated;
            uxContact.Validated += this._OnValidated;
            uxSupportUrl.Validated += this._OnValidated;
            uxSupportTel.Validated += this._OnValidated;
            uxReadme.Validated += this._OnValidated;
            uxUpdatesUrl.Validated += this._OnValidated;
            uxComments.Validated += this._OnValidated;
        }

        /// <summary>
        /// Must detach exactly the handlers ActivateSection attached; a missing line here would
        /// leave a second subscription after the next activation.
        /// </summary>
        public override void DeactivateSection() {
            uxHide.Validated -= this._OnValidated;
            uxHide.Click -= this._OnValidated;
            uxNoRepair.Validated -= this._OnValidated;
            uxNoRepair.Click -= this._OnValidated;
            uxNoRemove.Validated -= this._OnValidated;
            uxNoRemove.Click -= this._OnValidated;
            uxNoModify.Validated -= this._OnValidated;
            uxNoModify.Click -= this._OnValidated;
            uxPublisherUrl.Validated -= this._OnValidated;
            uxContact.Validated -= this._OnValidated;
            uxSupportUrl.Validated -= this._OnValidated;
            uxSupportTel.Validated -= this._OnValidated;
            uxReadme.Validated -= this._OnValidated;
            uxUpdatesUrl.Validated -= this._OnValidated;
            uxComments.Validated -= this._OnValidated;
            base.DeactivateSection();
        }
        
        protected override void _Load() {
            Log.CI();
            // A flag is checked only when the stored value is exactly "1"; a missing property
            // yields "" and so unchecked.
            this.uxHide.Checked = (this._GetPropertyValue("ARPSYSTEMCOMPONENT") == "1");
            this.uxNoRepair.Checked = (this._GetPropertyValue("ARPNOREPAIR") == "1");
            this.uxNoRemove.Checked = (this._GetPropertyValue("ARPNOREMOVE") == "1");
            this.uxNoModify.Checked = (this._GetPropertyValue("ARPNOMODIFY") == "1");
            this._SetTextBox(this.uxPublisherUrl, "ARPURLINFOABOUT");
            this._SetTextBox(this.uxContact, "ARPCONTACT");
            this._SetTextBox(this.uxSupportUrl, "ARPHELPLINK");
            this._SetTextBox(this.uxSupportTel, "ARPHELPTELEPHONE");
            this._SetTextBox(this.uxReadme, "ARPREADME");
            this._SetTextBox(this.uxUpdatesUrl, "ARPURLUPDATEINFO");
            this._SetTextBox(this.uxComments, "ARPCOMMENTS");
            PropertyARP prop = this._GetProperty("ARPPRODUCTICON");
            // Shows a 16x16 preview of the referenced icon, or the default MSI image when there is
            // no property or no icon set.
            if (prop != null && prop.ArpIcon.Value != null) {
                this.uxIcoPreview.Image = prop.ArpIcon.Value.GetPreviewImage(new Size(16, 16));
            } else {
                this.uxIcoPreview.Image = this._msiDefault16;
            }
            // These enabled states follow uxHide as read at load time.
            uxIconL.Enabled = !uxHide.Checked;
            uxIcoPreview.Enabled = !uxHide.Checked;
            uxSelectIcon.Enabled = !uxHide.Checked;
            uxButtonsP.Enabled = !uxHide.Checked;
            uxSupportInfoP.Enabled = !uxHide.Checked;
        }

        /// <summary>
        /// When the property exists, the box is bound to its value, its boxed DefaultValue and a
        /// delete handler for the current language. Otherwise it gets an empty throwaway LocBoxed
        /// named "Dummy" with no delete handler.
        /// </summary>
        private void _SetTextBox(ShapeTextBox textBox, string msipropertyname) {
            if(_GetProperty(msipropertyname) != null) {
                textBox.SetLocBoxed(_GetPropertyValue(msipropertyname), _GetProperty(msipropertyname).DefaultValue, 
                new ShapeTextBox.DeleteCmdHandler(_OnShapeTextBoxDeleteCurrentLanguage));
            } else {
                textBox.SetLocBoxed("", new LocBoxed<string>("Dummy", SerializationContext.Empty, "", _editingEntity),null);
            }
        }

        /// <summary>
        /// Flags are written as "1" or "", matching what _GetPropertyValue returns for a missing
        /// property. Example: NoRepair unchecked and no ARPNOREPAIR property gives "" against "",
        /// so no command is created.
        /// </summary>
        protected override void _Save() {
            Log.CI();
            _ChangePropertyARPValue("Commands.ProductARP.Modify.PublisherUrl", "ARPURLINFOABOUT", uxPublisherUrl.Text, uxPublisherUrl.Name);
            _ChangePropertyARPValue("Commands.ProductARP.Modify.Hide", "ARPSYSTEMCOMPONENT", uxHide.Checked ? "1" : "", uxHide.Name);
            _ChangePropertyARPValue("Commands.ProductARP.Modify.NoRepair", "ARPNOREPAIR", uxNoRepair.Checked ? "1" : "", uxNoRepair.Name);
            _ChangePropertyARPValue("Commands.ProductARP.Modify.NoRemove", "ARPNOREMOVE", uxNoRemove.Checked ? "1" : "", uxNoRemove.Name);
            _ChangePropertyARPValue("Commands.ProductARP.Modify.NoModify", "ARPNOMODIFY", uxNoModify.Checked ? "1" : "", uxNoModify.Name);
            _ChangePropertyARPValue("Commands.ProductARP.Modify.Contact", "ARPCONTACT", uxContact.Text, uxContact.Name);
            _ChangePropertyARPValue("Commands.ProductARP.Modify.SupportUrl", "ARPHELPLINK", uxSupportUrl.Text, uxSupportUrl.Name);
            _ChangePropertyARPValue("Commands.ProductARP.Modify.SupportTel", "ARPHELPTELEPHONE", uxSupportTel.Text, uxSupportTel.Name);
            _ChangePropertyARPValue("Commands.ProductARP.Modify.Readme", "ARPREADME", uxReadme.Text, uxReadme.Name);
            _ChangePropertyARPValue("Commands.ProductARP.Modify.UpdatesUrl", "ARPURLUPDATEINFO", uxUpdatesUrl.Text, uxUpdatesUrl.Name);
            _ChangePropertyARPValue("Commands.ProductARP.Modify.Comments", "ARPCOMMENTS", uxComments.Text, uxComments.Name);
        }

        /// <summary>
        /// Returns "" both when the id is absent and when the sub-entity is not a PropertyARP.
        /// </summary>
        private string _GetPropertyValue(string name) {
            PropertyARP ps = this._editingEntity.ProjectData.Properties.GetSubEntityById(name) as PropertyARP;
            if(ps != null) {
                return ps.DefaultValue.Value;
            } else {
                return "";
            }
        }

        private PropertyARP _GetProperty(string name) {
            return this._editingEntity.ProjectData.Properties.GetSubEntityById(name) as PropertyARP;
        }

        private void _ChangePropertyARPValue(string locName, string arpName, string newVal, string contextName) {
            // Plain string inequality, so a change in letter case alone also creates a command.
            if(_GetPropertyValue(arpName) != newVal) {
                Log.Debug("Creating ChangePropertyARPValue Command because value for property '{0}' has changed from '{1}' to '{2}'",
                    arpName, _GetPropertyValue(arpName), newVal);
                // The command carries a sub-context named after the control, passed in as
                // contextName.
                ChangePropertyARPValue cmd = new ChangePropertyARPValue(_editingEntity.ProjectData.Properties, arpName, newVal, locName,
                    this.SectionContext.NewSubContext(contextName));
                CommandController.ExecuteCommand(cmd);
            }
        }

        /// <summary>
        /// A new popup per click; its null entry shows the 32x32 default MSI image, and the current
        /// icon, or null without a property, is preselected.
        /// </summary>
        private void uxSelectIcon_Click(object sender, EventArgs e) {
            this._resourceSelectorPopup = new ResourceSelectorPopup();
            this._resourceSelectorPopup.NullImage = this._msiDefault32;
            this._resourceSelectorPopup.NullText = (string)new LocString("ProductARPSection.MSIDefaultIcon");
            this._resourceSelectorPopup.PreviewSize = new Size(32, 32);
            this._resourceSelectorPopup.uxResourceSelector.Finished += this.uxResourceSelector_Finished;
            PropertyARP prop = (PropertyARP)this._GetProperty("ARPPRODUCTICON");
            this._resourceSelectorPopup.ShowPopup(this.uxSelectIcon, this._editingEntity.ProjectData,
                typeof(ImageResourceEntity), (prop == null) ? null : prop.ArpIcon.Value);
        }

        /// <summary>
        /// Three outcomes: no icon with an existing property removes the property, a chosen icon
        /// sets it, and no icon without a property does nothing.
        /// </summary>
        private void uxResourceSelector_Finished(ResourceSelectorControl sender, ResourceSelectorResult result) {
            // The popup is closed before any command runs.
            this._resourceSelectorPopup.ClosePopupSafely();
            PropertyARP prop = (PropertyARP)this._GetProperty("ARPPRODUCTICON");
            // The result is parsed against the current icon as its previous value.
            ImageResourceEntity icon = ResourceSelectorControl.ParseResourceSelectorResult(result, this._editingEntity.ProjectData.Resources, 
                typeof(ImageResourceEntity), (prop == null) ? null : prop.ArpIcon.Value) as ImageResourceEntity;
            
            if (icon == null && prop != null) {
                CommandController.ExecuteCommand(new RemoveSubEntityCommand<PropertiesEntity, PropertyARP>(this._editingEntity.ProjectData.Properties, 
                                                    prop, (string)new LocString("Commands.ProductARP.Modify.Icon", "none"), this.SectionContext));
            } else if(icon != null) {
                // Creates the property with a placeholder value when it is missing; if it already
                // holds that value, no command runs and only the icon reference changes below.
                this._ChangePropertyARPValue("Commands.ProductARP.Modify.Icon", "ARPPRODUCTICON", "(reference to icon)", this.uxSelectIcon.Name);
                // Re-read because the command above may just have created the property.
                prop = (PropertyARP)this._GetProperty("ARPPRODUCTICON");
                if(prop == null) {
                    throw new ProgrammingException("ARP Icon property wasnt created");
                }
                // The icon itself lives in the property's boxed ArpIcon, changed separately from
                // the property's string value.
                ChangeBoxedHelper.ChangeBoxed("Commands.FileAction.Modify.Icon", prop.ArpIcon, icon, (Context)this.uxSelectIcon.Name);
            }
        }
    }
}
