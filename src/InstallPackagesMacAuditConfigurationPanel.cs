/*
 * Lets a technician edit the administrator credentials for Mac installs and save the Mac audit
 * installer to disk or email it. The data hooks run in order: PreBindPanelToData loads the
 * AuditPasConfiguration, BindPanelToData attaches it to the binding source, and
 * PostBindPanelToData records the current credentials and starts listening for edits. The text
 * boxes write back through data binding on validation. Save persists only when the panel is dirty,
 * and Cancel restores the recorded credentials.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.Configuration;
using BrariVan.Core.SystemNotification;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public partial class InstallPackagesMacAuditConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        private const int PanelTitleMetadataID = 1629;
        private const int PanelHelpContextID = 1021;

        /// <summary>
        /// Stays null until PreBindPanelToData runs, and Save, Cancel and PostBindPanelToData all
        /// dereference it, so they depend on binding having happened first.
        /// </summary>
        AuditPasConfiguration _auditPasConfiguration = null;
        /// <summary>
        /// Credentials as of binding or the last save. Cancel writes them back into the
        /// configuration.
        /// </summary>
        string _oldUsername = null;
        string _oldPassword = null;

        public InstallPackagesMacAuditConfigurationPanel()
        {
            InitializeComponent();

            // This is the same key string that GetDescriptor registers with the factory.
            Name = "InstallPackagesConfigurationPanel";
            _helpContextId = PanelHelpContextID;

            _largeImage = Properties.Resources.InstallPackages_48x48;
            _smallIcon = Properties.Resources.macZip;

            _title = InventoryAddIn.Instance.Localizer[PanelTitleMetadataID];
        }

        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(InventoryConfigurationPanelFactory.Instance, "InstallPackagesConfigurationPanel",
                PanelTitleMetadataID, Properties.Resources.macZip);
        }

        #region IConfigurationPanel Members

        string IConfigurationPanel.Name
        {
            get { return Name; }
        }

        void IConfigurationPanel.Save()
        {
            if (IsDirty)
            {
                // The configuration's own dirty flag is set from the panel's IsDirty before
                // SaveChanges is called.
                _auditPasConfiguration.IsDirty = true;
                _auditPasConfiguration.SaveChanges();
                base.DoPanelChanged(ConfigurationPanelChangeType.Save);
                // Refreshing the snapshot makes a later Cancel revert only to the saved values,
                // not to the values loaded at bind time.
                _oldUsername = _auditPasConfiguration.InstallUserName;
                _oldPassword = _auditPasConfiguration.InstallPassword;
            }
        }

        void IConfigurationPanel.Cancel()
        {
            base.DoPanelChanged(ConfigurationPanelChangeType.Cancel);
            // Restores the values straight onto the bound object rather than through the text
            // boxes.
            _auditPasConfiguration.InstallUserName = _oldUsername;
            _auditPasConfiguration.InstallPassword = _oldPassword;
        }

        #endregion

        protected override void PreBindPanelToData()
        {
            _auditPasConfiguration = BrariVan.Business.Inventory.Inventory.ConfigurationManager.AuditPasConfiguration;
        }

        protected override void BindPanelToData()
        {
            base.BindPanelToData();
            auditPasConfigurationBindingSource.DataSource = _auditPasConfiguration;
        }

        protected override void PostBindPanelToData()
        {
            _oldUsername = _auditPasConfiguration.InstallUserName;
            _oldPassword = _auditPasConfiguration.InstallPassword;
 
            // Hooked after the snapshot is taken, so loading the bound values does not count as an
            // edit. Each keystroke in either box reports an Add change.
            adminMacPasswordTextbox.TextBox.TextChanged += InstallCredentialsChanged;
            adminMacUserNameTextbox.TextBox.TextChanged += InstallCredentialsChanged;
        }

        private void InstallCredentialsChanged(object sender, EventArgs e)
        {
            DoPanelChanged(ConfigurationPanelChangeType.Add);
        }

        private void createInstallPackageLinkLabel_Click(object sender, EventArgs e)
        {
            CreateInstallationPackage();
        }

        private void emailPackageLabel_Click(object sender, EventArgs e)
        {
            // Emailing always writes the package to a chosen file first. If the dialog is
            // cancelled, the result is null and nothing is sent.
            string fileName = CreateInstallationPackage();
            if (fileName != null)
            {
                EmailInstallationPackage(fileName);
            }
        }

        private string CreateInstallationPackage()
        {
            string defaultFileName = "OSXAuditInstaller.pkg.tar";
            saveFileDialog1.FileName = defaultFileName;
            // Returns the saved path, or null when the dialog is not confirmed with OK.
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string fileName = saveFileDialog1.FileName;
                byte[] data = this.MacAuditInstaller;
                // File.Create truncates any existing file at the chosen path before the installer
                // bytes are written.
                System.IO.FileStream fs = System.IO.File.Create(fileName);
                fs.Write(data, 0, data.Length);
                fs.Close();

                return fileName;
            }

            return null;
        }

        /// <summary>
        /// Get the Mac Audit Installer file.
        /// </summary>
        private byte[] MacAuditInstaller
        {
            get
            {
                return BrariVan.Business.Inventory.Inventory.ConfigurationManager.MacAuditInstallerPackageDataHandler.MacAuditInstallerPackage;
            }
        }

        private void EmailInstallationPackage(string packageFileName)
        {
            Message msg = new Message();
            Attachment attachment = new Attachment(packageFileName);
            msg.Attachments.Add(attachment);
            // Attaches the package from the path the user just saved.
            Email.SendClientSideMapiMailMessage(msg);
        }
    }
}
