/*
 * Downloads and installs a remote-control guest package on the local machine. ShouldInstall gates
 * the work: the remote-control license must be granted, no known product registration may exist in
 * the registry, and a bootstrapper location must be set. TryInstallRemoteGuest downloads three
 * files into the temp folder from a "Remote" folder two levels above the bootstrapper location,
 * runs the downloaded executable, then runs msiexec with the culture-specific package and
 * transform. The temp files are deleted whatever the outcome. The culture comes from the
 * bootstrapper location and is cached in a static field shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.Licensing;
using BrariVan.Core.Localization;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class RemoteGuestInstaller
    {
        #region Public Properties

        /// <summary>
        /// The culture is the last path segment of the bootstrapper location with trailing slashes
        /// removed; a location ending in /fr/ gives "fr". It is cached in a static field, so it is
        /// worked out once per process.
        /// </summary>
        public static string Culture
        {
            get
            {
                if (ValueUtility.IsEmptyOrNullString(_culture))
                {
                    Uri bootstrapperLocationUri = new Uri(TDE.BootstrapperLocation);
                    _culture = bootstrapperLocationUri.Segments[bootstrapperLocationUri.Segments.Length - 1];
                    _culture = _culture.TrimEnd(new char[] { '/' });
                    
                    // The check uses the lower-cased value but stores the value as it stands, so
                    // "FR" passes and remains "FR"; an unsupported segment falls back to "en".
                    if (!Localization.InstallerSupportedLanguages.Contains(_culture.ToLower()))
                        _culture = "en";
                }

                return _culture;
            }
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// The null test can fail only if the field is never set, since the constructor assigns it
        /// from new Uri, which does not return null.
        /// </summary>
        public bool ShouldInstall
        {
            get
            {
                return IsLicensed && !IsInstalledAndUpToDate && BootstrapperLocationUri != null;
            }
        }

        private bool IsLicensed
        {
            get
            {
                return TDE.Licensing.IsItemLicensed(LicenseItemName.RemoteControl);
            }
        }

        private bool IsInstalledAndUpToDate
        {
            get
            {
                // The table is keyed by culture but every entry is checked, so a product installed
                // under any of the five cultures counts as installed.
                Dictionary<string, string> productGuids = new Dictionary<string, string>(){
                    {"de", "43000000C07F1E1119B000E0C0DB2052"},
                    {"en", "83000000087F1E1119B000E0C0DB2052"},
                    {"es", "83000000617F1E1119B000E0C0DB2052"},
                    {"fr", "03000000D17F1E1119B000E0C0DB2052"},
                    {"pt", "03000000167F1E1119B000E0C0DB2052"}
                };

                bool isInstalledAndUpToDate = false;

                foreach (KeyValuePair<string, string> productGuid in productGuids)
                {
                    // Stops once one product code has matched; a match on the last entry simply
                    // ends the loop.
                    if (isInstalledAndUpToDate)
                        break;

                    string productCode = productGuid.Value;
                    // Both registrations under HKEY_LOCAL_MACHINE must be present, the per-machine
                    // Classes entry and the one under the LocalSystem (S-1-5-18) user data, for a
                    // product code to count.
                    isInstalledAndUpToDate = RegistryUtility.RegistryKeyExists(RegistryUtility.HKEY_LOCAL_MACHINE, String.Format(classesRegKey, productCode)) &&
                        RegistryUtility.RegistryKeyExists(RegistryUtility.HKEY_LOCAL_MACHINE, String.Format(installersRegKey, productCode));
                }

                return isInstalledAndUpToDate;
            }
        }

        private Uri BootstrapperLocationUri
        {
            get { return _bootstrapperLocationUri; }
        }

        private string MsiFilename
        {
            get
            {
                return String.Format(MsiFilenamePattern, Culture);
            }
        }

        private string MstFilename
        {
            get
            {
                return String.Format(MstFilenamePattern, Culture);
            }
        }

        /// <summary>
        /// Both paths are quoted by the pattern, so temp paths containing spaces still reach
        /// msiexec as single arguments.
        /// </summary>
        private string MsiArguments
        {
            get
            {
                string msiFilepath = Path.Combine(Path.GetTempPath(), MsiFilename);
                string mstFilepath = Path.Combine(Path.GetTempPath(), MstFilename);
                return String.Format(MsiArgumentsPattern, msiFilepath, mstFilepath);
            }
        }

        #endregion

        #region Constructors

        public RemoteGuestInstaller()
        {
            _bootstrapperLocationUri = new Uri(TDE.BootstrapperLocation);
        }

        #endregion
        
        #region Public Methods
        
        /// <summary>
        /// Each stage wraps any failure in an InventoryAddInException with its own error code, so
        /// callers can tell a failed download from a failed install. No install is tried if any
        /// download fails.
        /// </summary>
        public void TryInstallRemoteGuest()
        {
            try
            {
                try
                {
                    DownloadInstallFiles();
                }
                catch (Exception e)
                {
                    Log.Error(e, "Exception raised downloading the Remote Guest package.");
                    throw new InventoryAddInException(e, InventoryModuleErrorCode.DownloadRemoteControlGuestError);
                }
                try
                {
                    ExecuteInstaller();
                }
                catch (Exception e)
                {
                    Log.Error(e, "Exception raised installing the Remote Guest package.");
                    throw new InventoryAddInException(e, InventoryModuleErrorCode.InstallRemoteControlGuestError);
                }
            }
            finally
            {
                // Runs after success or either failure, so files from a partial download are
                // removed too.
                DeleteInstallFiles();
            }
        }
        #endregion

        #region Private Methods

        private void DownloadInstallFiles()
        {
            DownloadFile(RemoteGuestShutdownExe);
            DownloadFile(MsiFilename);
            DownloadFile(MstFilename);
        }
        
        private void DownloadFile(string filename)
        {
            // The "../../" is appended to the full bootstrapper address, so for a path ending in
            // /x/a/b/ the file is requested from /x/Remote/filename.
            string downloadLocation = BootstrapperLocationUri.AbsoluteUri + "../../" + RemoteFolderName + "/" + filename;
            Log.Debug("Downloading file: " + downloadLocation);
            // The same temp path is rebuilt by StartProcess, MsiArguments and DeleteFileFromTemp,
            // so the file names must not change between download, run and delete.
            string destination = Path.Combine(Path.GetTempPath(), filename);
            Log.Debug("Destination: " + destination);
            try
            {
                WebClient wc = new WebClient();
                wc.DownloadFile(downloadLocation, destination);
                Log.Debug("Download completed successfully.");
            }
            catch (Exception e)
            {
                Log.Error(e, "Exception downloading file: " + downloadLocation + " " + destination);
                throw;
            }
        }

        /// <summary>
        /// Order matters: each process is waited on, so the first program finishes before msiexec
        /// starts. Exit codes are never read, so only a failure to start is reported.
        /// </summary>
        private void ExecuteInstaller()
        {
            StartProcess(RemoteGuestShutdownExe, RemoteGuestShutdownArguments, true);
            StartProcess(MsiExecFileName, MsiArguments, false);
        }
        
        private void StartProcess(string fileName, string arguments, bool useTempPath)
        {
            
            Process p = new Process();
            string realFileName;
            // Only the downloaded executable is taken from the temp folder; msiexec is started by
            // bare name and found by the usual process search.
            if (useTempPath)
                realFileName = Path.Combine(Path.GetTempPath(), fileName);
            else
                realFileName = fileName;

            p.StartInfo = new ProcessStartInfo(realFileName);
            p.StartInfo.Arguments = arguments;

            try
            {
                p.Start();
                p.WaitForExit();
            }
            catch (Exception e)
            {
                Log.Error(e, "Exception starting process: " + realFileName + " " + arguments);
                throw;
            }
        }
        
        private void DeleteInstallFiles()
        {
            DeleteFileFromTemp(RemoteGuestShutdownExe);
            DeleteFileFromTemp(MsiFilename);
            DeleteFileFromTemp(MstFilename);
        }

        /// <summary>
        /// Failures are logged and swallowed so cleanup never hides the exception thrown from the
        /// install stages; File.Delete itself does not throw when the file is missing.
        /// </summary>
        private void DeleteFileFromTemp(string filename)
        {
            string filePath = Path.Combine(Path.GetTempPath(), filename);
            try
            {
                File.Delete(filePath);
            }
            catch (Exception e)
            {
                Log.Error(e, "Failed to delete file: " + filePath);
            }
        }
        #endregion
        
        #region Constants

        private static readonly string classesRegKey = @"SOFTWARE\Classes\Installer\Products\{0}";
        private static readonly string installersRegKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UserData\S-1-5-18\Products\{0}";

        #endregion
        
        #region Member Fields

        private const string MsiFilenamePattern = "DORVIMEXRemoteControlGuest_{0}.msi";
        private const string MstFilenamePattern = "DORVIMEXRemoteControlGuest_{0}.mst";

        private const string MsiExecFileName = "msiexec";
        /// <summary>
        /// /i installs the package, TRANSFORMS applies the downloaded transform, and /qb shows only
        /// basic progress UI.
        /// </summary>
        private const string MsiArgumentsPattern = "/i \"{0}\" TRANSFORMS=\"{1}\" /qb";

        private const string RemoteGuestShutdownExe = "nowutil.exe";
        private const string RemoteGuestShutdownArguments = "/G /K";

        private System.Uri _bootstrapperLocationUri;

        private const string RemoteFolderName = "Remote";

        private static string _culture = null;
        #endregion
    }
}
