/*
 * Edits one file extension entity together with its parent ProgId entity, and lists the
 * extension's verbs in an embedded list with a sub-editor. _Load copies the parent's ProgId fields
 * and the extension's own fields into the controls, then calls the base load. _Save writes each
 * value back through ChangeBoxed under a named command, normalizing the extension text first.
 * ActivateSection hooks control events and the parent's HasChanged event, and DeactivateSection
 * unhooks the same handlers. A nested component settings section edits the same parent ProgId.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Jalsavik.Shape.Ide;
using Jalsavik.Shape.Project;


namespace Jalsavik.Shape.Ide
{
    class ExtensionSubsection : ListEntitySectionBase
    {
        /// <summary>
        /// Maps each sub-entity type to the section type that edits it, and is handed to the base
        /// constructor. Only VerbEntity is mapped, so verbs are the only sub-entities this section
        /// can open. It is filled once in the static constructor, before any instance exists.
        /// </summary>
        private static Dictionary<Type, Type> _entityToSectionMap;

        protected ComponentSettingsSection uxCompSettings;

        static ExtensionSubsection()
        {
            _entityToSectionMap = new Dictionary<Type, Type>();
            _entityToSectionMap.Add(typeof(VerbEntity), typeof(VerbSubsection));
        }

        protected override string _CommandPrefix
        {
            get
            {
                // This prefix matches the literal command names passed to ChangeBoxed in _Save.
                return "Commands.FileExt.";
            }
        }

        public ExtensionSubsection(ExtensionEntity entity, Context context)
            : base(entity, "/reference/advanced/filetypes", _entityToSectionMap, context)
        {
            // The base constructor has already received the entity by this point. The cast in the
            // constructor also requires the extension's parent to be a ProgIdEntity, or an
            // InvalidCastException is thrown.
            if (entity == null)
            {
                throw new ProgrammingException("ProgId/Extension cannot be null, must be at least one " +
                    "extension for progid");
            }

            InitializeComponent();
            // Moves the base class's list, splitter and sub-section panel into the verbs panel, so
            // they hide along with it when _ShowHideNoOpenP hides that panel.
            uxVerbsSubP.Controls.Add(uxSubSectionPanel);
            uxVerbsSubP.Controls.Add(uxSplit);
            uxVerbsSubP.Controls.Add(uxSubEntityList);

            uxCompSettings = new ComponentSettingsSection((ProgIdEntity) entity.ParentEntity, context);
            uxCompSettings.EnableGuidEdit = true;
            this.Controls.Add(uxCompSettings);
            // Index 0 puts the component settings section first in the z-order, ahead of the
            // designer panels.
            this.Controls.SetChildIndex(uxCompSettings, 0);

            // _CreateSubEntityListItem always uses Groups[0], so this single group must exist
            // before any verb item is created.
            uxSubEntityList.Groups.Add(new ListViewGroup("Verbs"));

            uxProgIDIcon.Init(typeof(FileInstallEntity), _editingEntity.ProjectData);
        }

        public override void ActivateSection()
        {
            base.ActivateSection();

            // The check boxes hook Click rather than Validated, so a toggle is reported when it
            // happens instead of when focus leaves the control.
            uxProgIDIcon.ResourceSelectionCommited += this._OnValidated;
            uxExt.Validated += this._OnValidated;
            uxProgId.Validated += this._OnValidated;
            uxProgIDDescription.Validated += this._OnValidated;
            uxNoOpenMsg.Validated += this._OnValidated;
            uxAdv.Click += this._OnValidated;
            uxNoOpenChk.Click += this._OnValidated;
            // The ProgId's values are shown here, and its changes do not pass this extension.
            _editingEntity.ParentEntity.HasChanged += this._OnProgIdHasChanged;

            uxCompSettings.ActivateSection();
        }

        public override void DeactivateSection()
        {
            // Teardown runs in the reverse order of ActivateSection: the child section first, then
            // this section's handlers, and the base class last.
            uxCompSettings.DeactivateSection();

            uxProgIDIcon.ResourceSelectionCommited -= this._OnValidated;
            uxExt.Validated -= this._OnValidated;
            uxProgId.Validated -= this._OnValidated;
            uxProgIDDescription.Validated -= this._OnValidated;
            uxNoOpenMsg.Validated -= this._OnValidated;
            uxAdv.Click -= this._OnValidated;
            uxNoOpenChk.Click -= this._OnValidated;
            _editingEntity.ParentEntity.HasChanged -= this._OnProgIdHasChanged;

            base.DeactivateSection();
        }

        private void _OnProgIdHasChanged(EntityBase sender)
        {
            // Reloads only when the event comes from the parent entity itself.
            if (ReferenceEquals(sender, _editingEntity.ParentEntity))
                Load();
        }

        private ExtensionEntity _entity
        {
            get
            {
                return (ExtensionEntity) _editingEntity;
            }
        }

        protected override ListViewItem _CreateSubEntityListItem(EntityBase entity)
        {
            // The cast holds because the map and uxAddTS_Click only ever produce VerbEntity
            // sub-entities.
            VerbEntity verb = (VerbEntity) entity;

            return (new ListViewItem(verb.Verb.Value)
            {
                Group = uxSubEntityList.Groups[0]
            });
        }

        protected override void _SetEntityDependantControlStates()
        {
            base._SetEntityDependantControlStates();

            uxRemTS.Visible = (_currentSubEntity != null);
        }

        protected override void _Load()
        {
            // Parent ProgId fields load first, then the extension's own fields. base._Load runs
            // last.
            ProgIdEntity pi = (ProgIdEntity)_editingEntity.ParentEntity;
            uxProgId.Text = pi.ProgId.Value;
            uxProgIDDescription.SetLocBoxed(pi.Description.Value, pi.Description,
                new ShapeTextBox.DeleteCmdHandler(_OnShapeTextBoxDeleteCurrentLanguage));
            uxProgIDIcon.SelectedResource = pi.Icon.Value;
            uxNoOpenMsg.SetLocBoxed(pi.NoOpenMessage.Value, pi.NoOpenMessage,
                new ShapeTextBox.DeleteCmdHandler(_OnShapeTextBoxDeleteCurrentLanguage));
            uxNoOpenChk.Checked = pi.NoOpen.Value;
            // Panel visibility follows the stored NoOpen value, not the check box state.
            _ShowHideNoOpenP();

            uxAdv.Checked = _entity.Advertise.Value;
            uxExt.Text = _entity.Extension.Value;

            base._Load();
        }

        private void _ShowHideNoOpenP()
        {
            ProgIdEntity pi = (ProgIdEntity)_editingEntity.ParentEntity;
            uxNoOpenP.Visible = pi.NoOpen.Value;
            uxVerbsP.Visible = !pi.NoOpen.Value;

        }

        protected override void _Save()
        {
            ProgIdEntity pi = (ProgIdEntity)_editingEntity.ParentEntity;
            pi.ProgId.ChangeBoxed("Commands.FileExt.Modify.ProgId", uxProgId.Text, uxProgId.Name);
            pi.Description.ChangeBoxed("Commands.FileExt.Modify.Description", uxProgIDDescription.Text, uxProgIDDescription.Name);
            // Icon and IconIndex are saved under the same command name,
            // "Commands.FileExt.Modify.Icon".
            pi.Icon.ChangeBoxed("Commands.FileExt.Modify.Icon", uxProgIDIcon.SelectedResource as
                 FileInstallEntity, uxProgIDIcon.Name);
            pi.IconIndex.ChangeBoxed("Commands.FileExt.Modify.Icon", uxProgIDIcon.SelectedResourceIconIndex,
                uxProgIDIcon.Name);
            pi.NoOpenMessage.ChangeBoxed("Commands.FileExt.Modify.NoOpen", uxNoOpenMsg.Text, uxNoOpenMsg.Name);
            pi.NoOpen.ChangeBoxed("Commands.FileExt.Modify.NoOpen", uxNoOpenChk.Checked, uxNoOpenChk.Name);

            // Only one leading dot is stripped: ".txt" becomes "txt", and "..txt" becomes ".txt".
            // If the remaining text contains a character from Path.GetInvalidFileNameChars, for
            // example "t*x", the box reverts to the stored extension and nothing is changed. An
            // empty string passes the check and is saved.
            if (uxExt.Text.StartsWith("."))
            {
                uxExt.Text = uxExt.Text.Substring(1);
            }
            if (uxExt.Text.IndexOfAny(Path.GetInvalidFileNameChars()) == -1)
            {
                _entity.Extension.ChangeBoxed("Commands.FileExt.Modify.Extension", uxExt.Text, uxExt.Name);
            }
            else
            {
                uxExt.Text = _entity.Extension.Value;
            }

            _entity.Advertise.ChangeBoxed("Commands.FileExt.Modify.Advertise", uxAdv.Checked, uxAdv.Name);

            // Re-syncs panel visibility because the NoOpen value may have changed just above.
            _ShowHideNoOpenP();
        }

        private void uxAddTS_Click(object sender, EventArgs e)
        {
            // Adds a new VerbEntity with the argument "new".
            _AddSubEntityByType(typeof(VerbEntity), "new");
        }

        /// <summary>
        /// _RemoveSelection is reachable here only when a verb is selected, because
        /// _SetEntityDependantControlStates hides this button otherwise.
        /// </summary>
        private void uxRemTS_Click(object sender, EventArgs e)
        {
            _RemoveSelection();
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, and only if the designer created
            // it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components;
        private Jalsavik.Controls.IyPanel uxExtP;
        private System.Windows.Forms.Label label1;
        private ShapeTextBox uxExt;
        private System.Windows.Forms.Label label2;
        private ShapeTextBox uxProgId;
        private System.Windows.Forms.Label label3;
        private ShapeTextBox uxProgIDDescription;
        private ResourceSelectorComboBox uxProgIDIcon;
        private System.Windows.Forms.Label label4;
        private ShapeTextBox uxNoOpenMsg;
        private System.Windows.Forms.Label label5;
        private Jalsavik.Controls.IyPanel uxVerbsP;
        /// <summary>
        /// The designer sets this check box to hidden, yet _Load and _Save still read and write
        /// Advertise through it.
        /// </summary>
        private System.Windows.Forms.CheckBox uxAdv;
        private Jalsavik.Controls.ControlSizeGrip uxSizeVerbs;
        private Jalsavik.Controls.ToolStripEx uxToolbar;
        private System.Windows.Forms.ToolStripButton uxAddTS;
        private System.Windows.Forms.ToolStripButton uxRemTS;
        private Jalsavik.Controls.IyPanel uxNoOpenP;
        private System.Windows.Forms.CheckBox uxNoOpenChk;
        private HelpButton helpButton1;
        private HelpButton helpButton5;
        private HelpButton helpButton4;
        private HelpButton helpButton3;
        private HelpButton helpButton2;
        private HelpButton helpButton6;
        private System.Windows.Forms.Panel uxVerbsSubP;
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uxExtP = new Jalsavik.Controls.IyPanel();
            this.helpButton5 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxNoOpenChk = new System.Windows.Forms.CheckBox();
            this.helpButton4 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxProgIDIcon = new Jalsavik.Shape.Ide.ResourceSelectorComboBox();
            this.helpButton3 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxProgIDDescription = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.helpButton2 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxProgId = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.helpButton1 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxExt = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.uxAdv = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.uxNoOpenMsg = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.uxVerbsP = new Jalsavik.Controls.IyPanel();
            this.uxVerbsSubP = new System.Windows.Forms.Panel();
            this.uxToolbar = new Jalsavik.Controls.ToolStripEx();
            this.uxAddTS = new System.Windows.Forms.ToolStripButton();
            this.uxRemTS = new System.Windows.Forms.ToolStripButton();
            this.uxSizeVerbs = new Jalsavik.Controls.ControlSizeGrip();
            this.uxNoOpenP = new Jalsavik.Controls.IyPanel();
            this.helpButton6 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxMainSectionP.SuspendLayout();
            this.uxExtP.Panel.SuspendLayout();
            this.uxExtP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxProgIDDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxProgId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxExt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNoOpenMsg)).BeginInit();
            this.uxVerbsP.Panel.SuspendLayout();
            this.uxVerbsP.SuspendLayout();
            this.uxToolbar.SuspendLayout();
            this.uxNoOpenP.Panel.SuspendLayout();
            this.uxNoOpenP.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxSubEntityList
            // 
            this.uxSubEntityList.MinimumSize = new System.Drawing.Size(50, 50);
            this.uxSubEntityList.Size = new System.Drawing.Size(206, 648);
            // 
            // uxSplit
            // 
            this.uxSplit.Location = new System.Drawing.Point(211, 5);
            this.uxSplit.Size = new System.Drawing.Size(7, 648);
            // 
            // uxSubSectionPanel
            // 
            this.uxSubSectionPanel.Location = new System.Drawing.Point(218, 5);
            this.uxSubSectionPanel.Size = new System.Drawing.Size(177, 648);
            // 
            // uxMainSectionP
            // 
            this.uxMainSectionP.Size = new System.Drawing.Size(400, 658);
            // 
            // uxExtP
            // 
            this.uxExtP.AutoSize = true;
            this.uxExtP.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxExtP.HeaderImage = global::Jalsavik.Shape.Ide.ShapeResources.FileTypes32;
            this.uxExtP.Location = new System.Drawing.Point(0, 24);
            this.uxExtP.Name = "uxExtP";
            // 
            // uxExtP.Panel
            // 
            this.uxExtP.Panel.Controls.Add(this.helpButton5);
            this.uxExtP.Panel.Controls.Add(this.helpButton4);
            this.uxExtP.Panel.Controls.Add(this.helpButton3);
            this.uxExtP.Panel.Controls.Add(this.helpButton2);
            this.uxExtP.Panel.Controls.Add(this.helpButton1);
            this.uxExtP.Panel.Controls.Add(this.uxNoOpenChk);
            this.uxExtP.Panel.Controls.Add(this.uxAdv);
            this.uxExtP.Panel.Controls.Add(this.label5);
            this.uxExtP.Panel.Controls.Add(this.uxProgIDIcon);
            this.uxExtP.Panel.Controls.Add(this.label3);
            this.uxExtP.Panel.Controls.Add(this.uxProgIDDescription);
            this.uxExtP.Panel.Controls.Add(this.label2);
            this.uxExtP.Panel.Controls.Add(this.uxProgId);
            this.uxExtP.Panel.Controls.Add(this.label1);
            this.uxExtP.Panel.Controls.Add(this.uxExt);
            this.uxExtP.Panel.Location = new System.Drawing.Point(1, 37);
            this.uxExtP.Panel.Size = new System.Drawing.Size(398, 151);
            this.uxExtP.Size = new System.Drawing.Size(400, 191);
            this.uxExtP.TabIndex = 1;
            this.uxExtP.Text = "File type settings";
            // 
            // helpButton5
            // 
            this.helpButton5.AssociatedControl = this.uxNoOpenChk;
            this.helpButton5.Location = new System.Drawing.Point(369, 123);
            this.helpButton5.Name = "helpButton5";
            this.helpButton5.Size = new System.Drawing.Size(22, 22);
            this.helpButton5.TabIndex = 10;
            // 
            // uxNoOpenChk
            // 
            this.uxNoOpenChk.AutoSize = true;
            this.uxNoOpenChk.Location = new System.Drawing.Point(112, 123);
            this.uxNoOpenChk.Name = "uxNoOpenChk";
            this.uxNoOpenChk.Size = new System.Drawing.Size(156, 17);
            this.uxNoOpenChk.TabIndex = 9;
            this.uxNoOpenChk.Text = "Show a \"no open\" message";
            this.uxNoOpenChk.UseVisualStyleBackColor = true;
            // 
            // helpButton4
            // 
            this.helpButton4.AssociatedControl = this.uxProgIDIcon;
            this.helpButton4.Location = new System.Drawing.Point(369, 94);
            this.helpButton4.Name = "helpButton4";
            this.helpButton4.Size = new System.Drawing.Size(22, 22);
            this.helpButton4.TabIndex = 10;
            // 
            // uxProgIDIcon
            // 
            this.uxProgIDIcon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxProgIDIcon.DropDownHeight = 1;
            this.uxProgIDIcon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxProgIDIcon.FormattingEnabled = true;
            this.uxProgIDIcon.IntegralHeight = false;
            this.uxProgIDIcon.Location = new System.Drawing.Point(112, 94);
            this.uxProgIDIcon.Name = "uxProgIDIcon";
            this.uxProgIDIcon.Size = new System.Drawing.Size(251, 21);
            this.uxProgIDIcon.TabIndex = 8;
            this.uxProgIDIcon.TargetFileExtFilter = "";
            // 
            // helpButton3
            // 
            this.helpButton3.AssociatedControl = this.uxProgIDDescription;
            this.helpButton3.Location = new System.Drawing.Point(369, 66);
            this.helpButton3.Name = "helpButton3";
            this.helpButton3.Size = new System.Drawing.Size(22, 22);
            this.helpButton3.TabIndex = 10;
            // 
            // uxProgIDDescription
            // 
            this.uxProgIDDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxProgIDDescription.Location = new System.Drawing.Point(112, 66);
            this.uxProgIDDescription.Margin = new System.Windows.Forms.Padding(0);
            this.uxProgIDDescription.Name = "uxProgIDDescription";
            this.uxProgIDDescription.Size = new System.Drawing.Size(251, 21);
            this.uxProgIDDescription.TabIndex = 6;
            // 
            // helpButton2
            // 
            this.helpButton2.AssociatedControl = this.uxProgId;
            this.helpButton2.Location = new System.Drawing.Point(369, 38);
            this.helpButton2.Name = "helpButton2";
            this.helpButton2.Size = new System.Drawing.Size(22, 22);
            this.helpButton2.TabIndex = 10;
            // 
            // uxProgId
            // 
            this.uxProgId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxProgId.Location = new System.Drawing.Point(112, 38);
            this.uxProgId.Margin = new System.Windows.Forms.Padding(0);
            this.uxProgId.Name = "uxProgId";
            this.uxProgId.Size = new System.Drawing.Size(251, 21);
            this.uxProgId.TabIndex = 4;
            // 
            // helpButton1
            // 
            this.helpButton1.AssociatedControl = this.uxExt;
            this.helpButton1.Location = new System.Drawing.Point(369, 10);
            this.helpButton1.Name = "helpButton1";
            this.helpButton1.Size = new System.Drawing.Size(22, 22);
            this.helpButton1.TabIndex = 10;
            // 
            // uxExt
            // 
            this.uxExt.Location = new System.Drawing.Point(112, 10);
            this.uxExt.Margin = new System.Windows.Forms.Padding(0);
            this.uxExt.Name = "uxExt";
            this.uxExt.Size = new System.Drawing.Size(114, 21);
            this.uxExt.TabIndex = 1;
            // 
            // uxAdv
            // 
            this.uxAdv.AutoSize = true;
            this.uxAdv.Location = new System.Drawing.Point(238, 12);
            this.uxAdv.Name = "uxAdv";
            this.uxAdv.Size = new System.Drawing.Size(128, 17);
            this.uxAdv.TabIndex = 2;
            this.uxAdv.Text = "Advertised Extension";
            this.uxAdv.UseVisualStyleBackColor = true;
            this.uxAdv.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 97);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Icon:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Description:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Prog ID:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "File extension:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(98, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "No Open Message:";
            // 
            // uxNoOpenMsg
            // 
            this.uxNoOpenMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxNoOpenMsg.Location = new System.Drawing.Point(13, 29);
            this.uxNoOpenMsg.Margin = new System.Windows.Forms.Padding(0);
            this.uxNoOpenMsg.Multiline = true;
            this.uxNoOpenMsg.Name = "uxNoOpenMsg";
            this.uxNoOpenMsg.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Horizontal;
            this.uxNoOpenMsg.Size = new System.Drawing.Size(350, 42);
            this.uxNoOpenMsg.TabIndex = 1;
            // 
            // uxVerbsP
            // 
            this.uxVerbsP.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxVerbsP.Location = new System.Drawing.Point(0, 312);
            this.uxVerbsP.Name = "uxVerbsP";
            // 
            // uxVerbsP.Panel
            // 
            this.uxVerbsP.Panel.Controls.Add(this.uxVerbsSubP);
            this.uxVerbsP.Panel.Controls.Add(this.uxToolbar);
            this.uxVerbsP.Panel.Location = new System.Drawing.Point(1, 20);
            this.uxVerbsP.Panel.Padding = new System.Windows.Forms.Padding(0);
            this.uxVerbsP.Panel.Size = new System.Drawing.Size(398, 177);
            this.uxVerbsP.Size = new System.Drawing.Size(400, 200);
            this.uxVerbsP.TabIndex = 3;
            this.uxVerbsP.Text = "Extension Verbs";
            this.uxVerbsP.UserCanFoldaway = true;
            // 
            // uxVerbsSubP
            // 
            this.uxVerbsSubP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxVerbsSubP.Location = new System.Drawing.Point(0, 23);
            this.uxVerbsSubP.Name = "uxVerbsSubP";
            this.uxVerbsSubP.Padding = new System.Windows.Forms.Padding(3);
            this.uxVerbsSubP.Size = new System.Drawing.Size(398, 154);
            this.uxVerbsSubP.TabIndex = 1;
            // 
            // uxToolbar
            // 
            this.uxToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxAddTS,
            this.uxRemTS});
            this.uxToolbar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.uxToolbar.Location = new System.Drawing.Point(0, 0);
            this.uxToolbar.Name = "uxToolbar";
            this.uxToolbar.Size = new System.Drawing.Size(398, 23);
            this.uxToolbar.TabIndex = 0;
            // 
            // uxAddTS
            // 
            this.uxAddTS.Image = global::Jalsavik.Shape.Properties.Resources.Add16;
            this.uxAddTS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxAddTS.Name = "uxAddTS";
            this.uxAddTS.Size = new System.Drawing.Size(71, 20);
            this.uxAddTS.Text = "Add verb";
            this.uxAddTS.Click += new System.EventHandler(this.uxAddTS_Click);
            // 
            // uxRemTS
            // 
            this.uxRemTS.Image = global::Jalsavik.Shape.Properties.Resources.Remove16;
            this.uxRemTS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxRemTS.Name = "uxRemTS";
            this.uxRemTS.Size = new System.Drawing.Size(66, 20);
            this.uxRemTS.Text = "Remove";
            this.uxRemTS.Click += new System.EventHandler(this.uxRemTS_Click);
            // 
            // uxSizeVerbs
            // 
            this.uxSizeVerbs.ControlToSize = this.uxVerbsP;
            this.uxSizeVerbs.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxSizeVerbs.Location = new System.Drawing.Point(0, 512);
            this.uxSizeVerbs.Name = "uxSizeVerbs";
            this.uxSizeVerbs.Size = new System.Drawing.Size(400, 7);
            this.uxSizeVerbs.TabIndex = 4;
            // 
            // uxNoOpenP
            // 
            this.uxNoOpenP.AutoSize = true;
            this.uxNoOpenP.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxNoOpenP.Location = new System.Drawing.Point(0, 215);
            this.uxNoOpenP.Name = "uxNoOpenP";
            // 
            // uxNoOpenP.Panel
            // 
            this.uxNoOpenP.Panel.Controls.Add(this.helpButton6);
            this.uxNoOpenP.Panel.Controls.Add(this.uxNoOpenMsg);
            this.uxNoOpenP.Panel.Controls.Add(this.label4);
            this.uxNoOpenP.Panel.Location = new System.Drawing.Point(1, 20);
            this.uxNoOpenP.Panel.Size = new System.Drawing.Size(398, 74);
            this.uxNoOpenP.Size = new System.Drawing.Size(400, 97);
            this.uxNoOpenP.TabIndex = 2;
            this.uxNoOpenP.Text = "No Open";
            // 
            // helpButton6
            // 
            this.helpButton6.AssociatedControl = this.uxNoOpenMsg;
            this.helpButton6.Location = new System.Drawing.Point(369, 29);
            this.helpButton6.Name = "helpButton6";
            this.helpButton6.Size = new System.Drawing.Size(22, 22);
            this.helpButton6.TabIndex = 10;
            // 
            // ExtensionSubsection
            // 
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(400, 100);
            this.Controls.Add(this.uxSizeVerbs);
            this.Controls.Add(this.uxVerbsP);
            this.Controls.Add(this.uxNoOpenP);
            this.Controls.Add(this.uxExtP);
            this.Name = "ExtensionSubsection";
            this.Size = new System.Drawing.Size(400, 682);
            this.Controls.SetChildIndex(this.uxMainSectionP, 0);
            this.Controls.SetChildIndex(this.uxExtP, 0);
            this.Controls.SetChildIndex(this.uxNoOpenP, 0);
            this.Controls.SetChildIndex(this.uxVerbsP, 0);
            this.Controls.SetChildIndex(this.uxSizeVerbs, 0);
            this.uxMainSectionP.ResumeLayout(false);
            this.uxExtP.Panel.ResumeLayout(false);
            this.uxExtP.Panel.PerformLayout();
            this.uxExtP.ResumeLayout(false);
            this.uxExtP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxProgIDDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxProgId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxExt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNoOpenMsg)).EndInit();
            this.uxVerbsP.Panel.ResumeLayout(false);
            this.uxVerbsP.Panel.PerformLayout();
            this.uxVerbsP.ResumeLayout(false);
            this.uxVerbsP.PerformLayout();
            this.uxToolbar.ResumeLayout(false);
            this.uxToolbar.PerformLayout();
            this.uxNoOpenP.Panel.ResumeLayout(false);
            this.uxNoOpenP.Panel.PerformLayout();
            this.uxNoOpenP.ResumeLayout(false);
            this.uxNoOpenP.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
