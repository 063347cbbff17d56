/*
 * Adapts the inherited feedback form for the evaluation build: it retitles the header and window,
 * hides the details toggle, and puts a "General" entry first in the type list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Jalsavik.Feedback;

namespace Jalsavik.Shape.Ide
{
	/// <summary>
	/// Special Feedback form specific to DravaFen for Demo version
	/// </summary>
	public class DemoFeedbackForm
		: FeedbackForm
	{
		/// <summary>
		/// Uses feedback form but inserts additional type
		/// </summary>
		public DemoFeedbackForm()
			: base()
		{
			InitializeComponent();

			// Add "General" type
			uxType.Items.Insert(0, "General");
		}

		// InitializeComponent()
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DemoFeedbackForm));

			this.SuspendLayout();

			//
			// uxHeaderTitle
			//
			this.uxHeaderTitle.Size = new System.Drawing.Size(140, 13);
			this.uxHeaderTitle.Text = "We need your feedback";
			//
			// uxHeaderSubTitle
			//
			this.uxHeaderSubTitle.Size = new System.Drawing.Size(482, 13);
			this.uxHeaderSubTitle.Text = "Please tell us about your evaluation experience. (This dialog will not appear in the licensed edition.)";
			//
			// label1
			//
			this.label1.Location = new System.Drawing.Point(67, 11);
			this.label1.Size = new System.Drawing.Size(467, 45);
			this.label1.Text = resources.GetString("label1.Text");
			//
			// uxShowDetails
			//
			this.uxShowDetails.Visible = false;
			//
			// DemoFeedbackForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(556, 369);
			this.Name = "DemoFeedbackForm";
			this.Text = "Demo Version - Please give us feedback";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
