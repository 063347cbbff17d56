/*
 * Runs a Windows Forms program through a single manager instance. RunMain constructs the derived
 * manager, registers it as the one static instance returned by Get, and then calls _ProgramMain.
 * That method logs a startup banner, hooks the UI-thread and AppDomain unhandled-exception
 * handlers, and initialises design-time mode, AssemblyLoader and the Init override. It then calls
 * Run unless zDebugTestRun returns true, and afterwards logs shutdown and unhooks the handlers.
 * Exceptions that escape are logged as Fatal, written to a panic report and shown in
 * ShowErrorDialog, and every reporting step swallows its own failures.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using Jalsavik.Misc;
using Jalsavik.Security;

namespace Jalsavik
{
    public abstract class ProgramManagerBase
    {
        /// <summary>
        /// True only from the end of _PerformInit until Run returns. An exception thrown in Init
        /// leaves it false.
        /// </summary>
        private bool _initialized = false;
        /// <summary>
        /// The instance that RunMain registered. The static AppDomain handler reaches the instance
        /// methods through it.
        /// </summary>
        private static ProgramManagerBase _staticProgramManagerBase = null;

        public bool IsInitialized
        {
            get { return _initialized; }
        }

        /// <summary>
        /// Guard for derived members that must not run before initialisation has finished.
        /// </summary>
        protected void _MustBeInitialized()
        {
            if (!_initialized)
            {
                throw new ProgrammingException("ProgramManager must be initialized first.");
            }
        }

        /// <summary>
        /// The runtime-mode switch and AssemblyLoader.Init happen before the Init override, so
        /// derived initialisation already runs with both in place. The flag is set only after Init
        /// returns.
        /// </summary>
        private void _PerformInit()
        {
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                DesignTime.SetRuntimeMode();
            }
            AssemblyLoader.Init();
            Init();
            _initialized = true;
        }

        protected virtual void Init()
        {
        }

        protected abstract void Run();

        protected void _ProgramMain()
        {
            try
            {
                try
                {
                    // Banner failures are caught and ignored, so a logging problem cannot stop
                    // startup.
                    Log.Info("------------------------------------------------------------------------------------");
                    Log.Info("Application Startup:");
                    Log.Info(String.Format(" {0} Version {1}", Application.ProductName, Application.ProductVersion));
                    Log.Info(String.Format(" Copyright © {0}", Application.CompanyName));
                    Log.Info(String.Format(" Command line: {0}", Environment.CommandLine));
                    Log.Info(String.Format(" OS: {0}; .NET: {1}", Environment.OSVersion, Environment.Version));
                    Log.Info(String.Format(" User: {0}\\{2} on machine: {1}", Environment.UserDomainName, Environment.MachineName, Environment.UserName));
                    Log.Info(String.Format(" Date: {0}", DateTime.Now.ToString()));
                }
                catch
                {
                }

                // Hooked before _PerformInit and Run, so exceptions raised there reach these
                // handlers. The domain handler is static and forwards to the registered instance.
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(_Application_ThreadException);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(_CurrentDomain_UnhandledException_Static);

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                _PerformInit();

                if (!zDebugTestRun())
                {
                    Run();
                }

                // Cleared before the shutdown lines are logged, so _MustBeInitialized fails from
                // here on.
                _initialized = false;
                Log.Info("Appication Shutdown.");
                Log.Info("------------------------------------------------------------------------------------");

                Application.ThreadException -= _Application_ThreadException;
                AppDomain.CurrentDomain.UnhandledException -= _CurrentDomain_UnhandledException_Static;
            }
            catch (Exception ex)
            {
                // Last-chance handling for exceptions escaping startup or Run: a Fatal entry with
                // type name and full text, a panic report file and a DomainException dialog.
                // Failures inside are ignored, so _ProgramMain returns normally.
                try
                {
                    Log.Fatal(ex.GetType().Name + ":  " + ex.ToString());
                    Log.PanicReport();

                    ShowErrorDialog(
                        ProgramManagerErrorDialogType.DomainException,
                        "An unhandled exception occured: " + ex.Message,
                        ex);
                }
                catch
                {
                }

            }
        }

        /// <summary>
        /// An override returning true skips Run while still performing the banner, handler hooks
        /// and initialisation.
        /// </summary>
        protected virtual bool zDebugTestRun()
        {
            return false;
        }

        /// <summary>
        /// The message is built outside the try blocks because _GetExceptionMessage catches its own
        /// errors. Logging and the dialog are guarded separately, so the dialog still appears when
        /// logging fails.
        /// </summary>
        private void _Application_ThreadException(Object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            string message = _GetExceptionMessage(e.Exception);
            try
            {
                Log.Fatal("Unhandled ThreadException found: {1}{0} @DETAILS:{0}  {2}", Environment.NewLine, message, e.Exception.ToString());
                Log.PanicReport();
            }
            catch
            {
            }
            try
            {
                ShowErrorDialog(
                                ProgramManagerErrorDialogType.ThreadException,
                                message,
                                e.Exception);
            }
            catch
            {
            }
        }

        /// <summary>
        /// An exception object that is not a System.Exception is logged without details and shows
        /// no dialog.
        /// </summary>
        private void _CurrentDomain_UnhandledException(Object sender, UnhandledExceptionEventArgs e)
        {
            if (!(e.ExceptionObject is Exception))
            {
                try
                {
                    Log.Fatal("Unhandled Exception found: No details are available!");
                    Log.PanicReport();
                }
                catch
                {
                }
                return;
            }

            Exception ex = (Exception)e.ExceptionObject;

            string shortDetails = _GetExceptionMessage(ex);

            try
            {
                Log.Fatal("Unhandled Exception found: {1}{0} @DETAILS:{0}  {2}", Environment.NewLine, shortDetails, ex.ToString());
                Log.PanicReport();
            }
            catch
            {
            }

            try
            {
                ShowErrorDialog(
                                ProgramManagerErrorDialogType.DomainException,
                                shortDetails,
                                ex);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Get cannot throw here in normal use, because RunMain registers the instance before
        /// _ProgramMain hooks this handler.
        /// </summary>
        private static void _CurrentDomain_UnhandledException_Static(object sender, UnhandledExceptionEventArgs e)
        {
            ProgramManagerBase.Get._CurrentDomain_UnhandledException(sender, e);
        }

        /// <summary>
        /// Joins the messages of the whole inner-exception chain. Outer "A" with inner "B" gives
        /// "A", a newline, then "-&gt; Inner Exception: B".
        /// </summary>
        private string _GetExceptionMessage(Exception ex)
        {
            try
            {
                StringBuilder returner = new StringBuilder(ex.Message);

                while (ex.InnerException != null)
                {
                    ex = ex.InnerException;

                    returner.AppendFormat("{0}-> Inner Exception: {1}", Environment.NewLine, ex.Message);
                }

                return returner.ToString();
            }
            catch
            {
                return "_GetExceptionMessage() fault.";
            }

        }

        /// <summary>
        /// Shows the short message, a blank line, "DETAILS:" and the full exception text, with a
        /// caption that depends on type. Any other type value shows nothing. Derived managers can
        /// override it to use their own dialog.
        /// </summary>
        protected virtual void ShowErrorDialog(
                            ProgramManagerErrorDialogType type,
                            string shortErrorMessage,
                            Exception ex)
        {
            switch (type)
            {
                case ProgramManagerErrorDialogType.ThreadException:
                    System.Windows.Forms.MessageBox.Show(string.Format("{1}{0}{0}DETAILS:{0}{2}",
                                    System.Environment.NewLine, shortErrorMessage, ex.ToString())
                                    , "Unhandled ThreadException found:",
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Error);
                    break;
                case ProgramManagerErrorDialogType.DomainException:
                    System.Windows.Forms.MessageBox.Show(string.Format("{1}{0}{0}DETAILS:{0}{2}",
                                    System.Environment.NewLine, shortErrorMessage, ex.ToString())
                                    , "Unhandled DomainException found:",
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Error);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Allows only one registration of the static instance. A second RunMain call throws
        /// ProgrammingException.
        /// </summary>
        private void InitStaticProgramManagerBase()
        {
            if (_staticProgramManagerBase != null)
            {
                throw new ProgrammingException("Cannot init _staticProgramManagerBase more than once");
            }
            else
            {
                _staticProgramManagerBase = this;
            }
        }

        public static ProgramManagerBase Get
        {
            get
            {
                if (_staticProgramManagerBase == null)
                {
                    throw new ProgrammingException("ProgramManagerBase is not initialized. You must derive from ProgramManagerBase<PROGRAMMANAGER> and call RunMain().");
                }
                else
                {
                    return _staticProgramManagerBase;
                }
            }
        }

        /// <summary>
        /// Hidden from IntelliSense and reached through
        /// ProgramManagerBase&lt;PROGRAMMANAGER&gt;.RunMain. Registering before _ProgramMain makes
        /// Get usable inside Init, Run and the static exception handler.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected static void RunMain<PROGRAMMANAGER>() where PROGRAMMANAGER : ProgramManagerBase, new()
        {
            PROGRAMMANAGER newProgramManager = new PROGRAMMANAGER();
            newProgramManager.InitStaticProgramManagerBase();
            newProgramManager._ProgramMain();
        }
    }
}
