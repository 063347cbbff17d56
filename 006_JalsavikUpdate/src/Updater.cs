using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using Jalsavik.Update.IyUpdateService;
using System.Net;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Misc = Jalsavik.Misc;

namespace Jalsavik.Update
{
    /// <summary>
    /// Class to handle updates
    /// </summary>
    public class Updater
    {
        #region Definitions

        /// <summary>
        /// Update Status
        /// </summary>
        public enum StatusEnum : int
        {
            /// <summary>
            /// Idle
            /// </summary>
            _1_Idle,

            /// <summary>
            /// Update info has been checked and updates are available
            /// </summary>
            _2_UpdatesAvailable,

            /// <summary>
            /// Update is downloading
            /// </summary>
            _3_Downloading,

            /// <summary>
            /// Update is ready to be installed
            /// </summary>
            _4_ReadyToInstall,

            /// <summary>
            /// Update is launching and installing
            /// </summary>
            _5_Installing
        }

        #endregion

        #region Variables 

        /// <summary>
        /// Volatile because the WebClient callbacks and the synchronous wait loop read and write
        /// the status from different threads.
        /// </summary>
        private volatile StatusEnum _status;
        private string _productName;
        private Version _productVersion; 
        private string _productVersionString;
        private string _productLicenseIdHashB64;
        private string _publicUpdateCertificate;
        private UpdateCertificate _certificate;
        private string _updateServiceUrl;
        private UpdateLevel _minimumUpdateLevel;
        private UpdateInfoResult _updateInfoResult;
        private WebClient _webClient;
        private DownloadProgressChangedEventArgs _downloadProgress;
        private byte[] _downloadData;
        private Exception _downloadException;
        private Thread _updateMonitorThread;

        #endregion

        #region Properties

        /// <summary>
        /// Status
        /// </summary>
        public StatusEnum Status
        {
            get { return _status; }
        }
        /// <summary>
        /// Product name
        /// </summary>
        public string ProductName
        {
            get { return _productName; }
        }

        /// <summary>
        /// Product version
        /// </summary>
        public Version ProductVersion
        {
            get { return _productVersion; }
        }

        /// <summary>
        /// Product version string
        /// </summary>
        public string ProductVersionString
        {
            get { return _productVersionString; }
        }

        /// <summary>
        /// Update service url
        /// </summary>
        public string UpdateServiceUrl
        {
            get { return _updateServiceUrl; }
        }

        /// <summary>
        /// Update info result
        /// </summary>
        public UpdateInfoResult UpdateInfoResult
        {
            get { return _updateInfoResult; }
        }

        /// <summary>
        /// Download progress
        /// </summary>
        public DownloadProgressChangedEventArgs DownloadProgress
        {
            get { return _downloadProgress;}
        }
        #endregion

        /// <summary>
        /// c'tor
        /// </summary>
        /// <param name="productName">Product name to be built into registration keyfile</param>
        /// <param name="productVersion">Product version parsed to .Net version method</param>
        /// <param name="productVersionString">Product version string shown to user</param>
        /// <param name="productLicenseKey">Key that changes on new major version, for users who has version upgrade licenses</param>
        /// <param name="id">Unique client id, used as protection/remaining demo protection together with normal demo/trial date</param>
        /// <param name="publicUpdateCertificateKey">Public update certificate key</param>
        /// <param name="updateServiceUrl">Url to update webservice</param>
        /// <param name="minimumUpdateLevel">MinimumUpdateLevel: all, releasecandidate, beta</param>
        public Updater(string productName, Version productVersion, string productVersionString,
        string productLicenseKey, string id,
        string publicUpdateCertificateKey, string updateServiceUrl, UpdateLevel minimumUpdateLevel)
        {
            // Check parameters
            _productName = productName;
            _productVersion = productVersion;
            _productVersionString = productVersionString;

            // If version string is empty, use version and convert to string
            if (_productVersionString == null) _productVersionString = _productVersion.ToString();

            // Only hashes leave the machine: the service receives two Base64 hashes joined by "|",
            // never the raw key or id.
            _productLicenseIdHashB64 = Misc.HashHelper.HashStringToBase64(productLicenseKey) + "|" + Misc.HashHelper.HashStringToBase64(id);

            _publicUpdateCertificate = publicUpdateCertificateKey;

            _updateServiceUrl = updateServiceUrl;

            _minimumUpdateLevel = minimumUpdateLevel;

            // Validation runs after assignment, so a null productVersion with a null version
            // string throws NullReferenceException above before this check is reached.
            if (string.IsNullOrEmpty(_productName) || string.IsNullOrEmpty(publicUpdateCertificateKey) || string.IsNullOrEmpty(_updateServiceUrl) || productVersion == null)
            {
                throw new UpdateException(UpdateExceptionReason.Arguments, "Invalid arguments");;
            }

            // Every successful construction starts in Idle, which CheckForUpdates requires.
            _status = StatusEnum._1_Idle;
        }

        /// <summary>
        /// Check with webservice if there is a new update
        /// </summary>
        /// <returns>true if an update is available</returns>
        public bool CheckForUpdates()
        {
            // Checking is only allowed from Idle, so a found but not yet downloaded update must be
            // cleared with AbortUpdate before checking again.
            if(_status != StatusEnum._1_Idle) throw new UpdateException(UpdateExceptionReason.UpdateAlgorithm, "Updater must be idle to check for updates. Some update is in progress now.");

            _updateInfoResult = null;
            // The public key is parsed on each check; a key that is not valid Base64 or not a DSA
            // blob yields null here.
            _certificate = UpdateCertificate.FromPublicKey(_publicUpdateCertificate);
            
            if (_certificate == null) throw new UpdateException(UpdateExceptionReason.Certificate, "Invalid public key");

            try
            {
                // Call webservice

                UpdateService webService = new UpdateService();
                // Uses the system default proxy so checks work behind the same proxy as the
                // browser.
                webService.Proxy = WebRequest.DefaultWebProxy;
                webService.Url = _updateServiceUrl;

                _updateInfoResult = webService.CheckForUpdates(_productName, _productVersion.ToString(), (int)_minimumUpdateLevel, _productLicenseIdHashB64);
            }
            catch (Exception ex)
            {
                // Any transport or SOAP failure is rewrapped, so callers only need to catch
                // UpdateException.
                throw new UpdateException(UpdateExceptionReason.Webservice, "{0}: {1}", ex.GetType().Name, ex.Message);
            }

            // A successful call can still carry a service-side error, reported separately from
            // transport failures.
            if (_updateInfoResult.HasErrors)
            {
                throw new UpdateException(UpdateExceptionReason.Webservice, "Webservice returned an error: {0}: {1}", _updateInfoResult.ErrorType, _updateInfoResult.ErrorDescription);
            }

            // With no update the status stays Idle, so CheckForUpdates can be called again
            // directly.
            _status = _updateInfoResult.IsUpdateAvailable ? StatusEnum._2_UpdatesAvailable : StatusEnum._1_Idle;

            return _updateInfoResult.IsUpdateAvailable;
        }


        #region Download Update

        /// <summary>
        /// Download message
        /// </summary>
        public delegate void DownloadProgressChangedHandler(Updater sender, DownloadProgressChangedEventArgs downloadProgress);

        /// <summary>
        /// Download completed
        /// </summary>
        public delegate void DownloadCompletedHandler(Updater sender);

        /// <summary>
        /// Download progress event
        /// </summary>
        public event DownloadProgressChangedHandler DownloadProgressChanged;

        /// <summary>
        /// Raise the DownloadProgressChanged event
        /// </summary>
        protected void OnDownloadProgressChanged()
        {
            if (DownloadProgressChanged != null) DownloadProgressChanged(this, this.DownloadProgress);
        }

        /// <summary>
        /// Download completed event
        /// </summary>
        public event DownloadCompletedHandler DownloadCompleted;

        /// <summary>
        /// Raise the DownloadCompleted event
        /// </summary>
        protected void OnDownloadCompleted()
        {
            if (DownloadCompleted != null) DownloadCompleted(this);
        }

        /// <summary>
        /// Download an update
        /// </summary>
        public void DownloadUpdate()
        {
            _DownloadUpdate(false);
        }


        /// <summary>
        /// Start async download of update
        /// </summary>
        public void DownloadUpdateAsync()
        {
            _DownloadUpdate(true);
        }



        private void _DownloadUpdate(bool async)
        {
            // The certificate and result are set only by a successful CheckForUpdates, which is
            // what moves the status to UpdatesAvailable.
            if (_status != StatusEnum._2_UpdatesAvailable || _certificate == null || _updateInfoResult == null) throw new UpdateException(UpdateExceptionReason.UpdateAlgorithm, "There must be an update available to start downloading");

            // Verify downloaded signature & hash 
        
            byte[] hash, signature;

            try
            {
                hash = Convert.FromBase64String(_updateInfoResult.Hash);
            }
            catch
            {
                throw new UpdateException(UpdateExceptionReason.Hash, "Invalid hash data");;
            }

            try
            {
                signature = Convert.FromBase64String(_updateInfoResult.Signature);
            }
            catch
            {
                throw new UpdateException(UpdateExceptionReason.Signature, "Invalid signature data");;
            }

            // The signed message is the raw hash bytes followed by product name, version, URL and
            // msiexec arguments as UTF-16 text, in the same order UpdatePublisher.CreateUpdate
            // uses; any change in order or encoding on either side breaks every signature.
            List<byte> data = new List<byte>();
            data.AddRange(hash);

            // The local product name is used, so a release signed for another product name fails
            // verification.
            data.AddRange(Encoding.Unicode.GetBytes(_productName));
            data.AddRange(Encoding.Unicode.GetBytes(_updateInfoResult.LatestProductVersion.ToString()));
            data.AddRange(Encoding.Unicode.GetBytes(_updateInfoResult.DownloadUrl));
            data.AddRange(Encoding.Unicode.GetBytes(_updateInfoResult.CommandLineArgs));

            // Verifying before downloading means the URL and installer arguments are trusted only
            // once signed; the hash itself is checked against the file later in InstallUpdate.
            if (! _certificate.VerifySignature(data.ToArray(), signature))
            {
                throw new UpdateException(UpdateExceptionReason.Signature, "Invalid signature. The update cannot be validated.");
            }


            // Status must be Downloading before the download starts, since the progress handler
            // throws in any other state except Idle.
            _status = StatusEnum._3_Downloading;
            _webClient = new WebClient();
            _webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(_webClient_DownloadProgressChanged);
            _webClient.DownloadDataCompleted += new DownloadDataCompletedEventHandler(_webClient_DownloadDataCompleted);

            if (async)
            {
                try
                {
                    _webClient.DownloadDataAsync(new Uri(_updateInfoResult.DownloadUrl));
                }
                catch (Exception ex)
                {
                    this.AbortUpdate();
                    throw new UpdateException(UpdateExceptionReason.Download, "Download failed: {0}", ex.Message);
                }
            }
            else
            {
                // Synchronous download
                try
                {
                    // The sync path reuses the async call and polls, so completion and progress
                    // still go through the same event handlers.
                    _webClient.DownloadDataAsync(new Uri(_updateInfoResult.DownloadUrl)); // Still this is async, we will handle it synchronously below
                }
                catch (Exception ex)
                {
                    this.AbortUpdate();
                    throw new UpdateException(UpdateExceptionReason.Download, "Download failed: {0}", ex.Message);
                }

                while (_status == StatusEnum._3_Downloading) Thread.Sleep(10);

                // A failed download leaves status at ReadyToInstall; the error is rethrown here
                // and again by InstallUpdate.
                if (_downloadException != null) throw _downloadException;
            }

        }

        void _webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // Progress events after AbortUpdate or after the download completed (Mono raises them on the thread pool) are ignored.
            if(_status == StatusEnum._1_Idle || _status == StatusEnum._4_ReadyToInstall || _status == StatusEnum._5_Installing) return;

            if (_status != StatusEnum._3_Downloading) throw new ProgrammingException("must be in StatusEnum._3_Downloading to be called");

            _downloadProgress = e;
            this.OnDownloadProgressChanged();
        }

        void _webClient_DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            // Cancellation comes from AbortUpdate calling CancelAsync, so this resets everything
            // to Idle a second time.
            if (e.Cancelled) // Canceled
            {
                this.AbortUpdate();
                return;
            }

            _downloadException = e.Error;
            // Reading Result when Error is set would throw, so data is taken only on success.
            _downloadData = _downloadException == null ? e.Result : null;

            _downloadProgress = null;

            // Status moves to ReadyToInstall even on error; InstallUpdate then reports the stored
            // exception.
            _status = StatusEnum._4_ReadyToInstall;

            this.OnDownloadCompleted();
        }

        #endregion

        #region Install Update

        /// <summary>
        /// Install update and return .msi file that will be installed after caller application has terminated. 
        /// Caller is responsible to terminate the calling program in order to make it possible to 
        /// realize the update and upgrade during the same session.
        /// 
        /// Alternatively, the current thread can stay active and monitor the main thread and actually
        /// call msiexec.exe as soon as the main thread has ended.
        /// Hence, it is not necessary for the caller to start the installer itself.
        /// </summary>
        /// <param name="callerThreadToMonitorAndAutoLaunchMsi">Current thread of the calling program. Updater will spawn a new thread that will wait
        /// for the calling thread to be dead, and then call msiexec.exe for the specified .msi file.</param>
        public void InstallUpdate(Thread callerThreadToMonitorAndAutoLaunchMsi)
        {
            // Uses the user's temp folder; the return value of the overload is discarded.
            this.InstallUpdate(System.IO.Path.GetTempPath(), callerThreadToMonitorAndAutoLaunchMsi);
        }

        /// <summary>
        /// Install update and return .msi file that will be installed after caller application has terminated. 
        /// Caller is responsible to terminate the calling program in order to make it possible to 
        /// realize the update and upgrade during the same session.
        /// 
        /// Alternatively, the current thread can stay active and monitor the main thread and actually
        /// call msiexec.exe as soon as the main thread has ended.
        /// Hence, it is not necessary for the caller to start the installer itself.
        /// </summary>
        /// <param name="tempPath">Temp path where .msi file will be placed and from where it will be launched from the updater</param>
        /// <param name="callerThreadToMonitorAndAutoLaunchMsi">Current thread of the calling program. Updater will spawn a new thread that will wait
        /// for the calling thread to be dead, and then call msiexec.exe for the specified .msi file.</param>
        /// <returns>file name for the .msi file that will be installed after the calling thread has stopped running</returns>
        public string InstallUpdate(string tempPath, Thread callerThreadToMonitorAndAutoLaunchMsi)
        {
            if (_status != StatusEnum._4_ReadyToInstall || _updateInfoResult == null) throw new ProgrammingException("must be in StatusEnum._4_ReadyToInstall to be called");

            // Status moves to Installing before validation, so any failure below leaves it there
            // until AbortUpdate is called.
            _status = StatusEnum._5_Installing;

            // Install
            if (_downloadException != null) throw new UpdateException(UpdateExceptionReason.Download, "Download failed: {0}", _downloadException.Message );
            if (_downloadData == null || _downloadData.Length == 0) throw new UpdateException(UpdateExceptionReason.Download, "Download failed");
            
            byte[] hash, downloadedHash;

            // Check hash (again)
            try
            {
                // The hash is checked again against the downloaded bytes because the signature
                // check in _DownloadUpdate covered only the advertised hash, not the file.
                hash = Convert.FromBase64String(_updateInfoResult.Hash);
            }
            catch
            {
                throw new UpdateException(UpdateExceptionReason.Hash, "Invalid hash source data");
            }

            downloadedHash = Misc.HashHelper.Hash(_downloadData);

            if (!Misc.ArrayHelper.Compare(hash, downloadedHash))
            {
                throw new UpdateException(UpdateExceptionReason.Hash, "Invalid hash of downloaded update");
            }

            // Save updated file
            string tempFile = string.Format("{0} {1}", _productName, _updateInfoResult.LatestProductVersion);

            // Removes characters not allowed in file names, since the product name may contain any
            // of them.
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                tempFile = tempFile.Replace(c.ToString(), "");
            }

            tempFile = Path.Combine(tempPath, tempFile + ".msi");

            try
            {
                File.WriteAllBytes(tempFile, _downloadData);
            }
            catch
            {
                throw new UpdateException(UpdateExceptionReason.UpdateAlgorithm, "Temp file error");
            }

            #region Update Monitor Thread

            if(callerThreadToMonitorAndAutoLaunchMsi != null) // Provided main thread to monitor and launch .msi file after
            {
                _updateMonitorThread = new Thread(new ParameterizedThreadStart(_UpdateMonitorThread));
                // A foreground thread keeps the process alive after the main thread ends, so
                // msiexec still gets launched.
                _updateMonitorThread.IsBackground = false;
                UpdateMonitorData args = new UpdateMonitorData();
                args.MainThread = callerThreadToMonitorAndAutoLaunchMsi;
                args.MsiFileName = tempFile;
                args.CommandLineArgs = _updateInfoResult.CommandLineArgs;
                // Mono reports the main thread alive while any foreground thread runs, so there the monitor
                // runs in the background and msiexec is also started when the process exits.
                if (Type.GetType("Mono.Runtime") != null)
                {
                    _updateMonitorThread.IsBackground = true;
                    AppDomain.CurrentDomain.ProcessExit += delegate { if (_updateMonitorThread != null) _StartMsiexec(args); };
                }
                _updateMonitorThread.Start(args);
            }
            #endregion
	
            return tempFile;
        }

        private class UpdateMonitorData
        {
            public Thread MainThread;
            public string MsiFileName;
            public string CommandLineArgs;
            public int Started;
        }

        private void _UpdateMonitorThread(object obj)
        {
            UpdateMonitorData info = obj as UpdateMonitorData;

            if(info == null) return;

            // Wait for client thread to shut down
            Log.Debug("Update Monitor: Thread started and waiting for application shutdown...");

            // Join(500) waits at most half a second per pass; the IsAlive check ends the loop once
            // the main thread is gone.
            while (   info.MainThread.Join(500) == false // Wait for termination
                && info.MainThread.IsAlive /* Check if thread terminated */ ); 

            _StartMsiexec(info);
        }

        private static void _StartMsiexec(UpdateMonitorData info)
        {
            // Started once, by the monitor thread or (on Mono) at process exit, whichever comes first.
            if (Interlocked.Exchange(ref info.Started, 1) == 1) return;

            Process p = new Process();
            p.StartInfo.FileName = "msiexec.exe";
            // The .msi path is quoted because temp paths and product names may contain spaces;
            // Trim drops the trailing space when there are no extra arguments.
            p.StartInfo.Arguments = string.Format("/i \"{0}\" {1}", info.MsiFileName, info.CommandLineArgs).Trim();
            p.StartInfo.UseShellExecute = true;
            p.Start();
        }

        #endregion

        /// <summary>
        /// Abort update process
        /// </summary>
        public void AbortUpdate()
        {
            // The status is read once so every branch below acts on the same value even if a
            // callback changes it meanwhile.
            StatusEnum status = _status;

            switch(status)
            {
                case StatusEnum._1_Idle:
                case StatusEnum._2_UpdatesAvailable:
                case StatusEnum._3_Downloading:
                case StatusEnum._4_ReadyToInstall:
                case StatusEnum._5_Installing:
                    break;

                default: throw new ProgrammingException("unknown StatusEnum");
            }

            // Aborting the monitor thread stops msiexec from launching; an installer that has
            // already started is not affected.
            if (status == StatusEnum._5_Installing)
            {
                if (_updateMonitorThread != null)
                {
                    _updateMonitorThread.Abort();
                    _updateMonitorThread = null;
                }
            }

            if (status == StatusEnum._4_ReadyToInstall || status == StatusEnum._5_Installing)
            {
                this._downloadData = null;
                this._downloadException = null;
            }

            // CancelAsync triggers DownloadDataCompleted with Cancelled set, which calls back into
            // this method; the reference is cleared first so the nested call does not cancel
            // again.
            if (status == StatusEnum._3_Downloading || status == StatusEnum._4_ReadyToInstall || status == StatusEnum._5_Installing)
            {
                if (_webClient != null)
                {
                    _webClient.CancelAsync();
                    _webClient = null;
                }

                _downloadProgress = null;
            }

            // Clearing the result and certificate means the next download needs a fresh
            // CheckForUpdates.
            if (status != StatusEnum._1_Idle)
            {
                _updateInfoResult = null;
                _certificate = null;
            }

            _status = StatusEnum._1_Idle;
        }

    }
}
