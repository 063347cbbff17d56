/*
 * Debug window that runs text typed or pasted on the left through Log.DecodeLogReport and shows
 * the result on the right.
 */
using System;
using System.Windows.Forms;

namespace Jalsavik.Controls.DebugWindows {
	internal partial class DecodeErrorLog : Form {
		public DecodeErrorLog() {
			InitializeComponent();
		}



		private void uxIn_TextChanged(object sender, EventArgs e) {
			// Every text change decodes the whole input again.
			uxOut.Text = Log.DecodeLogReport(uxIn.Text);
		}
	}
}
