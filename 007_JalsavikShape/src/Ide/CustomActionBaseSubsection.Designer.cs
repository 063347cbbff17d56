using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Controls;

namespace Jalsavik.Shape.Ide
{
	partial class CustomActionBaseSubsection
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
		    this.uxAdv = new IyPanel();
		    this.helpButton7 = new HelpButton();
		    this.uxTSAware = new CheckBox();
		    this.helpButton6 = new HelpButton();
		    this.uxImpersonate = new CheckBox();
		    this.helpButton5 = new HelpButton();
		    this.uxHideTarget = new CheckBox();
		    this.helpButton4 = new HelpButton();
		    this.uxSuppressMod = new CheckBox();
		    this.helpButton3 = new HelpButton();
		    this.uxReturn = new ListViewComboBox();
		    this.helpButton2 = new HelpButton();
		    this.uxScheduling = new ListViewComboBox();
		    this.uxDefOptL = new Label();
		    this.uxReturnL = new Label();
		    this.uxSchedulingL = new Label();
		    this.uxSequenceP = new IyPanel();
		    this.uxCANamePanel = new IyPanel();
		    this.helpButton1 = new HelpButton();
		    this.uxCustomActionName = new ShapeTextBox();
		    this.uxNameL = new Label();
		    this.uxAdv.Panel.SuspendLayout();
		    this.uxAdv.SuspendLayout();
		    this.uxSequenceP.SuspendLayout();
		    this.uxCANamePanel.Panel.SuspendLayout();
		    this.uxCANamePanel.SuspendLayout();
		    ((System.ComponentModel.ISupportInitialize)(this.uxCustomActionName)).BeginInit();
		    this.SuspendLayout();
		    // 
		    // uxAdv
		    // 
		    this.uxAdv.AutoSize = true;
		    this.uxAdv.Dock = DockStyle.Top;
		    this.uxAdv.InitiallyExpanded = false;
		    this.uxAdv.Location = new Point(0, 74);
		    this.uxAdv.Name = "uxAdv";
		    // 
		    // uxAdv.Panel
		    // 
		    this.uxAdv.Panel.Controls.Add(this.helpButton7);
		    this.uxAdv.Panel.Controls.Add(this.helpButton6);
		    this.uxAdv.Panel.Controls.Add(this.helpButton5);
		    this.uxAdv.Panel.Controls.Add(this.helpButton4);
		    this.uxAdv.Panel.Controls.Add(this.helpButton3);
		    this.uxAdv.Panel.Controls.Add(this.helpButton2);
		    this.uxAdv.Panel.Controls.Add(this.uxDefOptL);
		    this.uxAdv.Panel.Controls.Add(this.uxTSAware);
		    this.uxAdv.Panel.Controls.Add(this.uxImpersonate);
		    this.uxAdv.Panel.Controls.Add(this.uxHideTarget);
		    this.uxAdv.Panel.Controls.Add(this.uxSuppressMod);
		    this.uxAdv.Panel.Controls.Add(this.uxReturn);
		    this.uxAdv.Panel.Controls.Add(this.uxReturnL);
		    this.uxAdv.Panel.Controls.Add(this.uxScheduling);
		    this.uxAdv.Panel.Controls.Add(this.uxSchedulingL);
		    this.uxAdv.Panel.Location = new Point(1, 20);
		    this.uxAdv.Panel.Size = new Size(398, 166);
		    this.uxAdv.Size = new Size(400, 189);
		    this.uxAdv.TabIndex = 1;
		    this.uxAdv.Text = "Options";
		    this.uxAdv.UserCanFoldaway = true;
		    // 
		    // helpButton7
		    // 
		    this.helpButton7.AssociatedControl = this.uxTSAware;
		    this.helpButton7.Location = new Point(369, 138);
		    this.helpButton7.Name = "helpButton7";
		    this.helpButton7.Size = new Size(22, 22);
		    this.helpButton7.TabIndex = 3;
		    // 
		    // uxTSAware
		    // 
		    this.uxTSAware.AutoSize = true;
		    this.uxTSAware.Location = new Point(110, 138);
		    this.uxTSAware.Name = "uxTSAware";
		    this.uxTSAware.Size = new Size(134, 17);
		    this.uxTSAware.TabIndex = 5;
		    this.uxTSAware.Text = "Terminal Server aware";
		    this.uxTSAware.UseVisualStyleBackColor = true;
		    // 
		    // helpButton6
		    // 
		    this.helpButton6.AssociatedControl = this.uxImpersonate;
		    this.helpButton6.Location = new Point(369, 115);
		    this.helpButton6.Name = "helpButton6";
		    this.helpButton6.Size = new Size(22, 22);
		    this.helpButton6.TabIndex = 3;
		    // 
		    // uxImpersonate
		    // 
		    this.uxImpersonate.AutoSize = true;
		    this.uxImpersonate.Location = new Point(110, 115);
		    this.uxImpersonate.Name = "uxImpersonate";
		    this.uxImpersonate.Size = new Size(87, 17);
		    this.uxImpersonate.TabIndex = 4;
		    this.uxImpersonate.Text = "Impersonate";
		    this.uxImpersonate.UseVisualStyleBackColor = true;
		    // 
		    // helpButton5
		    // 
		    this.helpButton5.AssociatedControl = this.uxHideTarget;
		    this.helpButton5.Location = new Point(369, 92);
		    this.helpButton5.Name = "helpButton5";
		    this.helpButton5.Size = new Size(22, 22);
		    this.helpButton5.TabIndex = 3;
		    // 
		    // uxHideTarget
		    // 
		    this.uxHideTarget.AutoSize = true;
		    this.uxHideTarget.Location = new Point(110, 92);
		    this.uxHideTarget.Name = "uxHideTarget";
		    this.uxHideTarget.Size = new Size(80, 17);
		    this.uxHideTarget.TabIndex = 3;
		    this.uxHideTarget.Text = "Hide target";
		    this.uxHideTarget.UseVisualStyleBackColor = true;
		    // 
		    // helpButton4
		    // 
		    this.helpButton4.AssociatedControl = this.uxSuppressMod;
		    this.helpButton4.Location = new Point(369, 69);
		    this.helpButton4.Name = "helpButton4";
		    this.helpButton4.Size = new Size(22, 22);
		    this.helpButton4.TabIndex = 3;
		    // 
		    // uxSuppressMod
		    // 
		    this.uxSuppressMod.AutoSize = true;
		    this.uxSuppressMod.Location = new Point(110, 69);
		    this.uxSuppressMod.Name = "uxSuppressMod";
		    this.uxSuppressMod.Size = new Size(142, 17);
		    this.uxSuppressMod.TabIndex = 2;
		    this.uxSuppressMod.Text = "Suppress modularization";
		    this.uxSuppressMod.UseVisualStyleBackColor = true;
		    // 
		    // helpButton3
		    // 
		    this.helpButton3.AssociatedControl = this.uxReturn;
		    this.helpButton3.Location = new Point(369, 41);
		    this.helpButton3.Name = "helpButton3";
		    this.helpButton3.Size = new Size(22, 22);
		    this.helpButton3.TabIndex = 3;
		    // 
		    // uxReturn
		    // 
		    this.uxReturn.DropDownHeight = 1;
		    this.uxReturn.FormattingEnabled = true;
		    this.uxReturn.IntegralHeight = false;
		    this.uxReturn.Location = new Point(110, 41);
		    this.uxReturn.Name = "uxReturn";
		    this.uxReturn.Size = new Size(168, 22);
		    this.uxReturn.TabIndex = 1;
		    // 
		    // helpButton2
		    // 
		    this.helpButton2.AssociatedControl = this.uxScheduling;
		    this.helpButton2.Location = new Point(369, 11);
		    this.helpButton2.Name = "helpButton2";
		    this.helpButton2.Size = new Size(22, 22);
		    this.helpButton2.TabIndex = 3;
		    // 
		    // uxScheduling
		    // 
		    this.uxScheduling.DropDownHeight = 1;
		    this.uxScheduling.FormattingEnabled = true;
		    this.uxScheduling.IntegralHeight = false;
		    this.uxScheduling.Location = new Point(110, 11);
		    this.uxScheduling.Name = "uxScheduling";
		    this.uxScheduling.Size = new Size(168, 22);
		    this.uxScheduling.TabIndex = 0;
		    // 
		    // uxDefOptL
		    // 
		    this.uxDefOptL.AutoSize = true;
		    this.uxDefOptL.Location = new Point(10, 92);
		    this.uxDefOptL.Name = "uxDefOptL";
		    this.uxDefOptL.Size = new Size(92, 13);
		    this.uxDefOptL.TabIndex = 10;
		    this.uxDefOptL.Text = "Deferred options:";
		    // 
		    // uxReturnL
		    // 
		    this.uxReturnL.AutoSize = true;
		    this.uxReturnL.Location = new Point(10, 44);
		    this.uxReturnL.Name = "uxReturnL";
		    this.uxReturnL.Size = new Size(44, 13);
		    this.uxReturnL.TabIndex = 4;
		    this.uxReturnL.Text = "Return:";
		    // 
		    // uxSchedulingL
		    // 
		    this.uxSchedulingL.AutoSize = true;
		    this.uxSchedulingL.Location = new Point(10, 14);
		    this.uxSchedulingL.Name = "uxSchedulingL";
		    this.uxSchedulingL.Size = new Size(62, 13);
		    this.uxSchedulingL.TabIndex = 2;
		    this.uxSchedulingL.Text = "Scheduling:";
		    // 
		    // uxSequenceP
		    // 
		    this.uxSequenceP.AutoSize = true;
		    this.uxSequenceP.Dock = DockStyle.Top;
		    this.uxSequenceP.HeaderImage = ShapeResources.Sequence32;
		    this.uxSequenceP.Location = new Point(0, 263);
		    this.uxSequenceP.Name = "uxSequenceP";
		    // 
		    // uxSequenceP.Panel
		    // 
		    this.uxSequenceP.Panel.Location = new Point(1, 37);
		    this.uxSequenceP.Panel.Size = new Size(398, 6);
		    this.uxSequenceP.Size = new Size(400, 46);
		    this.uxSequenceP.TabIndex = 2;
		    this.uxSequenceP.Text = "Scheduling";
		    this.uxSequenceP.UserCanFoldaway = true;
		    // 
		    // uxCANamePanel
		    // 
		    this.uxCANamePanel.AutoSize = true;
		    this.uxCANamePanel.Dock = DockStyle.Top;
		    this.uxCANamePanel.HeaderImage = ShapeResources.CustomActions32;
		    this.uxCANamePanel.Location = new Point(0, 0);
		    this.uxCANamePanel.Name = "uxCANamePanel";
		    // 
		    // uxCANamePanel.Panel
		    // 
		    this.uxCANamePanel.Panel.Controls.Add(this.helpButton1);
		    this.uxCANamePanel.Panel.Controls.Add(this.uxNameL);
		    this.uxCANamePanel.Panel.Controls.Add(this.uxCustomActionName);
		    this.uxCANamePanel.Panel.Location = new Point(1, 37);
		    this.uxCANamePanel.Panel.Size = new Size(398, 34);
		    this.uxCANamePanel.Size = new Size(400, 74);
		    this.uxCANamePanel.TabIndex = 0;
		    this.uxCANamePanel.Text = "Custom Action";
		    // 
		    // helpButton1
		    // 
		    this.helpButton1.AssociatedControl = this.uxCustomActionName;
		    this.helpButton1.Location = new Point(369, 6);
		    this.helpButton1.Name = "helpButton1";
		    this.helpButton1.Size = new Size(22, 22);
		    this.helpButton1.TabIndex = 3;
		    // 
		    // uxCustomActionName
		    // 
		    this.uxCustomActionName.Anchor =
							  ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
							  | AnchorStyles.Right));
		    this.uxCustomActionName.Location = new Point(110, 7);
		    this.uxCustomActionName.Margin = new Padding(0);
		    this.uxCustomActionName.Name = "uxCustomActionName";
		    this.uxCustomActionName.Size = new Size(248, 21);
		    this.uxCustomActionName.TabIndex = 0;
		    this.uxCustomActionName.Tag = "";
		    // 
		    // uxNameL
		    // 
		    this.uxNameL.AutoSize = true;
		    this.uxNameL.Location = new Point(10, 10);
		    this.uxNameL.Name = "uxNameL";
		    this.uxNameL.Size = new Size(38, 13);
		    this.uxNameL.TabIndex = 2;
		    this.uxNameL.Text = "Name:";
		    // 
		    // CustomActionBaseSubsection
		    // 
		    this.AutoScroll = true;
		    this.AutoScrollMinSize = new Size(400, 50);
		    this.AutoSize = true;
		    this.Controls.Add(this.uxSequenceP);
		    this.Controls.Add(this.uxAdv);
		    this.Controls.Add(this.uxCANamePanel);
		    this.Name = "CustomActionBaseSubsection";
		    this.Size = new Size(400, 323);
		    this.uxAdv.Panel.ResumeLayout(false);
		    this.uxAdv.Panel.PerformLayout();
		    this.uxAdv.ResumeLayout(false);
		    this.uxAdv.PerformLayout();
		    this.uxSequenceP.ResumeLayout(false);
		    this.uxSequenceP.PerformLayout();
		    this.uxCANamePanel.Panel.ResumeLayout(false);
		    this.uxCANamePanel.Panel.PerformLayout();
		    this.uxCANamePanel.ResumeLayout(false);
		    this.uxCANamePanel.PerformLayout();
		    ((System.ComponentModel.ISupportInitialize)(this.uxCustomActionName)).EndInit();
		    this.ResumeLayout(false);
		    this.PerformLayout();
		}

		protected ShapeTextBox uxCustomActionName;
		private CheckBox uxTSAware;
		private CheckBox uxImpersonate;
		private CheckBox uxHideTarget;
		private CheckBox uxSuppressMod;
		private ListViewComboBox uxReturn;
		private Label uxReturnL;
		private ListViewComboBox uxScheduling;
		private Label uxSchedulingL;
		protected IyPanel uxAdv;
		private Label uxDefOptL;
		protected IyPanel uxSequenceP;
		private Label uxNameL;
		protected IyPanel uxCANamePanel;
		private SequencesSubSection uxSequencesSubsection;
		private HelpButton helpButton1;
		private HelpButton helpButton7;
		private HelpButton helpButton6;
		private HelpButton helpButton5;
		private HelpButton helpButton4;
		private HelpButton helpButton3;
		private HelpButton helpButton2;
		#endregion
	}
}
