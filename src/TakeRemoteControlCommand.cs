using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Framework.ErrorHandling;
using CommonLog = BrariVan.Utility.Common.Logging.Log;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Opens a remote control session on the current asset. The remote control guest is
    /// installed on the technician's machine first when it is missing or out of date; then
    /// TakeRemoteControlCommandHelper finds the asset's host name or address (from its audit
    /// data) and makes sure the remote control service on it is there, pushing it when needed.
    /// When the helper finds no address, the technician types one.
    /// </summary>
    [CommandHandler("TakeRemoteControl")]
    public sealed class TakeRemoteControlCommand : AssetCommand
    {
        /// <summary>
        /// Application setting holding the full path of the remote control guest executable;
        /// without it the guest's default install location is used.
        /// </summary>
        private const string RemoteControlExecutableSettingName = "RemoteControlExecutablePath";

        private const string DefaultRemoteControlDirectoryName = "DORVIMEX Remote Control";
        private const string DefaultRemoteControlExecutableName = "RemoteControlGuest.exe";

        private const string MacNotSupportedMessage = "Remote control is not available for Macintosh assets.";

        protected override ErrorCode ErrorCode
        {
            get { return InventoryModuleErrorCode.TakeRemoteControlCommandError; }
        }

        public TakeRemoteControlCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(InventorySecurableOperations.RemoteControlAsset);
        }

        /// <summary>
        /// A session is opened on exactly one asset, which must be active.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet
        {
            get { return SelectedAssetsCount == 1 && SelectedActiveAssetIds.Count == 1; }
        }

        public override object Clone()
        {
            TakeRemoteControlCommand clone = new TakeRemoteControlCommand(Module);
            CloneProperties(clone);
            return clone;
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            Asset asset;
            using (new WaitCursor())
            {
                asset = GetCurrentAsset();
            }

            if (asset == null)
            {
                return;
            }

            // The guest is installed (or updated) before anything is checked on the asset; the
            // technician may decline, and then no session is opened.
            if (!EnsureRemoteControlGuestIsInstalled())
            {
                return;
            }

            string remoteControlExecutablePath = RemoteControlExecutablePath;
            TakeRemoteControlCommandHelper helper = new TakeRemoteControlCommandHelper(asset, remoteControlExecutablePath);

            // The helper tells the technician itself when the asset has no known address, and
            // shows any failed push; it answers false only when it found no address.
            bool canStart;
            using (new WaitCursor())
            {
                canStart = helper.CanStartRemoteControl();
            }

            // The remote control product has no host for Macintosh assets; the helper leaves
            // saying so to the caller.
            if (asset.BaseOSType == BaseOSType.MAC)
            {
                TDE.ShowDialog(MacNotSupportedMessage, TDE.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string target = helper.Target;
            if (!canStart || String.IsNullOrEmpty(target))
            {
                target = AskForIPAddress(target);
                if (String.IsNullOrEmpty(target))
                {
                    return;
                }
            }

            StartRemoteControl(remoteControlExecutablePath, target);
        }

        /// <summary>
        /// Returns false only when the guest needed installing and the technician cancelled the
        /// install dialog (or the install failed and the dialog was then closed).
        /// </summary>
        private static bool EnsureRemoteControlGuestIsInstalled()
        {
            // The installer reads the deployment location in its constructor; without one there
            // is nothing to download the guest from.
            if (String.IsNullOrEmpty(TDE.BootstrapperLocation))
            {
                return true;
            }

            RemoteGuestInstaller remoteGuestInstaller = new RemoteGuestInstaller();
            if (!remoteGuestInstaller.ShouldInstall)
            {
                return true;
            }

            using (InstallRemoteControlGuestDialog installDialog = new InstallRemoteControlGuestDialog(remoteGuestInstaller))
            {
                return installDialog.ShowDialog() == DialogResult.OK;
            }
        }

        private static string AskForIPAddress(string knownAddress)
        {
            using (TakeControlIPAddressDialog ipAddressDialog = new TakeControlIPAddressDialog(knownAddress ?? String.Empty))
            {
                ipAddressDialog.ShowDialog();
                if (ipAddressDialog.UserDecision != DialogResult.OK)
                {
                    return null;
                }

                return ipAddressDialog.IPAddress.Trim();
            }
        }

        /// <summary>
        /// Starts the guest with the host name or address of the asset; the guest opens the
        /// session and the client does not wait for it to end.
        /// </summary>
        private static void StartRemoteControl(string remoteControlExecutablePath, string target)
        {
            CommonLog.Debug(String.Format("Starting remote control of '{0}' with '{1}'.", target, remoteControlExecutablePath));
            if (!System.IO.File.Exists(remoteControlExecutablePath))
            {
                throw new InventoryAddInException(InventoryModuleErrorCode.TakeRemoteControlCommandError, remoteControlExecutablePath);
            }

            ProcessStartInfo startInfo = new ProcessStartInfo(remoteControlExecutablePath, '"' + target + '"');
            startInfo.UseShellExecute = false;
            startInfo.WorkingDirectory = Path.GetDirectoryName(remoteControlExecutablePath);
            Process.Start(startInfo);
        }

        private static string RemoteControlExecutablePath
        {
            get
            {
                string configuredPath = System.Configuration.ConfigurationManager.AppSettings[RemoteControlExecutableSettingName];
                if (!String.IsNullOrEmpty(configuredPath))
                {
                    return configuredPath;
                }

                string programFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
                if (String.IsNullOrEmpty(programFiles))
                {
                    programFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                }

                return Path.Combine(Path.Combine(programFiles, DefaultRemoteControlDirectoryName), DefaultRemoteControlExecutableName);
            }
        }
    }
}
