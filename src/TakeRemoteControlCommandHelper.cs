/*
 * Decides whether a technician can take remote control of an inventoried asset, and pushes the
 * remote guest component to that machine when its installed version or language does not match the
 * configured one. CanStartRemoteControl drives the flow: it loads configuration into the instance
 * fields, resolves a host name or IP address from the asset's latest audit snapshot, checks and
 * starts the remote service, and then compares versions using the database record first and the
 * host's own report second. The host's report comes from a generated script run by the remote
 * control executable, which copies an XML file back that is deserialized into HostInfo and
 * HostItem. A push unpacks a language-specific package from server configuration into a temp
 * folder, runs the push executable, scans its log for errors, and records the installed version on
 * the asset. Every step after construction reads the fields that RetrieveEnvironmentInfo and
 * TryGetHostname fill, so their order matters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Dialogs;
using BrariVan.Core.Configuration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.ServiceManagement;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.Localization;
using BrariVan.Utility.Common;
using CommonLog = BrariVan.Utility.Common.Logging.Log;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Holds the per-request state for one asset and runs the checks and the push in place; one
    /// instance serves one CanStartRemoteControl call, because that call overwrites its fields from
    /// configuration each time.
    /// </summary>
    internal class TakeRemoteControlCommandHelper
    {
        #region Constants
        /// <summary>
        /// Argument template for the push executable, filled by BuildPushCommandLine with, in
        /// order, the unpacked setup directory, the log folder, the target host, the user name
        /// without domain, the password, and the domain.
        /// </summary>
        private static readonly string RemotePushParams = @"-q -i ""{0}"" -l ""{1}"" -m ""{2}"" -b0 -u ""{3}"" -p ""{4}"" -d {5}";

        /// <summary>
        /// Extension that RetrieveVersionFile appends to the generated script's temp file before
        /// passing it to the remote control executable.
        /// </summary>
        private static readonly string RemoteScriptExtension = ".dws";

        /// <summary>
        /// Folder name under the user's temp path where the push package is unpacked and later
        /// deleted.
        /// </summary>
        private static readonly string RemotePackageDirectoryName = "RemoteInstallerPackage";

        /// <summary>
        /// Server file locator for the push package; {0} is the two-letter language, so "de" gives
        /// Installers\Remote\RemoteInstallerPackage-de.zip.
        /// </summary>
        private static readonly string LocatorPathFormat = @"Installers\Remote\RemoteInstallerPackage-{0}.zip";

        /// <summary>
        /// Script run by the remote control executable: {0} receives the target host and {1}
        /// receives the local file path that the host file rhst.xml is copied to; doubled quotes in
        /// this verbatim string become single quotes in the script.
        /// </summary>
        private const string ScriptFormat = @";*************************
Script
SET Copy=H_G
SET Delta=Yes
SET CrashRecovery=Yes
SET OverwriteExisting=Yes
SET OverwriteSystem=Yes
SET OverwriteReadOnly=Yes
SET OverwriteHidden=Yes
SET OnComError=Exit
SET OnError=Exit
SET AtEnd=None
SET UnloadGuest=Yes
SET LogAppend=No
SET Log=hostInfo.LOG


CONNECT /Mode=CommProfile /Profile=""TCP/IP"" /Name=""{0}"" /LoginCredentials
COPY  ""rhst.xml"" ""{1}""  /Copy=H_G
ConnectEnd
ScriptEnd
";

        /// <summary>
        /// Localizer label ids for the dialog shown by TryGetHostname when no host name or address
        /// can be found.
        /// </summary>
        private const int NoAddressOrHostnameDialogText = 4873;
        private const int NoAddressOrHostnameDialogTitle = 4872;

        /// <summary>
        /// Localizer label ids for the push failure dialog; the text-format label takes the error
        /// line read from the push log as its {0}.
        /// </summary>
        private const int UnknownPushErrorDialogText = 6282;
        private const int PushErrorDialogTextFormat = 6281;
        private const int PushErrorDialogTitle = 6280;

        /// <summary>
        /// Label ids passed to the WaitDialog that runs PerformPush.
        /// </summary>
        private const int WaitDialogMessageMetadataId = 6291;
        private const int WaitDialogTitleMetadataId = 6290;

        /// <summary>
        /// Text searched for, in upper case, on each line of the push log; a line matching in any
        /// case marks the push as failed.
        /// </summary>
        private const string ErrorMarker = "ERROR";
        #endregion

        #region Fields
        /// <summary>
        /// These fields are filled by RetrieveEnvironmentInfo and TryGetHostname at the start of
        /// CanStartRemoteControl and read by every later step.
        /// </summary>
        private string _currentLanguage = null;
        private string _ipAddressOrHostname = null;
        private string _logFolder = null;
        private string _password = null;
        /// <summary>
        /// Written and read only inside PerformPush; reset to false at its start so a previous
        /// run's result never carries over.
        /// </summary>
        private bool _pushSucceeded = false;
        private string _remoteControlExecutablePath = null;
        private string _remoteControlVersion = null;
        private string _userName = null;
        private string _remoteControlServiceName;
        private string _remotePushSetupDirectory;
        private string _remotePushExecutable;
        private string _packagePath = null;
        private bool _bypassValidation;
        #endregion

        #region Properties
        private Asset _assetToControl;
        public Asset AssetToControl
        {
            get { return _assetToControl; }
            set { _assetToControl = value; }
        }

        public string IPAddressOrHostname
        {
            get { return _ipAddressOrHostname; }
            set { _ipAddressOrHostname = value; }
        }

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        public string LogFolder
        {
            get { return _logFolder; }
            set { _logFolder = value; }
        }

        /// <summary>
        /// Shares its backing field with IPAddressOrHostname, so both names always read and write
        /// the same value.
        /// </summary>
        public string Target
        {
            get { return _ipAddressOrHostname; }
            set { _ipAddressOrHostname = value; }
        }

        public string CurrentLanguage
        {
            get { return _currentLanguage; }
            set { _currentLanguage = value; }
        }

        public string RemoteControlExecutablePath
        {
            get { return _remoteControlExecutablePath; }
            set { _remoteControlExecutablePath = value; }
        }

        public string RemoteControlVersion
        {
            get { return _remoteControlVersion; }
            set { _remoteControlVersion = value; }
        }

        public string RemoteControlServiceName
        {
            get { return _remoteControlServiceName; }
            set { _remoteControlServiceName = value; }
        }
        public string RemotePushExecutable
        {
            get { return _remotePushExecutable; }
            set { _remotePushExecutable = value; }
        }
        public string RemotePushSetupDirectory
        {
            get { return _remotePushSetupDirectory; }
            set { _remotePushSetupDirectory = value; }
        }
        public string PushPackagePath
        {
            get { return _packagePath; }
            set { _packagePath = value; }
        }
        private bool BypassValidation
        {
            get { return _bypassValidation; }
            set { _bypassValidation = value; }
        }
        #endregion

        #region Creation and Destruction
        /// <summary>
        /// Only the asset and the remote control executable path are set here; all other state
        /// comes from CanStartRemoteControl's first steps.
        /// </summary>
        public TakeRemoteControlCommandHelper(Asset assetToControl, string remoteControlExecutablePath)
        {
            _assetToControl = assetToControl;
            _remoteControlExecutablePath = remoteControlExecutablePath;
        }
        #endregion

        #region Public
        /// <summary>
        /// Checks if correct version of remote control is installed on target machine and starts remote control if it is.
        /// If incorrect version is installed, pushes the component and retries take control.
        /// </summary>
        /// <returns>True if push/take remote control succeeded, False if failed.</returns>
        public bool CanStartRemoteControl()
        {
            // Runs first because credentials, the expected version and language, the service name
            // and the push paths that the later steps use are all loaded here.
            RetrieveEnvironmentInfo();

            // Returns false only here; every other outcome of this method returns true, so the
            // caller goes on to take control even after a failed push.
            if (TryGetHostname() == false)
            {
                return false;
            }

            // Remote control cannot take over a Mac; return true so the caller shows the message.
            if (AssetToControl.BaseOSType == BaseOSType.MAC)
            {
                CommonLog.Warn("Asset '{0}' is a Mac box. Can't take remote control.", AssetToControl.Name);
                return true;
            }

            // The configured bypass skips the service check, the version comparison and any push.
            if (BypassValidation)
            {
                CommonLog.Info("Bypassing remote host version validation.");
                return true;
            }

            // The final true argument is passed through to NetResource.Create; a null result is
            // treated as a cancelled password prompt, and the method returns true without checking
            // the service.
            using (var resource = NetResource.Create(IPAddressOrHostname, UserName, Password, true))
            {
                if (resource == null)
                {
                    CommonLog.Warn("Password prompt was cancelled. Can't verify the status of remote control service. Will try to take remote control anyway.");
                    return true;
                }

                // The service status is read while the network resource is still open, inside this
                // using block.
                var serviceStatus = GetRemoteConstrolServiceStatus();
                CommonLog.Info("Remote host service status: {0}.", serviceStatus);

                // Later steps, including the push command line, use the credentials entered at the
                // prompt when they differ from the configured ones.
                if (resource.HaveCredentialsChanged)
                {
                    CommonLog.Info("Different credentials were provided. Will use user account '{0}' instead of '{1}' for this remote session.", resource.UserName, UserName);
                    UserName = resource.UserName;
                    Password = resource.Password;
                }

                // An undetermined status skips the version checks and goes straight to a push.
                if (serviceStatus == ServiceStatus.Other) // unknown
                {
                    CommonLog.Info("Remote host service on '{0}' is in undetermined state. Initiating push.", AssetToControl.Name);
                    InitiatePush();
                    return true;
                }

                // A stopped service is started, but the version checks below still run.
                if (serviceStatus == ServiceStatus.Stopped)
                {
                    CommonLog.Info("Remote host service on '{0}' is stopped. Starting...", AssetToControl.Name);
                    StartService();
                }
            }

            // The database check comes first and queries no host; the host query below runs only
            // when the stored version does not match.
            if (IsCorrectRemoteControlInstalled())
            {
                CommonLog.Info("DB record for asset '{0}' contains correct version {1}.", AssetToControl.Name, RemoteControlVersion);
                return true;
            }

            // The host report must match both version and language; on a match the database record
            // is brought up to date, so the next call succeeds at the database check.
            if (IsCorrectServiceVersion())
            {
                CommonLog.Info(@"Remote host on '{0}' reports correct version {1}.", AssetToControl.Name, RemoteControlVersion);
                UpdateAssetRecord(RemoteControlVersion);
                return true;
            }

            CommonLog.Info(@"Initiating a push of remote control to '{0}'.", AssetToControl.Name);
            InitiatePush();

            return true;
        }
        #endregion

        #region Private
        /// <summary>
        /// Uses the temp path as the log folder; Path.GetTempPath ends with a separator, which
        /// CheckLog relies on when it appends the target name.
        /// </summary>
        private void RetrieveEnvironmentInfo()
        {
            LogFolder = Path.GetTempPath();

            var setupCredentialsConfiguration = BrariVan.Business.Inventory.Inventory.ConfigurationManager.SetupCredentialsConfiguration;
            UserName = setupCredentialsConfiguration.WinUsername;
            Password = setupCredentialsConfiguration.WinPassword;

            // Takes the technician's culture and keeps only its two-letter language, so "fr-CA"
            // becomes "fr"; the lower-cased code must be in the installer's supported list,
            // otherwise the installer's default culture is used.
            var pref = Localization.ConfigurationManager.GetTechnicianLanguageConfiguration(TDE.Session.PrincipalName);
            var cInfo = CultureInfo.GetCultureInfo(pref.LanguagePreference.CultureName);
            CurrentLanguage = cInfo.TwoLetterISOLanguageName;
            if (!Localization.InstallerSupportedLanguages.Contains(CurrentLanguage.ToLower()))
            {
                CurrentLanguage = RemoteGuestInstaller.Culture;
            }

            var remoteControlUserInteractionConfiguration = BrariVan.Business.Inventory.Inventory.ConfigurationManager.RemoteControlUserInteractionConfiguration;
            RemoteControlVersion = remoteControlUserInteractionConfiguration.RemoteControlVersion;
            RemoteControlServiceName = remoteControlUserInteractionConfiguration.RemoteControlServiceName;
            RemotePushExecutable = remoteControlUserInteractionConfiguration.RemotePushExecutable;
            // Package and setup paths are derived rather than configured: for language "de" the
            // setup directory is <temp>\RemoteInstallerPackage\de\ with a trailing separator, so
            // BuildPushCommandLine can append the executable name directly.
            PushPackagePath = Path.Combine(Path.GetTempPath(), RemotePackageDirectoryName);
            RemotePushSetupDirectory = Path.Combine(PushPackagePath, CurrentLanguage) + Path.DirectorySeparatorChar;
            BypassValidation = remoteControlUserInteractionConfiguration.BypassValidation;
        }

        /// <summary>
        /// A missing or unreadable host report counts as a mismatch, which leads
        /// CanStartRemoteControl to push.
        /// </summary>
        private bool IsCorrectServiceVersion()
        {
            var hostInfo = RetrieveVersionInfo();
            if (hostInfo == null)
            {
                CommonLog.Error("Retrieved HostInfo is empty.");
                return false;
            }                                                                           
            // Both comparisons are exact and case-sensitive string equality against the configured
            // version and the chosen language.
            return IsCorrectVersion(hostInfo.Item.InstalledVersion) && IsCorrectLanguage(hostInfo.Item.Language);
        }

        private bool IsCorrectLanguage(string language)
        {
            return language == CurrentLanguage;
        }

        private bool IsCorrectVersion(string version)
        {
            return version == RemoteControlVersion;
        }

        /// <summary>
        /// Gets a fresh temp file for the host to fill and deletes it in the finally block whether
        /// reading succeeds, fails or throws; it returns null when the script fails or the file
        /// comes back empty.
        /// </summary>
        private HostInfo RetrieveVersionInfo()
        {
            HostInfo hostInfo = null;

            var versionFileName = Path.GetTempFileName();
            try
            {
                if (RetrieveVersionFile(versionFileName) == false)
                {
                    CommonLog.Error("Version file was not retrieved.");
                    return null;
                }

                var fileInfo = new FileInfo(versionFileName);
                // Path.GetTempFileName creates the file empty, so a zero length means the script
                // finished without copying any content into it.
                if (fileInfo.Length == 0)
                {
                    CommonLog.Error("Retrieved version file is empty.");
                    return null;
                }

                var serializer = new XmlSerializer(typeof(HostInfo));
                // The reader rejects DTDs and has no resolver, so the host file is parsed without
                // fetching any external resource.
                var settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (var reader = new StreamReader(versionFileName))
                using (var xmlReader = XmlReader.Create(reader, settings))
                {
                    // The "as" cast yields null when the root does not deserialize to HostInfo.
                    hostInfo = serializer.Deserialize(xmlReader) as HostInfo;
                }
            }
            finally
            {
                System.IO.File.Delete(versionFileName);
            }

            return hostInfo;
        }

        /// <summary>
        /// Returns true only when the executable exits with code 0 and the target file exists; the
        /// script file is deleted in finally, and the version file is left for the caller to
        /// delete.
        /// </summary>
        private bool RetrieveVersionFile(string fileName)
        {
            string scriptFileName = Path.GetTempFileName();
            using (StreamWriter writer = new StreamWriter(scriptFileName))
            {
                // The script is written with the target host and the destination file path filled
                // into ScriptFormat.
                writer.WriteLine(string.Format(ScriptFormat, _ipAddressOrHostname, fileName));
            }
            // The file is renamed rather than recreated; the variable is then updated so the
            // process and the finally block both use the new name.
            System.IO.File.Move(scriptFileName, scriptFileName + RemoteScriptExtension);
            scriptFileName = scriptFileName + RemoteScriptExtension;

            // Instances of the same executable that are already running are captured before the
            // new process starts.
            Process[] processes = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(RemoteControlExecutablePath));
            Process process = new Process();
            try
            {
                process.StartInfo.FileName = RemoteControlExecutablePath;
                process.StartInfo.Arguments = '"' + scriptFileName  + '"';
                process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

                process.Start();
                // When an instance was already running, the wait and the exit code below come from
                // that earlier instance, not from the process just started.
                if ((processes != null) && (processes.Length > 0))
                {
                    process = processes[0];
                    process.EnableRaisingEvents = true;
                }

                process.WaitForExit();
                if (process.ExitCode == 0)
                {
                    return System.IO.File.Exists(fileName);
                }

                CommonLog.Error("Retrieving remote version file. Process exit code: {0}.", process.ExitCode);
            }
            finally
            {
                System.IO.File.Delete(scriptFileName);
            }

            return false;
        }

        /// <summary>
        /// Passes PerformPush to a WaitDialog owned by the active window, together with its title
        /// and message label ids.
        /// </summary>
        private void InitiatePush()
        {
            new WaitDialog(TDE.ActiveWindow as Form, PerformPush, WaitDialogTitleMetadataId, WaitDialogMessageMetadataId);
        }

        /// <summary>
        /// Clears any leftover package, unpacks a fresh one, runs the push and checks its log; the
        /// package folder is removed again in finally, even when RetrievePushPackage throws.
        /// </summary>
        private void PerformPush()
        {
            _pushSucceeded = false;
            RemovePushPackage();
            
            try
            {
                RetrievePushPackage();
                string pushExecutable = null;
                string paramsList = null;

                BuildPushCommandLine(out pushExecutable, out paramsList);
                string reportedError = null;
                // CheckLog runs only when the executable reports success; if ExecutePush fails,
                // reportedError stays null and the generic message is shown.
                _pushSucceeded = ExecutePush(pushExecutable, paramsList) && CheckLog(out reportedError);

                // On success the database records the configured version for the asset, so the
                // next call passes the database check without querying the host.
                if (_pushSucceeded)
                {
                    UpdateAssetRecord(RemoteControlVersion);
                }
                else
                {
                    string message;
                    // An empty error means there is no usable log line, for example when the log
                    // file is missing or the executable did not return 1, so the generic
                    // unknown-error text is used.
                    if (reportedError.IsEmptyOrNullString())
                    {
                        message = InventoryAddIn.Instance.Localizer.GetLabelLocalized(UnknownPushErrorDialogText);
                    }
                    else
                    {
                        message = string.Format(InventoryAddIn.Instance.Localizer.GetLabelLocalized(PushErrorDialogTextFormat), reportedError);
                    }

                    CommonLog.Error("Error reported by Remote push: '{0}'.", message);
                    TDE.ShowDialog(
                        message,
                        InventoryAddIn.Instance.Localizer.GetLabelLocalized(PushErrorDialogTitle),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            finally
            {
                RemovePushPackage();
            }

            if (_pushSucceeded)
            {
                CommonLog.Info("Push succeeded on '{0}'. Will attempt to take remote control of the box now.", AssetToControl.Name);
            }
            else
            {
                CommonLog.Info("Push failed on '{0}'. Will attempt to take remote control anyway...", AssetToControl.Name);
            }
        }

        /// <summary>
        /// Deletes the folder recursively; errors, including a missing folder on the first run, are
        /// logged as warnings and swallowed so they never stop a push.
        /// </summary>
        private void RemovePushPackage()
        {
            try
            {
                System.IO.Directory.Delete(PushPackagePath, true);
            }
            catch (Exception e)
            {
                CommonLog.Warn(e, "Can not delete temporary push package folder.");
            }
        }

        /// <summary>
        /// Reads the language-specific zip from server configuration and extracts it into
        /// PushPackagePath.
        /// </summary>
        private void RetrievePushPackage()
        {
            using (Configuration config = ConfigurationFactory.GetInstance())
            {
                ConfigurationLocator locator = ConfigurationLocatorFactory.GetServerFileLocator(string.Format(LocatorPathFormat, CurrentLanguage));
                ConfigurationSection rootSection = config.GetRootSection(locator);
                byte[] packageContent = rootSection.ConfigurationData.Content;

                // A null or empty package throws; PerformPush has no catch for this, so the
                // exception leaves PerformPush after its finally block removes the folder.
                if (packageContent == null || packageContent.Length == 0)
                {
                    throw new Exception("can't retrieve push package");
                }

                using (MemoryStream memoryStream = new MemoryStream(packageContent))
                {
                    ArchiveUtility.ExtractZipFile(PushPackagePath, memoryStream);
                    memoryStream.Close();
                }
            }
        }

        /// <summary>
        /// Builds the log path by plain concatenation: a temp path of C:\Temp\ and target host1
        /// give C:\Temp\host1.log.
        /// </summary>
        private bool CheckLog(out string reportedError)
        {
            bool returnValue = true;
            reportedError = null;
            string log = LogFolder + Target + ".log";

            // Without the log the outcome cannot be confirmed, so a missing file counts as failure
            // with no reported error.
            if (!System.IO.File.Exists(log))
            {
                CommonLog.Error("Push log file '{0}' does not exist. Can't verify the result of the push operation.", log);
                return false;
            }

            try
            {
                using (System.IO.StreamReader reader = new System.IO.StreamReader(log))
                {
                    string line;
                    // The whole log is scanned; if several lines contain the marker, reportedError
                    // holds the last one.
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line.ToUpper().IndexOf(ErrorMarker) != -1)
                        {
                            returnValue = false;
                            reportedError = line;
                            CommonLog.Error("Push reports the following error: {0}.", reportedError);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CommonLog.Error(e, "Checking push log file. Assuming that push failed.");
                // A read error counts as failure, and reportedError keeps any line found before
                // the error.
                return false;
            }
            finally
            {
                // The log is deleted after every read attempt, so a later push never sees a stale
                // file.
                System.IO.File.Delete(log);
            }

            return returnValue;
        }

        /// <summary>
        /// Starts the executable from its own directory and returns false on any exception starting
        /// or waiting for it.
        /// </summary>
        private bool ExecutePush(string exeName, string paramList)
        {
            try
            {
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.FileName = exeName;
                process.StartInfo.Arguments = paramList;
                process.StartInfo.WorkingDirectory = System.IO.Path.GetDirectoryName(exeName);
                process.EnableRaisingEvents = true;
                process.Start();

                // Waits in 100 ms steps and pumps pending window messages between them, so the UI
                // keeps processing messages while the push runs.
                while (process.WaitForExit(100) == false)
                {
                    System.Windows.Forms.Application.DoEvents();
                }

                CommonLog.Info("Push of remote control finished with exit code {0}.", process.ExitCode);
                
                // Only exit code 1 counts as success here; 0 and all other codes are failures.
                return process.ExitCode == 1;
            }
            catch (Exception ex)
            {
                CommonLog.Error(ex, "Could not execute push.");
            }

            return false;
        }

        private void BuildPushCommandLine(out string exeName, out string paramsList)
        {
            exeName = RemotePushSetupDirectory + RemotePushExecutable;
            string username = String.Empty;
            string domain = String.Empty;

            if (!UserName.IsEmptyOrNullString())
            {
                // With more than one backslash only the first two parts are used: "a\b\c" gives
                // domain a and user b.
                string[] values = UserName.Split('\\');

                if (values.Length > 1)
                {
                    domain = values[0];
                    username = values[1];
                }
                else
                {
                    domain = String.Empty;
                    username = values[0];
                }
            }

            // A null or empty UserName leaves both the user and the domain empty in the arguments.
            paramsList = string.Format(RemotePushParams, RemotePushSetupDirectory, LogFolder, Target, username, Password, domain);
        }

        /// <summary>
        /// Looks at the asset's first installation record for the remote guest service and compares
        /// its version string exactly with the configured one; no such record, or any database
        /// error, gives false.
        /// </summary>
        private bool IsCorrectRemoteControlInstalled()
        {
            bool retValue = false;
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try 
            {
                // The session variable is replaced by the connected session, so the finally block
                // closes that one.
                using (session = session.Connect())
                {
                    ApplicationServiceInstallationCollection installedVersions = InventoryAddIn.Instance.InventoryModule.Service.GetAllApplicationServiceInstallations(session, AssetToControl.Id);
                    foreach (ApplicationServiceInstallation installation in installedVersions)
                    {
                        if (installation.Version.Service == ApplicationService.RemoteGuest)
                        {
                            retValue = RemoteControlVersion.Equals(installation.Version.Version);
                            CommonLog.Info("DB Version for asset {0}: {1}. Need: {2}.", AssetToControl.Name, installation.Version.Version, RemoteControlVersion);
                            break;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                CommonLog.Error(exp, "Retrieving DB version for asset {0}.", AssetToControl.Name);
                retValue = false;
            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            }

            return retValue;
        }

        /// <summary>
        /// Finds or creates the version record for the given string, points the asset's remote
        /// guest installation at it, or creates one dated now, and saves once; database errors are
        /// not caught and reach the caller.
        /// </summary>
        private void UpdateAssetRecord(string versionString)
        {
            DBSession session = DBSession.OpenNew(TDE.Credentials);

            try
            {
                using (session = session.Connect())
                {
                    ApplicationServiceVersion version = null;
                    // Reuses an existing version record when both the version string and the
                    // service match, so repeated updates do not add duplicate version rows.
                    ApplicationServiceVersionCollection allVersions = InventoryAddIn.Instance.InventoryModule.Service.GetAllApplicationServiceVersions(session);

                    foreach (ApplicationServiceVersion ver in allVersions)
                    {
                        if (ver.Version == versionString && ver.Service == ApplicationService.RemoteGuest)
                        {
                            version = ver;
                            CommonLog.Info("Found version record id={0} with version string {1}.", version.Id, version.Version);
                            break;
                        }
                    }

                    if (version == null)
                    {
                        version = new ApplicationServiceVersion();
                        version.Service = ApplicationService.RemoteGuest;
                        version.Version = versionString;
                        InventoryAddIn.Instance.InventoryModule.Service.PersistApplicationServiceVersion(session, version);
                        CommonLog.Info("Creating version record id={0} with version string {1}.", version.Id, version.Version);
                    }

                    ApplicationServiceInstallationCollection allInstalledVersions = InventoryAddIn.Instance.InventoryModule.Service.GetAllApplicationServiceInstallations(session, AssetToControl.Id);
                    bool bFound = false;
                    // Only the first remote guest installation is changed; this matches the first
                    // record that IsCorrectRemoteControlInstalled reads.
                    foreach (ApplicationServiceInstallation existingInstallation in allInstalledVersions)
                    {
                        if (existingInstallation.Version.Service == ApplicationService.RemoteGuest)
                        {
                            existingInstallation.Version = version;
                            bFound = true;
                            CommonLog.Info("Updating version record for asset '{0}'.", AssetToControl.Name);
                            break;
                        }
                    }

                    // Without an existing remote guest installation, a new one linked to the asset
                    // and the chosen version is persisted.
                    if (!bFound)
                    {
                        ApplicationServiceInstallation installation = new ApplicationServiceInstallation();
                        installation.InstallationDate = DateTime.Now;
                        installation.Version = version;
                        installation.Asset = AssetToControl;
                        InventoryAddIn.Instance.InventoryModule.Service.PersistApplicationServiceInstallation(session, installation);
                    }

                    session.SaveChanges();
                }
            }

            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            }
        }

        /// <summary>
        /// Starts the configured service on the target host.
        /// </summary>
        private void StartService()
        {
            BrariVan.Core.ServiceManagement.WindowsServiceControlManager.StartService(RemoteControlServiceName,
                                                                                     IPAddressOrHostname);
        }

        /// <summary>
        /// Reads the configured service's status on the target host; CanStartRemoteControl branches
        /// on Other and Stopped.
        /// </summary>
        private ServiceStatus GetRemoteConstrolServiceStatus()
        {
            return BrariVan.Core.ServiceManagement.WindowsServiceControlManager.GetServiceStatus(RemoteControlServiceName,
                                                                                                 IPAddressOrHostname);
        }

        /// <summary>
        /// Retrieves PropertySnapShot for the asset.
        /// </summary>
        /// <returns>PropertySnapShot if successfull, null if not.</returns>
        private PropertySnapShot GetPropertySnapShot()
        {
            PropertySnapShot snapShot = null;

            // Only the audit at index 0 is read; an asset with no audits gives null without
            // opening a session.
            if (AssetToControl.Audits.Count > 0)
            {
                DBSession session = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    using (session = session.Connect())
                    {
                        snapShot = InventoryAddIn.Instance.InventoryModule.Service.GetPropertySnapShot(session, AssetToControl.Audits[0]);
                    }
                }
                finally
                {
                    if (session != null)
                    {
                        session.Close();
                    }
                }
            }
            return snapShot;
        }

        /// <summary>
        /// Prefers the DNS name from the snapshot; when that lookup fails or gives an empty name,
        /// it falls back to the first non-empty IP address.
        /// </summary>
        private bool TryGetHostname()
        {
            if (GetHostName() == false || _ipAddressOrHostname.IsEmptyOrNullString())
            {
                List<string> ips = GetIPAddresses();
                if ((ips != null) && (ips.Count > 0))
                {
                    foreach (string ip in ips)
                    {
                        if (!ip.IsEmptyOrNullString())
                        {
                            _ipAddressOrHostname = ip;
                            break;
                        }
                    }
                }
            }

            // Only after both lookups are exhausted is the technician told, and false stops
            // CanStartRemoteControl.
            if (_ipAddressOrHostname.IsEmptyOrNullString())
            {
                TDE.ShowDialog(InventoryAddIn.Instance.Localizer.GetLabelLocalized(NoAddressOrHostnameDialogText),
                                InventoryAddIn.Instance.Localizer.GetLabelLocalized(NoAddressOrHostnameDialogTitle),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                CommonLog.Error("No IP address / host name found for asset '{0}'.", AssetToControl.Name);
                return false;
            }
            else
            {
                CommonLog.Info("IP address / host name {0} found for asset '{1}'.", _ipAddressOrHostname, AssetToControl.Name);
                return true;
            }
        }

        /// <summary>
        /// Collects addresses from the TCP connection category and reads the network interface
        /// category only when the first gives none; any exception is logged and whatever was
        /// collected so far is returned.
        /// </summary>
        private List<string> GetIPAddresses()
        {
            // The initial capacity of 3 is only a sizing hint; the list grows as needed.
            List<string> ips = new List<string>(3);
            string ip;
            try
            {
                PropertySnapShot snapShot = GetPropertySnapShot();

                if (snapShot != null)
                {
                    PropertyCategoryItemCollection pcic;

                    if (snapShot.ContainsCategory(Category.BaseOSTCPConnectionInformation) == true)
                    {
                        pcic = snapShot[Category.BaseOSTCPConnectionInformation];
                        if (pcic.ItemCount > 0)
                        {
                            foreach (PropertyCategoryItem pci in pcic)
                            {
                                ip = pci[BrariVan.Application.Framework.WinForms.Properties.HostInformationIPAddress].Value;
                                if (!ip.IsEmptyOrNullString())
                                {
                                    ips.Add(ip);
                                }
                            }
                        }
                    }

                    // The interface category serves only as a fallback, so addresses from both
                    // sources are never mixed.
                    if ((ips.Count == 0) && snapShot.ContainsCategory(Category.WindowsInterface) == true)
                    {
                        pcic = snapShot[Category.WindowsInterface];

                        if (pcic.ItemCount > 0)
                        {
                            foreach (PropertyCategoryItem pci in pcic)
                            {
                                ip = pci[BrariVan.Application.Framework.WinForms.Properties.NetworkAdapterConfigurationIPAddress].Value;
                                if (!ip.IsEmptyOrNullString())
                                {
                                    ips.Add(ip);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                CommonLog.Warn(exception, "Could not retrieve IP addresses for asset id {0}.", AssetToControl.Id);
            }

            return ips;
        }

        /// <summary>
        /// Clears the shared host field first, then takes the DNS name of the first computer-system
        /// item and returns true even when that name is empty; TryGetHostname checks for emptiness.
        /// </summary>
        private bool GetHostName()
        {            
            _ipAddressOrHostname = null;
            try
            {
                PropertySnapShot snapShot = GetPropertySnapShot();

                if (snapShot != null && snapShot.ContainsCategory(Category.HostInformationComputerSystem) == true &&
                   snapShot[Category.HostInformationComputerSystem].ItemCount > 0)
                {
                    foreach (PropertyCategoryItem pci in snapShot[Category.HostInformationComputerSystem])
                    {
                        _ipAddressOrHostname = pci[BrariVan.Application.Framework.WinForms.Properties.HostInformationDNSName].Value;
                        return true;
                    }
                }
            }
            catch (Exception exception)
            {
                CommonLog.Warn(exception, "Could not retrieve host name for asset id {0}.", AssetToControl.Id);
            }

            return false;
        }
        #endregion
    }

    /// <summary>
    /// Root type that the XmlSerializer in RetrieveVersionInfo maps the host's copied XML file
    /// onto; its public Item field holds the single host entry that the version and language checks
    /// read.
    /// </summary>
    public class HostInfo
    {
        public HostItem Item;
    }

    /// <summary>
    /// One host entry in the copied XML file; only InstalledVersion and Language are compared here,
    /// and the other properties are filled when the file carries them.
    /// </summary>
    public class HostItem
    {
        /// <summary>
       /// default constructor needed for serialization.
       /// </summary>
        public HostItem() { }

        /// <summary>
        /// Sets four of the six properties; InstallDate and LanguageID are left null.
        /// </summary>
        public HostItem(string installedDirectory, string configurationDirectory, string installedVersion, string language)
        {
            _installedDirectory = installedDirectory;
            _configurationDirectory = configurationDirectory;
            _installedVersion = installedVersion;
            _language = language;
        }
        string _configurationDirectory;
        public string ConfigurationDirectory
        {
            get { return _configurationDirectory; }
            set { _configurationDirectory = value; }
        }

        string _installedDirectory;
        public string InstalledDirectory
        {
            get { return _installedDirectory; }
            set { _installedDirectory = value; }
        }

        string _installDate;
        public string InstallDate
        {
            get { return _installDate; }
            set { _installDate = value; }
        }

        string _installedVersion;
        public string InstalledVersion
        {
            get { return _installedVersion; }
            set { _installedVersion = value; }
        }

        string _language;
        /// <summary>
        /// Compared with the chosen two-letter language in IsCorrectLanguage, so it must use the
        /// same form, such as "de", to match.
        /// </summary>
        public string Language
        {
            get { return _language; }
            set { _language = value; }
        }

        string _languageID;
        public string LanguageID
        {
            get { return _languageID; }
            set { _languageID = value; }
        }
    }
}
