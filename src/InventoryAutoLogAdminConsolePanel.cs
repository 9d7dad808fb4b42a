/*
 * Defines the admin-console panel for the inventory audit trail. It supplies
 * AutoLogAdminConsolePanel with fixed metadata IDs for its title, description and detail-viewer
 * text, a help context ID, and the view name of the asset change log. The constructor records
 * whether the work-order audit trail is licensed and sets the panel name and icons.
 * CreateAutoLogPanel builds an asset-specific panel for a given entity ID. The static
 * GetDescriptor describes the panel to the inventory panel factory without creating an instance.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties;
using BrariVan.Core.Licensing;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	public class InventoryAutoLogAdminConsolePanel : AutoLogAdminConsolePanel
	{
		#region Constants
		private const int _panelHelpContextId = 1091;
		private const int _panelTitleMetadataId = 6385;
		private const int _panelDescriptionMetadataId = 6386;
		private const int _detailViewerDescriptionMetadataId = 6387;
		#endregion

		#region Properties
		/// <summary>
		/// Each override returns a constant from the region above.
		/// </summary>
		protected override int PanelTitleMetadataId
		{
			get
			{
				return _panelTitleMetadataId;
			}
		}

		protected override int PanelDescriptionMetadataId
		{
			get
			{
				return _panelDescriptionMetadataId;
			}
		}

		protected override int PanelHelpContextId
		{
			get
			{
				return _panelHelpContextId;
			}
		}
		
		protected override string TableName
		{
			get
			{
				return _inventoryAutoLogTableName;
			}
		}

		protected override int DetailViewerDescriptionMetadataId
		{
			get
			{
				return _detailViewerDescriptionMetadataId;
			}
		}
		#endregion

		/// <summary>
		/// Name of the database view that TableName returns.
		/// </summary>
		private static readonly string _inventoryAutoLogTableName = "vDBChangeLog$AssetSummary";

		#region Constructors
		public InventoryAutoLogAdminConsolePanel()
		{
			// The licence check runs once, at construction, so later licence changes do not update
			// it.
			_isAuditTrailLicensed = TDE.Licensing.IsItemLicensed(LicenseItemName.WorkOrderAuditTrail);

			// This name matches the name that GetDescriptor registers.
			this.Name = "InventoryAutoLogPanel";
			this.SmallIcon = Resources.AuditTrailInventory_16x16;
			this.LargeImage = Resources.AuditTrailInventory_48x48;
		}
		#endregion

		/// <summary>
		/// Returns an AssetAutoLogPanel bound to the given detail viewer and entity ID.
		/// </summary>
		protected override BrariVan.Application.Framework.WinForms.BrariVanPanel CreateAutoLogPanel(AutoLogDetailViewerDialog autologDetailViewer, int entityId)
		{
			return new AssetAutoLogPanel(autologDetailViewer, entityId);
		}

		/// <summary>
		/// Uses the same panel name, title ID and small icon as an instance, so the descriptor and
		/// the created panel agree.
		/// </summary>
		internal static ConfigurationPanelDescriptor GetDescriptor()
		{
			return new ConfigurationPanelDescriptor(InventoryConfigurationPanelFactory.Instance,
													"InventoryAutoLogPanel",
													InventoryAutoLogAdminConsolePanel._panelTitleMetadataId,
													Resources.AuditTrailInventory_16x16);
		}
	}
}
