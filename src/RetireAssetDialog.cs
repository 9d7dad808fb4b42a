/*
 * Retires the assets selected in the inherited delete dialog instead of deleting them, once the
 * user answers Yes to a warning. The core work runs through a WaitDialog. It checks delete rights,
 * then walks the permitted ids in groups inside one database transaction: it locks each group,
 * moves the group's items to unassigned, and retires the rest with the picker's date. After commit
 * it shows per-asset outcomes and raises update events; any exception rolls back every group.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Localization;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Dialogs;
using BrariVan.Utility.Common;
using BrariVan.Business.Inventory;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	public class RetireAssetDialog : DeleteAssetDialog
	{
		const Int32 WaitDlgTitleMetadataId = 8514;
		const Int32 WaitDlgMessageMetadataId = 8515;
		const Int32 RetireDlgTitleMetadataId = 8511;
		const Int32 RetireDlgDescriptionLabelMetadataId = 8510;
		protected override ErrorCode CloseErrorCode
		{
			get { return InventoryModuleErrorCode.CloseRetireAssets; }
		}
		public RetireAssetDialog(IdCollection SelectedAssetIds) : base(SelectedAssetIds)
		{
			// Defaults the retire date to local now; it is converted to UTC only when each group
			// is retired.
			this.retireDateTimePicker.DateTime = DateTime.Now;
		}
		protected override void deleteAssetButtonBar_AcceptButtonClick(object sender,EventArgs e)
		{
			// Nothing happens unless the user answers Yes, so after No the dialog stays open.
			if (IsRetireConfirmedByUser())
			{
				RetireAssetsAndTransferItems();
				DialogResult = DialogResult.OK;
				// A modal form closes once DialogResult is set, so Close is called only when the
				// dialog is shown modeless.
				if (!this.Modal)
				{
					Close();
				}
			}
		}
		protected override void PostBindFormToData()
		{
			base.PostBindFormToData();
			this.HelpContextId = 0;
		}
		
		protected override void PostApplyMetadata()
		{
			// Replaces the inherited delete title and description with the retire wording,
			// resolved from label ids.
			Text = InventoryAddIn.Instance.Localizer.GetLabelLocalized(RetireAssetDialog.RetireDlgTitleMetadataId);
			this.descriptionLabel.Text = InventoryAddIn.Instance.Localizer.GetLabelLocalized(RetireAssetDialog.RetireDlgDescriptionLabelMetadataId);
		}
		
		void RetireAssetsAndTransferItems()
		{
			// Passes the core method as the action together with the wait title and message label
			// ids; the empty using block only disposes the dialog.
			using (WaitDialog waitDialog = new WaitDialog(this, new ActionMethodDelegate(RetireAssetsAndTransferItemsCore),RetireAssetDialog.WaitDlgTitleMetadataId,RetireAssetDialog.WaitDlgMessageMetadataId))
			{}
		}
		
		bool IsRetireConfirmedByUser()
		{
			DialogResult confirmationDialogResult = TDE.ShowDialog(InventoryAddIn.Instance.Localizer.GetLabelLocalized(8513),
			                                                       InventoryAddIn.Instance.Localizer.GetLabelLocalized(RetireAssetDialog.RetireDlgTitleMetadataId),
			                                                       MessageBoxButtons.YesNo,MessageBoxIcon.Warning);
			return confirmationDialogResult == DialogResult.Yes;
		}
		
		void RetireAssetsAndTransferItemsCore()
		{
			using (DBSession dbSession = this._dbSession.Connect())
			{
				IdCollection succeededAssetIds = new IdCollection();
				IdCollection assetIdsToBeRetired, assetLockedByOtherUsers, failedDeletionOutcome, successfulDeletionOutcome, failedRetireOutcome;
				// Ids lacking delete rights land in failedDeletionOutcome, which later also
				// collects lock and retire failures.
				InventoryAddIn.Instance.InventoryModule.CheckDeleteRights(dbSession,this.SelectedAssetIds,out assetIdsToBeRetired,out failedDeletionOutcome);
				bool hasRetiredAssets = false;

				int totalTransferedItemCount = 0;
				try
				{
					dbSession.BeginTransaction();
					// With a grouping size of 50 and 120 permitted ids, index takes 0, 50 and 100,
					// and the last group gets Math.Min(20, 50) = 20 ids.
					for (int index = 0;index < assetIdsToBeRetired.Count;index += DeleteAssetsGroupingSize)
					{
						int remainAssetCount = assetIdsToBeRetired.Count - index;
						int thisGroupingSize = Math.Min(remainAssetCount, DeleteAssetsGroupingSize);
						IdCollection assetGrouping = new IdCollection();
						assetGrouping.AddRange(assetIdsToBeRetired.GetRange(index,thisGroupingSize));
						//pessimistic lock assets
						assetLockedByOtherUsers = new IdCollection();
						// Locks are taken inside the transaction before any change, and ids held
						// by other users are returned in assetLockedByOtherUsers.
						InventoryAddIn.Instance.InventoryModule.Service.LockAssets(dbSession,assetGrouping,ref assetLockedByOtherUsers);

						RemoveAssetsLockedByOtherUsers(assetLockedByOtherUsers,assetGrouping);

						//transfer items associated with association of this retired asset
						ItemIdCollection itemIdsToBeTransfered = GetItemIdsToBeTransferedForAssetGrouping(assetGrouping);
						InventoryAddIn.Instance.InventoryModule.Service.TransferItemsToUnassignedInBatch(dbSession,itemIdsToBeTransfered);
						totalTransferedItemCount += itemIdsToBeTransfered.Count;

						//retire assets
						successfulDeletionOutcome = new IdCollection();
						failedRetireOutcome = new IdCollection();
						// Read again for each group and sent as UTC.
						DateTime retireDate = this.retireDateTimePicker.DateTime.ToUniversalTime();
						InventoryAddIn.Instance.InventoryModule.Service.RetireAssetsInBatch(dbSession,assetGrouping,retireDate,false,ref successfulDeletionOutcome,ref failedRetireOutcome);

						// Only the assets the batch reports as retired are counted as succeeded.
						succeededAssetIds.AddRange(successfulDeletionOutcome);
						// Failures are appended for each group, so the final list holds rights,
						// lock and retire failures together.
						failedDeletionOutcome.AddRange(assetLockedByOtherUsers);
						failedDeletionOutcome.AddRange(failedRetireOutcome);
					}
					// True once any group transferred at least one item; it decides whether the
					// second update event is raised.
					hasRetiredAssets = totalTransferedItemCount > 0;
					dbSession.SaveChanges();
					dbSession.CommitTransaction();
				}
				catch (Exception systemException)
				{
					// The rollback also undoes item transfers from earlier groups, and the error
					// is rethrown under the retire error code.
					dbSession.RollbackTransaction();
					throw new ApplicationErrorException(systemException,InventoryModuleErrorCode.RetireAssets);
				}
				string title = InventoryAddIn.Instance.Localizer.GetLabelLocalized(8506);
				// Runs only after commit and compares all selected ids with the combined failures
				// and the succeeded ids.
				AssetCommand.ShowDeleteOutcomes(title,this.SelectedAssetIds,failedDeletionOutcome,succeededAssetIds);
				NotifyAddInOfChanges(dbSession,succeededAssetIds,hasRetiredAssets);
			}
		}
		
		void NotifyAddInOfChanges(DBSession dbSession, IdCollection retiredAssetIds, bool hasUpdatedUnassignedEquipment)
		{
			InventoryAddIn.Instance.InventoryModule.Events.AssetsUpdated(this,retiredAssetIds);
			// The fixed id is passed as given, and only when items were transferred.
			if (hasUpdatedUnassignedEquipment)
				InventoryAddIn.Instance.InventoryModule.Events.AssetUpdated(this,999999);
		}
	}

}
