namespace Jalsavik.Shape.Ide
{
    partial class  UIDesignerGridConfigPopup : Jalsavik.Controls.PopupWindowBase
    {

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region uxShow
        private System.Windows.Forms.CheckBox uxShow;
        #endregion
        #region uxUse
        private System.Windows.Forms.CheckBox uxUse;
        #endregion
        #region uxDistanceText
        private System.Windows.Forms.Label uxDistanceText;
        #endregion
        #region uxSize
        private Jalsavik.Shape.Ide.ShapeTextBox uxSize;
        #endregion

        #region Windows Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.uxShow = new System.Windows.Forms.CheckBox();
			this.uxUse = new System.Windows.Forms.CheckBox();
			this.uxDistanceText = new System.Windows.Forms.Label();
			this.uxSize = new Jalsavik.Shape.Ide.ShapeTextBox();
			((System.ComponentModel.ISupportInitialize)(this.uxSize)).BeginInit();
			this.SuspendLayout();
			// 
			// uxShow
			// 
			this.uxShow.AutoSize = true;
			this.uxShow.Location = new System.Drawing.Point(13, 13);
			this.uxShow.Name = "uxShow";
			this.uxShow.Size = new System.Drawing.Size(73, 17);
			this.uxShow.TabIndex = 0;
			this.uxShow.Text = "Show grid";
			this.uxShow.UseVisualStyleBackColor = true;
			this.uxShow.CheckedChanged += new System.EventHandler(this.uxShow_CheckedChanged);
			// 
			// uxUse
			// 
			this.uxUse.AutoSize = true;
			this.uxUse.Location = new System.Drawing.Point(13, 36);
			this.uxUse.Name = "uxUse";
			this.uxUse.Size = new System.Drawing.Size(65, 17);
			this.uxUse.TabIndex = 1;
			this.uxUse.Text = "Use grid";
			this.uxUse.UseVisualStyleBackColor = true;
			this.uxUse.CheckedChanged += new System.EventHandler(this.uxUse_CheckedChanged);
			// 
			// uxDistanceText
			// 
			this.uxDistanceText.AutoSize = true;
			this.uxDistanceText.Location = new System.Drawing.Point(162, 13);
			this.uxDistanceText.Name = "uxDistanceText";
			this.uxDistanceText.Size = new System.Drawing.Size(73, 13);
			this.uxDistanceText.TabIndex = 2;
			this.uxDistanceText.Text = "Grid distance:";
			// 
			// uxSize
			// 
			this.uxSize.DetectVariables = false;
			this.uxSize.Location = new System.Drawing.Point(165, 34);
			this.uxSize.Margin = new System.Windows.Forms.Padding(0);
			this.uxSize.Name = "uxSize";
			this.uxSize.RegexForce = true;
			this.uxSize.RegexIgnoreIfFieldIsFound = false;
			this.uxSize.RegexPattern = "^([0-9]+)$";
			this.uxSize.RegexUse = true;
			this.uxSize.Size = new System.Drawing.Size(70, 21);
			this.uxSize.TabIndex = 3;
			this.uxSize.Validated += new System.EventHandler(this.uxSize_Validated);
			// 
			// UIDesignerGridConfigPopup
			// 
			this.ClientSize = new System.Drawing.Size(280, 66);
			this.Controls.Add(this.uxSize);
			this.Controls.Add(this.uxDistanceText);
			this.Controls.Add(this.uxUse);
			this.Controls.Add(this.uxShow);
			this.Name = "UIDesignerGridConfigPopup";
			((System.ComponentModel.ISupportInitialize)(this.uxSize)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
        }

        #endregion
    }
}
