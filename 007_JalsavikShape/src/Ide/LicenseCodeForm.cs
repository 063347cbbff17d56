/*
 * Dialog that shows the code stored in the program options and, on OK, trims the entered code,
 * stores it and applies it to the licence. It closes with OK only when an edition results. Cancel
 * closes through the form's CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Controls;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// Takes a licence code, stores it in the program options and applies it to the licence.
    /// A code that gives no edition is reported as refused and the dialog stays open.
    /// </summary>
    internal class LicenseCodeForm : FormBase
    {
        private Label uxInfo;
        private TextBox uxCode;
        private Label uxStatus;
        private GlassButton uxOK;
        private GlassButton uxCancel;

        public LicenseCodeForm()
        {
            InitializeComponent();
            uxCode.Text = PM.Get.Options.LicenseCode;
        }

        private void uxOK_Click(object sender, EventArgs e)
        {
            // The options and the licence get the trimmed code before the check, so the options
            // keep it whether or not it is accepted.
            string code = uxCode.Text.Trim();
            PM.Get.Options.LicenseCode = code;
            PM.Get.License.SetLicenseKey(code);
            if (PM.Get.License.LicensedEdition == ShapeEdition.Unlicensed)
            {
                Log.Info("License code refused.");
                uxStatus.Text = new LocString("LicenseCodeForm.Refused");
                // The code is selected again so the user can retype it at once.
                uxCode.Focus();
                uxCode.SelectAll();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.uxInfo = new Label();
            this.uxCode = new TextBox();
            this.uxStatus = new Label();
            this.uxOK = new GlassButton();
            this.uxCancel = new GlassButton();
            this.SuspendLayout();
            //
            // uxInfo
            //
            this.uxInfo.Location = new Point(12, 12);
            this.uxInfo.Name = "uxInfo";
            this.uxInfo.Size = new Size(396, 30);
            this.uxInfo.Text = "Enter the license code you received with your purchase:";
            //
            // uxCode
            //
            this.uxCode.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.uxCode.Location = new Point(15, 45);
            this.uxCode.Name = "uxCode";
            this.uxCode.Size = new Size(390, 21);
            this.uxCode.TabIndex = 0;
            //
            // uxStatus
            //
            this.uxStatus.ForeColor = Color.DarkRed;
            this.uxStatus.Location = new Point(12, 74);
            this.uxStatus.Name = "uxStatus";
            this.uxStatus.Size = new Size(396, 30);
            //
            // uxOK
            //
            this.uxOK.Location = new Point(234, 110);
            this.uxOK.Name = "uxOK";
            this.uxOK.Size = new Size(80, 27);
            this.uxOK.TabIndex = 1;
            this.uxOK.Text = "OK";
            this.uxOK.Click += new EventHandler(this.uxOK_Click);
            //
            // uxCancel
            //
            this.uxCancel.DialogResult = DialogResult.Cancel;
            this.uxCancel.Location = new Point(325, 110);
            this.uxCancel.Name = "uxCancel";
            this.uxCancel.Size = new Size(80, 27);
            this.uxCancel.TabIndex = 2;
            this.uxCancel.Text = "Cancel";
            //
            // LicenseCodeForm
            //
            this.AcceptButton = this.uxOK;
            this.CancelButton = this.uxCancel;
            this.ClientSize = new Size(420, 149);
            this.Controls.Add(this.uxInfo);
            this.Controls.Add(this.uxCode);
            this.Controls.Add(this.uxStatus);
            this.Controls.Add(this.uxOK);
            this.Controls.Add(this.uxCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseCodeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Enter License Code";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
