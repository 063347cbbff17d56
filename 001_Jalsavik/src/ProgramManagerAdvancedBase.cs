/*
 * Program manager base that, in Init after the base class's Init, creates the Localization for the
 * default language-culture and a ProgressDialogManager, and exposes both through the shared
 * instance returned by Get. LocString conversions go through Get.Localization, so localized text
 * can be produced only once Init has run. Error reporting for the two unhandled-exception kinds is
 * sealed here and falls back step by step when a dialog cannot be shown.
 */
using System;
using Jalsavik.Controls;

namespace Jalsavik
{
	public abstract class ProgramManagerAdvancedBase : ProgramManagerBase
	{
        Localization _localization;
        public Localization Localization
        {
            get { return _localization; }
        }


		ProgressDialogManager _progressDialogManager;
		public ProgressDialogManager ProgressDialogManager
		{
			get { return _progressDialogManager; }
		}

        /// <summary>
        /// Casts the shared base instance, so the running manager must derive from this class.
        /// </summary>
        public static new ProgramManagerAdvancedBase Get
		{
            get { return (ProgramManagerAdvancedBase)ProgramManagerBase.Get; }
		}
        
        protected override void Init()
        {
            base.Init();

            _localization = new Localization(Localization.DefaultLanguageCulture);

            _progressDialogManager = new ProgressDialogManager();
        }

        protected sealed override void ShowErrorDialog(ProgramManagerErrorDialogType type, string shortErrorMessage, Exception ex)
        {
            switch (type)
            {
                case ProgramManagerErrorDialogType.ApplicationThreadException:
                    {
                        try
                        {
                            // First try is the localized dialog, passing a newline, the short
                            // message and the full exception text as arguments for the key.
                            ErrorDialog.Show(null, ErrorDialog.Type.ErrorWithReport, "ErrorDialogs.ApplicationThreadException", new object[] { Environment.NewLine, shortErrorMessage, ex.ToString() });
                        }
                        catch (Exception)
                        {
                            try
                            {
                                // If the localized dialog throws, fixed English text is used
                                // instead, and the format gives the short message, a blank line,
                                // DETAILS: and the exception text on separate lines.
                                ErrorDialog.ShowDirect(null, ErrorDialog.Type.ErrorWithReport, "Application Thread Exception", "Unhandled ThreadException2 found:", string.Format("{1}{0}{0}DETAILS:{0}{2}", Environment.NewLine, shortErrorMessage, ex.ToString()));
                            }
                            catch
                            {
                                // Last resort is the base class's own error display.
                                base.ShowErrorDialog(type, shortErrorMessage, ex);
                            }
                        }
                    }
                    break;

                case ProgramManagerErrorDialogType.CurrentDomainUnhandledException:
                    {
                        try
                        {
                            ErrorDialog.Show(null, ErrorDialog.Type.ErrorWithReport, "ErrorDialogs.CurrentDomainUnhandledException", new object[] { Environment.NewLine, shortErrorMessage, ex.ToString() });
                        }
                        catch (Exception)
                        {
                            try
                            {
                                ErrorDialog.ShowDirect(null, ErrorDialog.Type.ErrorWithReport, "Application Domain Exception", "Unhandled DomainException2 found:", string.Format("{1}{0}{0}DETAILS:{0}{2}", Environment.NewLine, shortErrorMessage, ex.ToString()));
                            }
                            catch
                            {
                                base.ShowErrorDialog(type, shortErrorMessage, ex);
                            }
                        }
                    }
                    break;
            }
        }
	}
}
