/*
 * ConditionListBoxItem pairs a display string with the condition it stands for.
 * CustomPrerequisiteSubSection extends the prerequisite editor with a condition box: _Load and
 * _Save run the base versions first, then copy the entity's Condition in and out. Activation hooks
 * the condition box's Validated event to _OnValidated, and deactivation unhooks it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    internal class ConditionListBoxItem
    {
        public string DisplayText;
        public string ConditionBehind;

        public ConditionListBoxItem(string displayText, string conditionBehind)
        {
            DisplayText = displayText;
            ConditionBehind = conditionBehind;
        }

        /// <summary>
        /// Returns an empty string rather than null when DisplayText is null.
        /// </summary>
        public override string ToString()
        {
            return DisplayText ?? "";
        }

    }
	/// <summary>
    /// Subsection for editing custom prerequisite
    /// </summary>
    internal class CustomPrerequisiteSubSection : PrerequisiteBaseSubSection
    {

        #region Ctor

        public CustomPrerequisiteSubSection(CustomPrerequisiteEntity prereq, Context context)
            : base(prereq, context)
        {
            InitializeComponent();
        }

        public override void ActivateSection()
        {
            base.ActivateSection();
            // Each ActivateSection must be paired with DeactivateSection; activating twice without
            // deactivating would attach the handler twice.
            uxCondition.Validated += _OnValidated;
        }

        public override void DeactivateSection()
        {
            uxCondition.Validated -= _OnValidated;
            base.DeactivateSection();
        }
        #endregion

        #region Utils

        private CustomPrerequisiteEntity _entity
        {
            // The cast throws if the editing entity is not a CustomPrerequisiteEntity; the
            // constructor only accepts that type.
            get { return (CustomPrerequisiteEntity)_editingEntity; }
        }
        #endregion

        #region Load/Save

        protected override void _Load()
        {
            base._Load();

            uxCondition.Text = _entity.Condition.Value;
        }

        protected override void _Save()
        {
            base._Save();

            // The base has already saved name, description and error message; the condition goes
            // through its own command key.
            ChangeBoxedHelper.ChangeBoxed("Commands.Prerequisite.Modify.Condition", _entity.Condition, uxCondition.Text, uxCondition.Name);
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
        private Label label3;
        private ShapeTextBox uxCondition;
        private HelpButton helpButton4;

        /// <summary>
        /// The condition row starts at y=144, below the inherited error-message box that ends at 85
        /// + 48 = 133, which is why uxSettings.Panel grows to 242 pixels high.
        /// </summary>
        private void InitializeComponent()
        {
            this.uxCondition = new ShapeTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.helpButton4 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxSettings.Panel.SuspendLayout();
            this.uxSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxErrorMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCondition)).BeginInit();
            this.SuspendLayout();
            // 
            // uxSettings.Panel
            // 
            this.uxSettings.Panel.Controls.Add(this.helpButton4);
            this.uxSettings.Panel.Controls.Add(this.uxCondition);
            this.uxSettings.Panel.Controls.Add(this.label3);
            this.uxSettings.Panel.Location = new System.Drawing.Point(1, 37);
            this.uxSettings.Panel.Size = new System.Drawing.Size(398, 242);
            this.uxSettings.Size = new System.Drawing.Size(400, 282);
            // 
            // _uxErrorMsg
            // 
            this.uxErrorMsg.Size = new System.Drawing.Size(249, 48);
            // 
            // _uxDesc
            // 
            this.uxDesc.Size = new System.Drawing.Size(249, 39);
            // 
            // _uxName
            // 
            this.uxName.Size = new System.Drawing.Size(249, 21);
            // 
            // uxCondition
            // 
            this.uxCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxCondition.Location = new System.Drawing.Point(117, 144);
            this.uxCondition.Margin = new System.Windows.Forms.Padding(0);
            this.uxCondition.Mode = Jalsavik.Shape.Ide.ShapeTextBoxMode.ConditionBuilder;
            this.uxCondition.Multiline = true;
            this.uxCondition.Name = "uxCondition";
            this.uxCondition.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Horizontal;
            this.uxCondition.Size = new System.Drawing.Size(249, 95);
            this.uxCondition.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 144);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Condition:";
            // 
            // helpButton4
            // 
            this.helpButton4.AssociatedControl = this.uxCondition;
            this.helpButton4.Location = new System.Drawing.Point(371, 144);
            this.helpButton4.Name = "helpButton4";
            this.helpButton4.Size = new System.Drawing.Size(22, 22);
            this.helpButton4.TabIndex = 8;
            // 
            // CustomPrerequisiteSubSection
            // 
            this.MinimumSize = new System.Drawing.Size(300, 275);
            this.Name = "CustomPrerequisiteSubSection";
            this.Size = new System.Drawing.Size(400, 467);
            this.uxSettings.Panel.ResumeLayout(false);
            this.uxSettings.Panel.PerformLayout();
            this.uxSettings.ResumeLayout(false);
            this.uxSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxErrorMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCondition)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
