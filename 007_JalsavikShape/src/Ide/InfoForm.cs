/*
 * About dialog that reads the version string and license edition at construction and renders the
 * help file's trademarks page into a viewer. Clicking Ok or the form itself closes it behind a
 * crossfade.
 */
using System;
using System.Windows.Forms;
using Jalsavik.Controls;

namespace Jalsavik.Shape.Ide {
	partial class InfoForm : FormBase {
		public InfoForm() {
			InitializeComponent();

			uxVer.Text = PM.Get.ApplicationVersionString;
			uxLic.Text = PM.Get.License.LicensedEdition.ToString();
			// Mono's WebBrowser shows no page: there the text goes into the help's rich text renderer in its place.
			if(Type.GetType("Mono.Runtime") != null) {
				// The replacement takes the HTML control's bounds, so it fills the same spot.
				Jalsavik.Help.HelpRichTextBox box = new Jalsavik.Help.HelpRichTextBox() { Bounds = uxTrademark.Bounds, BorderStyle = BorderStyle.None };
				Controls.Add(box);
				uxTrademark.Visible = false;
				box.Render(PM.Get.IdeManager.HelpFile.GetContent("/trademarks"));
			} else
				uxTrademark.Render(PM.Get.IdeManager.HelpFile.GetContent("/trademarks"));
		}

		private void uxOK_Click(object sender, EventArgs e) {
			// The crossfade is created from the form while it is still shown; when null is
			// returned, no fade runs.
			CrossfadeControl cf = CrossfadeControl.CreateAndShow(this);
			Close();
			if(cf != null) cf.BeginCrossfade();
		}

		private void uxWebLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			System.Diagnostics.Process.Start("http://www.setuptool.example");
		}
	}
}
