/*
 * A WinForms control that shows one ProgressTask as a description, a progress bar, a
 * remaining-time label and a Cancel button. SetAssociatedTask stores the task and draws it once
 * through UpdateElement. A caller then polls UpdateElement to refresh the bar and learn when the
 * task is finished. A one-second timer, already running after construction, refreshes the time
 * estimate. The timer and UpdateElement both read the task without a null check, so
 * SetAssociatedTask must run first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Jalsavik.Misc;

namespace Jalsavik.Controls
{
	/// <summary>
	/// UserControl representing the current task in the ProgressDialog.
	/// </summary>
	internal class ProgressDialogElement : UserControl
	{
		////
		#region Variables

		IContainer components;
		private Label uxTaskDescription;
		private ProgressBar uxProgress;
		private Label uxRemainingTime;
		private PictureBox uxIcon;
		/// <summary>
		/// Enabled in InitializeComponent with a 1000 ms interval, so it refreshes the
		/// remaining-time label once per second.
		/// </summary>
		private Timer uxUpdateRemainingTimeTimer;
		private GlassButton uxCancel;
		private ProgressTask _associatedTask;

		#endregion
		////

		////
		#region Initialization

		public ProgressDialogElement()
		{
			this.InitializeComponent();

			// Localizing
			this.uxRemainingTime.Text = (string)new LocString("ProgressDialog.Estimating");
			this.uxCancel.Text = (string)new LocString("ProgressDialog.Cancel");
		}

		public void SetAssociatedTask(ProgressTask associatedTask)
		{
			this._associatedTask = associatedTask;
			this.UpdateElement();
		}

		#endregion
		////

		#region Event Handlers

		private void uxUpdateRemainingTimeTimer_Tick(object sender, EventArgs e)
		{
			// An unknown step count gives no estimate. Steps 0 to 2 show "Estimating", and from
			// step 3 on the label shows the predicted seconds as formatted by TextHelper.
			if (this._associatedTask.IsUnknownStepCount)
			{
				this.uxRemainingTime.Text = (string)new LocString("ProgressDialog.Unknown");
			}
			else if (this._associatedTask.CurrentStep < 3)
			{
				this.uxRemainingTime.Text = (string)new LocString("ProgressDialog.Estimating");
			}
			else
			{
				this.uxRemainingTime.Text = TextHelper.RemainingTime_FromSeconds(
					this._associatedTask.PredictRemainingSeconds());
			}
		}
		public bool UpdateElement()
		{
			this.uxTaskDescription.Text = this._associatedTask.Description;
			try
			{
				if (this._associatedTask.IsUnknownStepCount)
				{
					this.uxProgress.Style = ProgressBarStyle.Marquee;
				}
				else
				{
					this.uxProgress.Style = ProgressBarStyle.Continuous;

					// Maximum is set before Value because Value is range-checked against the
					// current bounds. For example, CurrentStep 12 with EstimatedTotalSteps 10
					// throws, the catch logs it, and the bar keeps its old value.
					this.uxProgress.Minimum = 0;
					this.uxProgress.Maximum = this._associatedTask.EstimatedTotalSteps;
					this.uxProgress.Value = this._associatedTask.CurrentStep;
				}
			}
			catch (Exception)
			{
				Log.Warning("Setting the progress failed.");
			}

			// return true if the task is done, so the element can be removed
			return !this._associatedTask.IsActive;
		}
		/// <summary>
		/// Wired to the Cancel button; the progress dialog also calls it when Escape is pressed.
		/// </summary>
		public void uxCancel_Click(object sender, EventArgs e)
		{
			// Cancelling only sets a flag on the task and nothing here stops it directly; the
			// disabled button shows the request was taken.
			this.uxCancel.Enabled = false;
			this._associatedTask.UserWantsToCancel = true;
		}

		#endregion

		#region Designer generated code
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components owns the timer, so disposing it also stops the ticks.
			if( disposing )
			{
				if( this.components != null )
					this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.uxTaskDescription = new System.Windows.Forms.Label();
			this.uxProgress = new System.Windows.Forms.ProgressBar();
			this.uxRemainingTime = new System.Windows.Forms.Label();
			this.uxUpdateRemainingTimeTimer = new System.Windows.Forms.Timer(this.components);
			this.uxCancel = new GlassButton();
			this.uxIcon = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.uxIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// uxTaskDescription
			// 
			this.uxTaskDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uxTaskDescription.Location = new System.Drawing.Point(54, 10);
			this.uxTaskDescription.Name = "uxTaskDescription";
			this.uxTaskDescription.Size = new System.Drawing.Size(333, 27);
			this.uxTaskDescription.TabIndex = 0;
			this.uxTaskDescription.Text = "...\r\n...";
			// 
			// uxProgress
			// 
			this.uxProgress.Location = new System.Drawing.Point(54, 42);
			this.uxProgress.Name = "uxProgress";
			this.uxProgress.Size = new System.Drawing.Size(333, 15);
			this.uxProgress.TabIndex = 1;
			// 
			// uxRemainingTime
			// 
			this.uxRemainingTime.AutoSize = true;
			this.uxRemainingTime.Location = new System.Drawing.Point(54, 70);
			this.uxRemainingTime.Name = "uxRemainingTime";
			this.uxRemainingTime.Size = new System.Drawing.Size(19, 13);
			this.uxRemainingTime.TabIndex = 0;
			this.uxRemainingTime.Text = "...";
			// 
			// uxUpdateRemainingTimeTimer
			// 
			this.uxUpdateRemainingTimeTimer.Enabled = true;
			this.uxUpdateRemainingTimeTimer.Interval = 1000;
			this.uxUpdateRemainingTimeTimer.Tick += new System.EventHandler(this.uxUpdateRemainingTimeTimer_Tick);
			// 
			// uxCancel
			// 
			this.uxCancel.Location = new System.Drawing.Point(312, 65);
			this.uxCancel.Name = "uxCancel";
			this.uxCancel.Size = new System.Drawing.Size(75, 23);
			this.uxCancel.TabIndex = 6;
			this.uxCancel.Text = "Cancel*";
			this.uxCancel.Click += new System.EventHandler(this.uxCancel_Click);
			// 
			// uxIcon
			// 
			this.uxIcon.Image = global::Jalsavik.Advanced.Properties.Resources.Sandglass48;
			this.uxIcon.Location = new System.Drawing.Point(0, 10);
			this.uxIcon.Margin = new System.Windows.Forms.Padding(0);
			this.uxIcon.Name = "uxIcon";
			this.uxIcon.Size = new System.Drawing.Size(48, 48);
			this.uxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.uxIcon.TabIndex = 2;
			this.uxIcon.TabStop = false;
			// 
			// ProgressDialogElement
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.uxCancel);
			this.Controls.Add(this.uxIcon);
			this.Controls.Add(this.uxProgress);
			this.Controls.Add(this.uxRemainingTime);
			this.Controls.Add(this.uxTaskDescription);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.MaximumSize = new System.Drawing.Size(400, 120);
			this.MinimumSize = new System.Drawing.Size(400, 82);
			this.Name = "ProgressDialogElement";
			this.Padding = new System.Windows.Forms.Padding(10);
			this.Size = new System.Drawing.Size(400, 100);
			((System.ComponentModel.ISupportInitialize)(this.uxIcon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
