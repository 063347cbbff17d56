/*
 * Collects a feedback type, an e-mail address, a description and read-only details in a modal
 * form, and posts them as one SOAP request to the URL named by the FeedbackServiceUrl app setting.
 * RegisterFeedbackForm hooks a static handler onto ErrorDialog's static event. That handler fills
 * a new form and reports whether it closed with OK. Send builds the envelope as text, escaping
 * each value, posts it, and treats only a SendFeedbackResult of "true" as success. Any failure is
 * shown to the user and leaves the form open.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Jalsavik.Controls;

namespace Jalsavik.Feedback
{
    /// <summary>
    /// Sends feedback and bug reports to the vendor's feedback service (SOAP call SendFeedback at
    /// the FeedbackServiceUrl of the program's config file). Registered as the ErrorDialog's "Report
    /// this error" handler, which passes the error text and the encoded log report.
    /// </summary>
    public class FeedbackForm : Form
    {
        /// <summary>
        /// The same namespace is used for the request element, for the SOAPAction header and for
        /// finding the result in the answer, so all three always agree.
        /// </summary>
        private const string ServiceNamespace = "urn:Jalsavik.Update.IyUpdateService";

        protected Panel uxHeader;
        protected Label uxHeaderTitle;
        protected Label uxHeaderSubTitle;
        protected Panel uxIntro;
        protected PictureBox uxIntroIcon;
        protected Label label1;
        protected Label uxTypeLabel;
        protected ComboBox uxType;
        protected Label uxEMailLabel;
        protected TextBox uxEMail;
        protected Label uxDescriptionLabel;
        protected TextBox uxDescription;
        protected LinkLabel uxShowDetails;
        protected TextBox uxDetails;
        protected GlassButton uxSend;
        protected GlassButton uxCancel;

        public FeedbackForm()
        {
            InitializeComponent();
            // Selecting the first entry ("Bug report") means uxType.Text is never empty when the
            // report is sent.
            uxType.SelectedIndex = 0;
        }

        /// <summary>Makes the error dialog's "Report this error" open this form.</summary>
        public static void RegisterFeedbackForm()
        {
            // Removing the handler before adding it means repeated registration leaves exactly one
            // subscription, so one request never opens two forms.
            ErrorDialog.ExternalBugReportRequested -= _ErrorDialog_ExternalBugReportRequested;
            ErrorDialog.ExternalBugReportRequested += _ErrorDialog_ExternalBugReportRequested;
        }

        /// <summary>
        /// Returns true only when the form was closed by a successful send, which sets
        /// DialogResult.OK.
        /// </summary>
        private static bool _ErrorDialog_ExternalBugReportRequested(ErrorDialog errorDialog, string description, string details, string email)
        {
            using (FeedbackForm form = new FeedbackForm())
            {
                form.uxType.SelectedIndex = 0;
                // Turning CRLF into LF first and then every LF into Environment.NewLine gives a
                // multiline TextBox real line breaks for text with either ending; "a\r\nb" becomes
                // "a\nb" and then "a" + NewLine + "b", with no doubled "\r".
                form.uxDescription.Text = description.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
                form.uxDetails.Text = details;
                form.uxEMail.Text = email;
                return form.ShowDialog(errorDialog) == DialogResult.OK;
            }
        }

        private void uxShowDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            uxDetails.Visible = !uxDetails.Visible;
        }

        private void uxSend_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // A missing or empty setting throws before any network call and ends in the catch
                // below like any other failure.
                string url = ConfigurationManager.AppSettings["FeedbackServiceUrl"];
                if (string.IsNullOrEmpty(url))
                {
                    throw new InvalidOperationException("No feedback service is configured (FeedbackServiceUrl in the program's config file).");
                }
                SendFeedback(url, uxType.Text, uxEMail.Text, uxDescription.Text, uxDetails.Text);
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                // The form stays open, so nothing typed is lost and the user can try again.
                Log.Warning("Feedback could not be sent: {0}", ex.Message);
                MessageBox.Show(this, "The feedback could not be sent:" + Environment.NewLine + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            MessageBox.Show(this, "Thank you. Your feedback has been sent.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // OK is the result the error-dialog handler checks for.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void uxCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>Sends one report to the feedback service at url; throws when it is not accepted.</summary>
        public static void SendFeedback(string url, string feedbackType, string email, string description, string details)
        {
            StringBuilder body = new StringBuilder();
            body.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>");
            body.AppendFormat("<SendFeedback xmlns=\"{0}\">", ServiceNamespace);
            _AppendElement(body, "productName", Application.ProductName);
            _AppendElement(body, "productVersion", Application.ProductVersion);
            _AppendElement(body, "feedbackType", feedbackType);
            _AppendElement(body, "email", email);
            _AppendElement(body, "description", description);
            _AppendElement(body, "details", details);
            body.Append("</SendFeedback></soap:Body></soap:Envelope>");

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            // The header value is quoted and has the form namespace + "/SendFeedback".
            request.Headers.Add("SOAPAction", "\"" + ServiceNamespace + "/SendFeedback\"");
            byte[] data = Encoding.UTF8.GetBytes(body.ToString());
            // The length is the count of UTF-8 bytes, not of characters; "é" is one character but
            // two bytes.
            request.ContentLength = data.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            XmlDocument answer = new XmlDocument();
            // An HTTP error status or an answer that is not XML throws here and reaches the caller
            // unchanged.
            using (WebResponse response = request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            {
                answer.Load(stream);
            }
            XmlNodeList result = answer.GetElementsByTagName("SendFeedbackResult", ServiceNamespace);
            // Only the exact text "true" after trimming is accepted; a missing element or "True"
            // counts as rejection.
            if (result.Count == 0 || result[0].InnerText.Trim() != "true")
            {
                throw new InvalidOperationException("The feedback service did not accept the report.");
            }
            Log.Info("Feedback sent to {0}", url);
        }

        private static void _AppendElement(StringBuilder sb, string name, string value)
        {
            // A null value becomes an empty element, and markup characters are escaped, so "a<b"
            // is written as "a&lt;b".
            sb.AppendFormat("<{0}>{1}</{0}>", name, System.Security.SecurityElement.Escape(value ?? ""));
        }

        /// <summary>
        /// Enter triggers Send through AcceptButton and Escape triggers Cancel through
        /// CancelButton; the details box stays hidden until the link is clicked.
        /// </summary>
        private void InitializeComponent()
        {
            this.uxHeader = new Panel();
            this.uxHeaderTitle = new Label();
            this.uxHeaderSubTitle = new Label();
            this.uxIntro = new Panel();
            this.uxIntroIcon = new PictureBox();
            this.label1 = new Label();
            this.uxTypeLabel = new Label();
            this.uxType = new ComboBox();
            this.uxEMailLabel = new Label();
            this.uxEMail = new TextBox();
            this.uxDescriptionLabel = new Label();
            this.uxDescription = new TextBox();
            this.uxShowDetails = new LinkLabel();
            this.uxDetails = new TextBox();
            this.uxSend = new GlassButton();
            this.uxCancel = new GlassButton();
            this.uxHeader.SuspendLayout();
            this.SuspendLayout();
            //
            // uxHeader
            //
            this.uxHeader.BackColor = Color.White;
            this.uxHeader.Controls.Add(this.uxHeaderTitle);
            this.uxHeader.Controls.Add(this.uxHeaderSubTitle);
            this.uxHeader.Dock = DockStyle.Top;
            this.uxHeader.Name = "uxHeader";
            this.uxHeader.Size = new Size(556, 52);
            //
            // uxHeaderTitle
            //
            this.uxHeaderTitle.AutoSize = true;
            this.uxHeaderTitle.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.uxHeaderTitle.Location = new Point(12, 9);
            this.uxHeaderTitle.Name = "uxHeaderTitle";
            this.uxHeaderTitle.Text = "Send feedback";
            //
            // uxHeaderSubTitle
            //
            this.uxHeaderSubTitle.AutoSize = true;
            this.uxHeaderSubTitle.Location = new Point(24, 29);
            this.uxHeaderSubTitle.Name = "uxHeaderSubTitle";
            this.uxHeaderSubTitle.Text = "Report a problem or tell us what you think.";
            //
            // uxIntro
            //
            this.uxIntro.Controls.Add(this.uxIntroIcon);
            this.uxIntro.Controls.Add(this.label1);
            this.uxIntro.Dock = DockStyle.Top;
            this.uxIntro.Name = "uxIntro";
            this.uxIntro.Size = new Size(556, 60);
            //
            // uxIntroIcon
            //
            this.uxIntroIcon.Image = SystemIcons.Information.ToBitmap();
            this.uxIntroIcon.Location = new Point(12, 11);
            this.uxIntroIcon.Name = "uxIntroIcon";
            this.uxIntroIcon.Size = new Size(48, 48);
            this.uxIntroIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            //
            // label1
            //
            this.label1.Location = new Point(67, 11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(467, 45);
            this.label1.Text = "Your report is sent to us together with the details shown below. Nothing else leaves your computer.";
            //
            // uxTypeLabel
            //
            this.uxTypeLabel.AutoSize = true;
            this.uxTypeLabel.Location = new Point(12, 123);
            this.uxTypeLabel.Name = "uxTypeLabel";
            this.uxTypeLabel.Text = "Type:";
            //
            // uxType
            //
            this.uxType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.uxType.Items.AddRange(new object[] { "Bug report", "Suggestion", "Question" });
            this.uxType.Location = new Point(100, 120);
            this.uxType.Name = "uxType";
            this.uxType.Size = new Size(180, 21);
            this.uxType.TabIndex = 0;
            //
            // uxEMailLabel
            //
            this.uxEMailLabel.AutoSize = true;
            this.uxEMailLabel.Location = new Point(12, 150);
            this.uxEMailLabel.Name = "uxEMailLabel";
            this.uxEMailLabel.Text = "E-mail:";
            //
            // uxEMail
            //
            this.uxEMail.Location = new Point(100, 147);
            this.uxEMail.Name = "uxEMail";
            this.uxEMail.Size = new Size(260, 20);
            this.uxEMail.TabIndex = 1;
            //
            // uxDescriptionLabel
            //
            this.uxDescriptionLabel.AutoSize = true;
            this.uxDescriptionLabel.Location = new Point(12, 173);
            this.uxDescriptionLabel.Name = "uxDescriptionLabel";
            this.uxDescriptionLabel.Text = "Description:";
            //
            // uxDescription
            //
            this.uxDescription.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.uxDescription.Location = new Point(15, 190);
            this.uxDescription.Multiline = true;
            this.uxDescription.Name = "uxDescription";
            this.uxDescription.ScrollBars = ScrollBars.Vertical;
            this.uxDescription.Size = new Size(526, 110);
            this.uxDescription.TabIndex = 2;
            //
            // uxShowDetails
            //
            this.uxShowDetails.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.uxShowDetails.AutoSize = true;
            this.uxShowDetails.Location = new Point(12, 335);
            this.uxShowDetails.Name = "uxShowDetails";
            this.uxShowDetails.TabIndex = 3;
            this.uxShowDetails.Text = "Show details";
            this.uxShowDetails.LinkClicked += new LinkLabelLinkClickedEventHandler(this.uxShowDetails_LinkClicked);
            //
            // uxDetails
            //
            this.uxDetails.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.uxDetails.Location = new Point(15, 305);
            this.uxDetails.Name = "uxDetails";
            this.uxDetails.ReadOnly = true;
            this.uxDetails.Size = new Size(526, 20);
            this.uxDetails.Visible = false;
            //
            // uxSend
            //
            this.uxSend.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.uxSend.Location = new Point(370, 330);
            this.uxSend.Name = "uxSend";
            this.uxSend.Size = new Size(80, 27);
            this.uxSend.TabIndex = 4;
            this.uxSend.Text = "Send";
            this.uxSend.Click += new EventHandler(this.uxSend_Click);
            //
            // uxCancel
            //
            this.uxCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.uxCancel.Location = new Point(461, 330);
            this.uxCancel.Name = "uxCancel";
            this.uxCancel.Size = new Size(80, 27);
            this.uxCancel.TabIndex = 5;
            this.uxCancel.Text = "Cancel";
            this.uxCancel.Click += new EventHandler(this.uxCancel_Click);
            //
            // FeedbackForm
            //
            this.AcceptButton = this.uxSend;
            this.CancelButton = this.uxCancel;
            this.ClientSize = new Size(556, 369);
            this.Controls.Add(this.uxCancel);
            this.Controls.Add(this.uxSend);
            this.Controls.Add(this.uxDetails);
            this.Controls.Add(this.uxShowDetails);
            this.Controls.Add(this.uxDescription);
            this.Controls.Add(this.uxDescriptionLabel);
            this.Controls.Add(this.uxEMail);
            this.Controls.Add(this.uxEMailLabel);
            this.Controls.Add(this.uxType);
            this.Controls.Add(this.uxTypeLabel);
            this.Controls.Add(this.uxIntro);
            this.Controls.Add(this.uxHeader);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "FeedbackForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Feedback";
            this.uxHeader.ResumeLayout(false);
            this.uxHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
