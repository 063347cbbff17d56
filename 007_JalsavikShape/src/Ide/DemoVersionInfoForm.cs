/*
 * Shows the demo notice with web and e-mail links and a license-code entry, and returns OK only
 * through Accept.
 */
using System;
using System.Windows.Forms;

namespace Jalsavik.Shape.Ide {
	partial class DemoVersionInfoForm : FormBase {
		public DemoVersionInfoForm() {
			InitializeComponent();

			// Starts as Cancel, so closing the window any other way reports Cancel.
			DialogResult = DialogResult.Cancel;
		}

		private void uxJalsavikLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			System.Diagnostics.Process.Start("http://www.setuptool.example");
		}

		private void uxEMail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			System.Diagnostics.Process.Start("mailto:info@setuptool.example");
		}

		private void uxOK_Click(object sender, EventArgs e) {
			DialogResult = DialogResult.OK;
			Close();
		}

		private void uxLicense_Click(object sender, EventArgs e) {
			new LicenseCodeForm().ShowDialog(this);
			// Refreshes the main form's license state after the code dialog, then closes this
			// dialog once the edition is no longer Unlicensed.
			PM.Get.IdeManager.MainForm.CheckUpdatedLicenseState();
			if(PM.Get.License.LicensedEdition != ShapeEdition.Unlicensed) {
				Close();
			}
		}
	}
}
