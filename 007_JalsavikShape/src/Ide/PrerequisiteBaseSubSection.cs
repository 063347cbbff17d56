/*
 * The base editor for prerequisites, with localized boxes for display name, description and error
 * message. _Load fills each box from the entity with SetLocBoxed, and _Save sends each box's text
 * back through ChangeBoxedHelper under its own command key. ActivateSection attaches _OnValidated
 * to the three boxes' Validated events, and DeactivateSection detaches them before calling the
 * base. The panel and boxes are protected so that subclasses such as CustomPrerequisiteSubSection
 * can add controls to uxSettings and resize the boxes. Subclasses call base _Load and _Save first
 * and then handle their own fields.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Jalsavik.Shape.Project;
using System.Drawing;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// Subsection for editing prerequisites
    /// </summary>
    internal class PrerequisiteBaseSubSection : EntitySectionBase
    {

        #region Ctor

        /// <summary>
        /// This parameterless constructor has no entity or context; it calls _EnsureDesignTime
        /// before building the controls, so it serves the forms designer rather than real editing.
        /// </summary>
        public PrerequisiteBaseSubSection()
            :base()
        {
            _EnsureDesignTime();
            InitializeComponent();   
        }

        public PrerequisiteBaseSubSection(PrerequisiteEntityBase entity, Context context)
            : base(entity, "/reference/general/prerequisites", context)
        {
            InitializeComponent();
        }

        public override void ActivateSection()
        {
            base.ActivateSection();

            // All three boxes share one handler, and each must be removed in DeactivateSection,
            // which mirrors this list.
            uxName.Validated += _OnValidated;
            uxDesc.Validated += _OnValidated;
            uxErrorMsg.Validated += _OnValidated;
        }

        public override void DeactivateSection()
        {
            uxName.Validated -= _OnValidated;
            uxDesc.Validated -= _OnValidated;
            uxErrorMsg.Validated -= _OnValidated;


            base.DeactivateSection();
        }
        #endregion

        #region Utils

        private PrerequisiteEntityBase _entity
        {
            // The cast throws if the editing entity is not a PrerequisiteEntityBase; the editing
            // constructor only accepts that type.
            get { return (PrerequisiteEntityBase)_editingEntity; }
        }
        #endregion

        #region Load/Save

        protected override void _Load()
        {
            // Each field takes the current value, the boxed property, and the callback for
            // deleting the current language.
            uxName.SetLocBoxed(_entity.PrerequisiteDisplayName.Value, _entity.PrerequisiteDisplayName, _OnShapeTextBoxDeleteCurrentLanguage);
            uxDesc.SetLocBoxed(_entity.Description.Value, _entity.Description, _OnShapeTextBoxDeleteCurrentLanguage);
            uxErrorMsg.SetLocBoxed(_entity.ErrorMessage.Value, _entity.ErrorMessage, _OnShapeTextBoxDeleteCurrentLanguage);
        }

        protected override void _Save()
        {
            // The three fields are saved separately, each under its own command key, together with
            // the text and Name of its box.
            ChangeBoxedHelper.ChangeBoxed("Commands.Prerequisite.Modify.Name", _entity.PrerequisiteDisplayName, uxName.Text, uxName.Name);
            ChangeBoxedHelper.ChangeBoxed("Commands.Prerequisite.Modify.Description", _entity.Description, uxDesc.Text, uxDesc.Name);
            ChangeBoxedHelper.ChangeBoxed("Commands.Prerequisite.Modify.ErrorMsg", _entity.ErrorMessage, uxErrorMsg.Text, uxErrorMsg.Name);
        }
        #endregion

        #region Windows Designer Code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        protected Jalsavik.Controls.IyPanel uxSettings;
        protected ShapeTextBox uxErrorMsg;
        protected System.Windows.Forms.Label uxErrorMsgL;
        protected ShapeTextBox uxDesc;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label label1;
        protected ShapeTextBox uxName;
        private HelpButton helpButton3;
        private HelpButton helpButton2;
        private HelpButton helpButton1;

        /// <summary>
        /// The rows sit at y=6, 36 and 85; each box spans x=117 to 117 + 249 = 366, and the help
        /// buttons sit just to the right at x=371.
        /// </summary>
        private void InitializeComponent()
        {
            this.uxSettings = new Jalsavik.Controls.IyPanel();
            this.helpButton3 = new HelpButton();
            this.uxErrorMsg = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.helpButton2 = new HelpButton();
            this.uxDesc = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.helpButton1 = new HelpButton();
            this.uxName = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.uxErrorMsgL = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.uxSettings.Panel.SuspendLayout();
            this.uxSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxErrorMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxName)).BeginInit();
            this.SuspendLayout();
            // 
            // _uxSettings
            // 
            this.uxSettings.AutoSize = true;
            this.uxSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxSettings.HeaderImage = global::Jalsavik.Shape.Ide.ShapeResources.Prerequisites32;
            this.uxSettings.Location = new System.Drawing.Point(0, 0);
            this.uxSettings.Name = "uxSettings";
            // 
            // _uxSettings.Panel
            // 
            this.uxSettings.Panel.Controls.Add(this.helpButton3);
            this.uxSettings.Panel.Controls.Add(this.helpButton2);
            this.uxSettings.Panel.Controls.Add(this.helpButton1);
            this.uxSettings.Panel.Controls.Add(this.uxErrorMsg);
            this.uxSettings.Panel.Controls.Add(this.uxErrorMsgL);
            this.uxSettings.Panel.Controls.Add(this.uxDesc);
            this.uxSettings.Panel.Controls.Add(this.label2);
            this.uxSettings.Panel.Controls.Add(this.uxName);
            this.uxSettings.Panel.Controls.Add(this.label1);
            this.uxSettings.Panel.Location = new System.Drawing.Point(1, 37);
            this.uxSettings.Panel.Size = new System.Drawing.Size(398, 136);
            this.uxSettings.Size = new System.Drawing.Size(400, 176);
            this.uxSettings.TabIndex = 0;
            this.uxSettings.Text = "Prerequisite Settings";
            // 
            // helpButton3
            // 
            this.helpButton3.AssociatedControl = this.uxErrorMsg;
            this.helpButton3.Location = new System.Drawing.Point(371, 85);
            this.helpButton3.Name = "helpButton3";
            this.helpButton3.Size = new System.Drawing.Size(22, 22);
            this.helpButton3.TabIndex = 6;
            // 
            // uxErrorMsg
            // 
            this.uxErrorMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxErrorMsg.DetectProperties = true;
            this.uxErrorMsg.Location = new System.Drawing.Point(117, 85);
            this.uxErrorMsg.Margin = new System.Windows.Forms.Padding(0);
            this.uxErrorMsg.Multiline = true;
            this.uxErrorMsg.Name = "uxErrorMsg";
            this.uxErrorMsg.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.uxErrorMsg.Size = new System.Drawing.Size(249, 48);
            this.uxErrorMsg.TabIndex = 5;
            // 
            // helpButton2
            // 
            this.helpButton2.AssociatedControl = this.uxDesc;
            this.helpButton2.Location = new System.Drawing.Point(371, 36);
            this.helpButton2.Name = "helpButton2";
            this.helpButton2.Size = new System.Drawing.Size(22, 22);
            this.helpButton2.TabIndex = 6;
            // 
            // uxDesc
            // 
            this.uxDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxDesc.DetectProperties = true;
            this.uxDesc.Location = new System.Drawing.Point(117, 36);
            this.uxDesc.Margin = new System.Windows.Forms.Padding(0);
            this.uxDesc.Multiline = true;
            this.uxDesc.Name = "uxDesc";
            this.uxDesc.Size = new System.Drawing.Size(249, 39);
            this.uxDesc.TabIndex = 3;
            // 
            // helpButton1
            // 
            this.helpButton1.AssociatedControl = this.uxName;
            this.helpButton1.Location = new System.Drawing.Point(371, 6);
            this.helpButton1.Name = "helpButton1";
            this.helpButton1.Size = new System.Drawing.Size(22, 22);
            this.helpButton1.TabIndex = 6;
            // 
            // uxName
            // 
            this.uxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxName.Location = new System.Drawing.Point(117, 6);
            this.uxName.Margin = new System.Windows.Forms.Padding(0);
            this.uxName.Name = "uxName";
            this.uxName.Size = new System.Drawing.Size(249, 21);
            this.uxName.TabIndex = 1;
            // 
            // uxErrorMsgL
            // 
            this.uxErrorMsgL.AutoSize = true;
            this.uxErrorMsgL.Location = new System.Drawing.Point(10, 88);
            this.uxErrorMsgL.Name = "uxErrorMsgL";
            this.uxErrorMsgL.Size = new System.Drawing.Size(80, 13);
            this.uxErrorMsgL.TabIndex = 4;
            this.uxErrorMsgL.Text = "Error Message:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Description:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Prerequisite\'s name:";
            // 
            // PrerequisiteBaseSubSection
            // 
            this.Controls.Add(this.uxSettings);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "PrerequisiteBaseSubSection";
            this.Size = new System.Drawing.Size(400, 418);
            this.uxSettings.Panel.ResumeLayout(false);
            this.uxSettings.Panel.PerformLayout();
            this.uxSettings.ResumeLayout(false);
            this.uxSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxErrorMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
