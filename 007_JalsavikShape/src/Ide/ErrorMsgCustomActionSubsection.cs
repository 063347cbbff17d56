/*
 * Edits an "Error message" custom action by adding one localized error-message box to the
 * inherited custom action editor. _Load and _Save call the base versions first, then load or save
 * the ErrorMessage value, and activation and deactivation hook and unhook the box's Validated
 * event.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// Subsection for editing "Error message" CA
    /// </summary>
    internal class ErrorMsgCustomActionSubsection : CustomActionBaseSubsection
    {

        #region Ctor

        public ErrorMsgCustomActionSubsection(ErrorMsgCustomActionEntity property, Context context)
            : base(property, context)
        {
            InitializeComponent();
            uxCANamePanel.Name = "uxCANamePanelErr";
        }

        public override void ActivateSection()
        {
            base.ActivateSection();

            // The handler added here is removed in DeactivateSection before the base runs, so the
            // two calls must stay paired.
            uxErrorMsg.Validated += _OnValidated;
        }

        public override void DeactivateSection()
        {
            uxErrorMsg.Validated -= _OnValidated;

            base.DeactivateSection();
        }

        #endregion

        private ErrorMsgCustomActionEntity _entity
        {
            // The cast throws if the editing entity is not an ErrorMsgCustomActionEntity; the
            // constructor only accepts that type.
            get { return (ErrorMsgCustomActionEntity)_editingEntity; }
        }

        #region Load/Save

        protected override void _Load()
        {
            base._Load();
            // SetLocBoxed receives both the current value and the boxed property, along with the
            // callback for deleting the current language.
            uxErrorMsg.SetLocBoxed(_entity.ErrorMessage.Value, _entity.ErrorMessage, _OnShapeTextBoxDeleteCurrentLanguage);
        }

        protected override void _Save()
        {
            base._Save();
            // Saved after the base fields, under a command key specific to the error message,
            // passing the box's Name alongside its text.
            ChangeBoxedHelper.ChangeBoxed("Commands.CustomActions.Modify.ErrorMessage", _entity.ErrorMessage, uxErrorMsg.Text, uxErrorMsg.Name);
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
        private Label label1;
        private ShapeTextBox uxErrorMsg;

        /// <summary>
        /// The inherited panels are moved down so the taller name panel fits: uxAdv starts at
        /// y=107, the name panel's height, and uxSequenceP at 107 + 189 = 296.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.uxErrorMsg = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.uxCANamePanel.Panel.SuspendLayout();
            this.uxCANamePanel.SuspendLayout();
            this.uxAdv.SuspendLayout();
            this.uxSequenceP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomActionName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxErrorMsg)).BeginInit();
            this.SuspendLayout();
            // 
            // _uxCANamePanel.Panel
            // 
            this.uxCANamePanel.Panel.Controls.Add(this.uxErrorMsg);
            this.uxCANamePanel.Panel.Controls.Add(this.label1);
            this.uxCANamePanel.Panel.Size = new System.Drawing.Size(398, 67);
            this.uxCANamePanel.Size = new System.Drawing.Size(400, 107);
            // 
            // _uxAdv
            // 
            this.uxAdv.Location = new System.Drawing.Point(0, 107);
            this.uxAdv.Panel.Size = new System.Drawing.Size(398, 166);
            this.uxAdv.Size = new System.Drawing.Size(400, 189);
            // 
            // uxSequenceP
            // 
            this.uxSequenceP.Location = new System.Drawing.Point(0, 296);
            this.uxSequenceP.Panel.Size = new System.Drawing.Size(398, 6);
            this.uxSequenceP.Size = new System.Drawing.Size(400, 46);
            // 
            // uxCustomActionName
            // 
            this.uxCustomActionName.Size = new System.Drawing.Size(248, 21);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Error Message:";
            // 
            // uxErrorMsg
            // 
            this.uxErrorMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxErrorMsg.Location = new System.Drawing.Point(110, 43);
            this.uxErrorMsg.Margin = new System.Windows.Forms.Padding(0);
            this.uxErrorMsg.Name = "uxErrorMsg";
            this.uxErrorMsg.Size = new System.Drawing.Size(248, 21);
            this.uxErrorMsg.TabIndex = 3;
            // 
            // ErrorMsgCustomActionSubsection
            // 
            this.Name = "ErrorMsgCustomActionSubsection";
            this.Size = new System.Drawing.Size(400, 379);
            this.uxCANamePanel.Panel.ResumeLayout(false);
            this.uxCANamePanel.Panel.PerformLayout();
            this.uxCANamePanel.ResumeLayout(false);
            this.uxCANamePanel.PerformLayout();
            this.uxAdv.ResumeLayout(false);
            this.uxAdv.PerformLayout();
            this.uxSequenceP.ResumeLayout(false);
            this.uxSequenceP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomActionName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxErrorMsg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
