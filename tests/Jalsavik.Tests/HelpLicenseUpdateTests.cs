using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Jalsavik.Help;
using Jalsavik.License;
using Jalsavik.Update;
using Xunit;

namespace Jalsavik.Tests
{
	public class HelpLicenseUpdateTests
	{
		static string _NewTempFolder() {
			string folder = Path.Combine(Path.GetTempPath(), "JalsavikTest_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		static HelpFile _LoadHelp() {
			string file = Path.Combine(_NewTempFolder(), "help.xml");
			File.WriteAllText(file, @"<folder name='Test Help' id='root'>
  <folder name='Start' id='start'>
    <document name='Welcome' id='welcome' controls='uxMain'>
      <b>Intro</b> and <b>bold</b> words<br/>
      <block id='b1' type='Warning' controls='uxPanel'>Careful <block id='sub' inline='yes'>inner</block></block>
      <list id='l'><block>one</block><block>two</block></list>
      <image ref='pic.png'/>
      <link type='document' ref='/start/welcome'>again</link>
    </document>
  </folder>
</folder>");
			return new HelpFile(file);
		}

		[Fact]
		public void HelpFile_FindsDocumentAndBlockByIdAndControlName() {
			HelpFile help = _LoadHelp();
			HelpDocument doc = help.GetDocument("/start/welcome");
			Assert.Equal("Welcome", doc.Name);
			Assert.Same(doc, help.GetDocument("/start"));
			ContentBlock block = Assert.IsType<ContentBlock>(help.GetContent("/start/welcome#b1"));
			Assert.Equal(ContentBlock.TypeEnum.Warning, block.Type);
			Assert.Equal("/start/welcome#b1.sub", help.GetContent("/start/welcome#b1.sub").FullId);
			Assert.Null(help.GetContent("/start/welcome#nothing"));

			Control panel = new Control() { Name = "uxPanel" };
			Control button = new Control() { Name = "uxButton" };
			panel.Controls.Add(button);
			Assert.Same(block, doc.GetContentFromControl(button));
			Assert.Contains("blockWarning", HelpHtmlRenderer.Render(doc));
		}

		[Fact]
		public void HelpRichTextBox_RendersListsAndImages() {
			HelpDocument doc = _LoadHelp().GetDocument("/start/welcome");
			using (HelpRichTextBox box = new HelpRichTextBox()) {
				box.Render(doc);
				Assert.Contains("two", box.Text);
			}
		}

		[Fact]
		public void HelpRichTextBox_KeepsTheWordsAfterABoldRunInTheRegularFont() {
			HelpDocument doc = _LoadHelp().GetDocument("/start/welcome");
			using (HelpRichTextBox box = new HelpRichTextBox()) {
				box.Render(doc);
				box.Select(box.Text.IndexOf("and"), 3);
				Assert.False(box.SelectionFont.Bold);
			}
		}

		[Fact]
		public void LicenseValidator_RefusesMadeUpKeyAndAcceptsOwnKey() {
			string file = Path.Combine(_NewTempFolder(), "test.lic");
			LicenseManager.CreateNewPrivateLicenseFile(file);
			LicenseManager manager = new LicenseManager(file);
			string key = manager.CreateKey(7, 2);
			LicenseValidator validator = new LicenseValidator(new LicenseManager(file).GetPublicLicenseData());

			Assert.False(validator.GetLicense("AAAA-BBBB-CCCC-DDDD").IsValid);
			Assert.False(validator.GetLicense(Convert.ToBase64String(new byte[56])).IsValid);
			LicenseData license = validator.GetLicense(key);
			Assert.True(license.IsValid);
			Assert.Equal(7, license.ProductId);
			Assert.Equal(2, license.EditionId);
			Assert.Equal(0, license.UniqueKeyId);
		}

		internal static string _RepositoryFolder() {
			string folder = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(folder, "stubs"))) {
				folder = Path.GetDirectoryName(folder);
			}
			return folder;
		}

		[Fact]
		public void Update_PublishFindDownloadVerifyInstall() {
			string stubs = Path.Combine(_RepositoryFolder(), "stubs");
			string folder = _NewTempFolder();
			string data = Path.Combine(folder, "data");
			ProcessStartInfo info = new ProcessStartInfo("python3", string.Format("\"{0}\" --port 0 --password secret --data \"{1}\"", Path.Combine(stubs, "update-service", "update_service.py"), data));
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			Process service = Process.Start(info);
			try {
				string serviceUrl = service.StandardOutput.ReadLine();
				string msiUrl = new Uri(new Uri(serviceUrl), "/files/Test.msi").ToString();
				File.WriteAllBytes(Path.Combine(data, "files", "Test.msi"), new byte[] { 1, 2, 3, 4, 5 });
				UpdateCertificate certificate = UpdateCertificate.CreateNew();
				certificate.Save(Path.Combine(folder, "update.key"));
				string argsFile = Path.Combine(folder, "publish.xml");
				File.WriteAllText(argsFile, string.Format(@"<Publish><Certificate>{0}</Certificate><Name>Test Product</Name><Version>1.3.0.0</Version>
<MsiFile>{1}</MsiFile><Description>New&lt;br&gt;Fixes</Description><DownloadUrl>{2}</DownloadUrl><CommandLineArgs>REBOOT=no</CommandLineArgs>
<URL>{3}</URL><Password>secret</Password></Publish>", Path.Combine(folder, "update.key"), Path.Combine(data, "files", "Test.msi"), msiUrl, serviceUrl));

				UpdatePublishArgs args = UpdatePublishArgs.FromXML(argsFile);
				UpdatePublisher publisher = new UpdatePublisher(UpdateCertificate.FromFile(args.CertificateFilename));
				publisher.CreateUpdate(args.ProductName, args.ProductVersion, args.MsiFile, args.UpdateDescription, args.DownloadUrl, args.CommandLineArgs);
				Assert.Equal(UpdateExceptionReason.Webservice, Assert.Throws<UpdateException>(() => publisher.PublishUpdate(args.ServiceURL, "wrong")).Reason);
				publisher.PublishUpdate(args.ServiceURL, args.Password);

				Updater updater = new Updater("Test Product", new Version(1, 2), null, "key", "client", certificate.GetPublicKey(), serviceUrl, UpdateLevel.Release);
				Assert.True(updater.CheckForUpdates());
				Assert.Equal("1.3.0.0", updater.UpdateInfoResult.LatestProductVersion);
				updater.DownloadUpdate();
				string log = Path.Combine(folder, "msiexec.log");
				Environment.SetEnvironmentVariable("MSIEXEC_STANDIN_LOG", log);
				Environment.SetEnvironmentVariable("PATH", Path.Combine(stubs, "msiexec") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
				Thread caller = new Thread(() => { });
				caller.Start();
				string msi = updater.InstallUpdate(folder, caller);
				for (int i = 0; i < 100 && !File.Exists(log); i++) {
					Thread.Sleep(100);
				}
				Assert.Contains("\"" + msi + "\"", File.ReadAllText(log));

				// A download URL changed on the server no longer matches the signature.
				string store = Path.Combine(data, "updates.json");
				File.WriteAllText(store, File.ReadAllText(store).Replace("Test.msi", "Other.msi"));
				Updater second = new Updater("Test Product", new Version(1, 2), null, "key", "client", certificate.GetPublicKey(), serviceUrl, UpdateLevel.Release);
				Assert.True(second.CheckForUpdates());
				Assert.Equal(UpdateExceptionReason.Signature, Assert.Throws<UpdateException>(() => second.DownloadUpdate()).Reason);
			} finally {
				service.Kill();
			}
		}
	}
}
