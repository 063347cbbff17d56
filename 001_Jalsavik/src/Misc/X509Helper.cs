/*
 * Certificate utilities over the default X509Store, the current user's personal store: letting the
 * user pick one certificate in the Windows selection dialog, finding one by exact subject, and
 * signing a file with a chosen certificate through the CryptUI signing function called with no UI.
 * The nested WinAPI class holds the P/Invoke declarations and the native signing-info structure.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace Jalsavik.Misc
{
	public static class X509Helper
	{
		sealed class WinAPI
		{
			public const int CRYPTUI_WIZ_DIGITAL_SIGN_SUBJECT_FILE = 1;
			public const int CRYPTUI_WIZ_DIGITAL_SIGN_CERT = 1;
			public const int CRYPTUI_WIZ_NO_UI = 1;

			/// <summary>
			/// Sequential Unicode layout with LPWStr strings so the struct marshals to the native
			/// signing-info layout; dwSize must hold its marshaled size.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
			public struct CRYPTUI_WIZ_DIGITAL_SIGN_INFO
			{
				public int dwSize;
				public int dwSubjectChoice;
				[MarshalAs(UnmanagedType.LPWStr)]
				public string pwszFileName;
				public int dwSigningCertChoice;
				public IntPtr pSigningCertContext;
				[MarshalAs(UnmanagedType.LPWStr)]
				public string pwszTimestampURL;
				public int dwAdditionalCertChoice;
				public IntPtr pSignExtInfo;
			}

			[DllImport("Cryptui.dll", CharSet = CharSet.Unicode, SetLastError=true)]
			public static extern bool CryptUIWizDigitalSign(int dwFlags, IntPtr hwndParent, string pwszWizardTitle, ref CRYPTUI_WIZ_DIGITAL_SIGN_INFO pDigitalSignInfo, out IntPtr ppSignContext);

			[DllImport("Cryptui.dll", CharSet = CharSet.Auto, SetLastError=true)]
			public static extern bool CryptUIWizFreeDigitalSignContext(IntPtr pSignContext);
		}

		/// <summary>
		/// Shows the actual Windows Certificate-selection dialog
		/// </summary>
		public static X509Certificate2 ShowAndSelectCertificatesFromComputer(string title, string message, Form form)
		{
			IntPtr h = form.Handle;
			
			X509Store s = new X509Store();
			s.Open(OpenFlags.OpenExistingOnly);
			X509Certificate2Collection es = X509Certificate2UI.SelectFromCollection(s.Certificates, title, message, X509SelectionFlag.SingleSelection, h);

			s.Close();

			// The dialog allows a single selection, and cancelling or choosing nothing returns
			// null.
			return (es.Count > 0 ? es[0] : null);
		}

		public static X509Certificate2 FindCertificateBySubject(string subject)
		{
			X509Store x509Store = new X509Store();
			x509Store.Open(OpenFlags.OpenExistingOnly);

			try
			{
				foreach (X509Certificate2 x509Certificate in x509Store.Certificates)
{
					// Compares the full subject string exactly and returns the first match; the
					// finally block closes the store on that early return too, and null means no
					// match.
					if (x509Certificate.Subject == subject)
					{
						return x509Certificate;
					}
                }
			}
			finally
			{
				x509Store.Close();
			}

			return null;
		}

		// PUBLIC
		public static void SignExecutable(string fileName, X509Certificate2 certificate, string timestampURL)
		{
			WinAPI.CRYPTUI_WIZ_DIGITAL_SIGN_INFO signInfo = new WinAPI.CRYPTUI_WIZ_DIGITAL_SIGN_INFO();
			signInfo.dwSize = Marshal.SizeOf(signInfo);
			signInfo.dwSubjectChoice = WinAPI.CRYPTUI_WIZ_DIGITAL_SIGN_SUBJECT_FILE;
			signInfo.pwszFileName = fileName;
			signInfo.dwSigningCertChoice = WinAPI.CRYPTUI_WIZ_DIGITAL_SIGN_CERT;
			signInfo.pSigningCertContext = certificate.Handle;
			// An empty URL leaves the field null, so the signature gets no timestamp.
			if (timestampURL != "")
			{
				signInfo.pwszTimestampURL = timestampURL;
			}

			signInfo.dwAdditionalCertChoice = 0;
			signInfo.pSignExtInfo = IntPtr.Zero;

			IntPtr signContext = new IntPtr();
			// The NO_UI flag with no parent window and no title signs without showing the wizard;
			// on failure the last Win32 error code is wrapped and thrown.
			if (!WinAPI.CryptUIWizDigitalSign(WinAPI.CRYPTUI_WIZ_NO_UI, IntPtr.Zero, null, ref signInfo, out signContext))
			{
				throw new ProgrammingException(new Win32Exception(Marshal.GetLastWin32Error(), "CryptUIWizDigitalSign failed. Error number " + Marshal.GetLastWin32Error().ToString()));
			}

			// The returned sign context is released only after a successful signing call, and a
			// failed release also throws.
			if (!WinAPI.CryptUIWizFreeDigitalSignContext(signContext))
			{
				throw new ProgrammingException(new Win32Exception(Marshal.GetLastWin32Error(), "CryptUIWizFreeDigitalSignContext failed. Error number " + Marshal.GetLastWin32Error().ToString()));
			}
		}
	}
}
