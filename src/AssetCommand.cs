/*
 * Provides the shared selection, permission, persistence and outcome-reporting logic for inventory
 * asset commands, plus one concrete command that changes the type of the selected assets. The
 * asset a command acts on is resolved in a fixed order: explicit arguments first, then an open
 * asset detail editor, then the selected rows of the inventory explorer's grid. Database work
 * opens a fresh DBSession per operation, connects it inside a using block and closes it in a
 * finally block. The type-change command combines these helpers: it filters selected ids, closes
 * open editors, runs a batch update, reports per-asset outcomes and raises an update event.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;

using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

using BrariVan.Application.TechnicianClient.AddIn.Administration;


namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	#region AssetCommand

	#region AssetCommand Class
	/// <summary>
	/// Subclasses inherit the selection and permission checks; the command must run from an asset
	/// detail window or an inventory explorer for the casts below to succeed.
	/// </summary>
	public abstract class AssetCommand : ApplicationCommand
	{
		protected AdministrationAddIn AdministrationAddIn
		{
			// Looked up through the add-in registry with `as`, so this yields null when the
			// registered add-in is missing or of another type.
			get { return TDE.AddIns[AdministrationAddIn.Key] as AdministrationAddIn; }
		}

		protected InventoryAddIn InventoryAddIn
		{
			get { return (InventoryAddIn) Module.AddIn; }
		}


		protected AssetCommand(ApplicationModule module)
			: base(module)
		{
		}


		protected virtual IdCollection SelectedAssetIds
		{
			get { return GetSelectedAssetIds(false); }
		}

		protected virtual IdCollection SelectedActiveAssetIds
		{
			get { return GetSelectedAssetIds(true); }
		}

		/// <summary>
		/// An open editor always counts as exactly one selected asset; with neither an editor nor a
		/// grid the count is 0.
		/// </summary>
		protected int SelectedAssetsCount
		{
			get
			{
				int count = 0;

				if (ApplicationWindow is IEditor)
				{
					count = 1;
				}
				else if (AssetGrid!=null)
				{
					count = AssetGrid.SelectedDataRowCount;
				}

				return count;
			}
		}

		protected BrariVanGrid AssetGrid
		{
			get
			{
				// Data set by the caller takes priority. If it is set but is not a BrariVanGrid,
				// this returns null instead of falling back to the explorer grid.
				if (base.Data != null)
				{
					return Data as BrariVanGrid;
				}
				else if (ApplicationWindow != null 
						&& ApplicationWindow is IExplorer
						&& ((InventoryExplorer)ApplicationWindow).BrowseControl != null)
				{
					// Assumes an IExplorer window is an InventoryExplorer whose browse control is
					// an AssetsBrowsePanel; any other type throws InvalidCastException here.
					return ((AssetsBrowsePanel)((InventoryExplorer)ApplicationWindow).BrowseControl).AssetGrid;
				}

				return null;
			}
		}


		public bool CanDeleteSelectedAsset
		{
			get
			{
				// In an editor the ids 999999 and 0 are refused, an active asset in a read-only
				// window is refused, and a retired asset in a read-only window still reaches the
				// permission check.
				if (this.ApplicationWindow is IEditor)
				{
					AssetDetailWindow window = (AssetDetailWindow)this.ApplicationWindow;
					Asset asset = window.Asset;
					int assetId = asset.Id;

					if (assetId == 999999 || assetId == 0)
					{
						return false;
					}

					if (!asset.IsRetired && window.ReadOnly)
					{
						return false;
					}

					return window.AssetPermission.CanBeDeleted;
				}
				else if (AssetGrid != null)
				{
					if (AssetGrid.SelectedDataRowCount == 0)
					{
						return false;
					}
					else if (AssetGrid.SelectedDataRowCount == 1)
					{
						BrariVanDataRow row	= AssetGrid.SelectedDataRow;
						int assetId	= (int)row[WS_NUMFieldName];

						if (assetId == 999999 || assetId == 0)
						{
							return false;
						}

						return (bool)row["PermitDelete"];
					}
					else
					{
						// With several rows selected, deletion is offered without checking any
						// individual row.
						return true;
					}
				}
				else
				{
					return false;
				}
			}
		}

		public bool CanRetireSelectedAsset
		{
			get
			{
				if (this.ApplicationWindow is IEditor)
				{
					AssetDetailWindow window	= (AssetDetailWindow)this.ApplicationWindow;
					Asset asset					= window.Asset;
					int assetId					= asset.Id;

					if (assetId == 999999 || assetId == 0)
					{
						return false;
					}

					if (window.ReadOnly)
					{
						return false;
					}

					if (asset.IsRetired)
					{
						return false;
					}

					return window.AssetPermission.CanBeDeleted;
				}
				else if (AssetGrid != null)
				{
					if (AssetGrid.SelectedDataRowCount == 0)
					{
						return false;
					}
					else if (AssetGrid.SelectedDataRowCount == 1)
					{
						BrariVanDataRow row = AssetGrid.SelectedDataRow;
						int assetId = (int)row[WS_NUMFieldName];

						if (assetId == 999999 || assetId == 0)
						{
							return false;
						}

						// This reloads the asset through a new database session on each evaluation
						// to read its retired flag, since the grid row is not used for that.
						Asset asset = GetCurrentAsset();
						if (asset.IsRetired)
						{
							return false;
						}

						return (bool)row["PermitDelete"];

					}
					else
					{
						// For a multi-row selection, retiring is allowed when at least one
						// selected row passes the active-only filter.
						return (this.SelectedActiveAssetIds.Count > 0);
					}
				}
				else
				{
					return false;
				}
			}
		}

		public bool CanModifySelectedAsset
		{
			get
			{
				if (this.ApplicationWindow is IEditor)
				{
					AssetDetailWindow window = (AssetDetailWindow)this.ApplicationWindow;

					if (window.ReadOnly)
					{
						return false;
					}

					return window.AssetPermission.CanBeModified;
				}
				else if (this.AssetGrid != null && this.AssetGrid.SelectedDataRowCount == 1)
				{
					BrariVanDataRow row = this.AssetGrid.SelectedDataRow;
					return (bool)row["PermitModify"];
				}
				else
				{
					return false;
				}
			}
		}


		/// <summary>
		/// Sources are checked in priority order: ArgumentList, then the editor's asset, then the
		/// grid.
		/// </summary>
		private IdCollection GetSelectedAssetIds(bool getOnlyActiveAssets)
		{
			IdCollection ids = new IdCollection();

			if (ArgumentList != null && ArgumentList.Count > 0)
			{
				foreach (Object obj in ArgumentList)
				{
					if (obj is Asset)
					{
						if (!getOnlyActiveAssets || !((Asset)obj).IsRetired)
						{
							ids.Add(((Asset)obj).Id);
						}
					}
					else
					{
						// Non-Asset arguments are cast to int and added without the active filter,
						// because no retired state is available for them.
						ids.Add((int)obj);
					}
				}
			}
			else if (ApplicationWindow is IEditor)
			{
				if (!getOnlyActiveAssets)
				{
					ids.Add(((AssetDetailWindow) ApplicationWindow).Asset.Id);
				}
				else if (!((AssetDetailWindow)ApplicationWindow).Asset.IsRetired)
				{
					ids.Add(((AssetDetailWindow)ApplicationWindow).Asset.Id);
				}
			}
			else
			{
				ids = GetSelectedAssetIds(this.AssetGrid, getOnlyActiveAssets);
			}

			return ids;
		}

		private IdCollection GetSelectedAssetIds(BrariVanGrid assetGrid, bool getOnlyActiveAssets)
		{
			IdCollection ids = new IdCollection();

			if (assetGrid == null)
			{ return ids; }

			foreach (BrariVanDataRow drow in assetGrid.SelectedDataRows)
			{
				int id		= (int)drow[WS_NUMFieldName];

				// When the grid has no state column, every selected row is kept even if only
				// active assets were requested.
				if (drow.Table.Columns.Contains(AssetStateIdFieldName))
				{
					int state	= (int)drow[AssetStateIdFieldName];

					// With getOnlyActiveAssets, rows whose state column holds 1 are skipped; e.g.
					// rows with states 2, 1, 2 yield two ids.
					if (getOnlyActiveAssets && state == 1)
					{ continue; }
				}

				ids.Add(id);
			}

			return ids;
		}


		protected virtual AssetTypeInfoCollection SelectedAssetTypes
		{
			get { return this.GetSelectedAssetTypes();	}
		}

		private AssetTypeInfoCollection GetSelectedAssetTypes()
		{
			AssetTypeInfoCollection types = new AssetTypeInfoCollection();

			if (this.ApplicationWindow is IEditor)
			{
				types.Add(((AssetDetailWindow) this.ApplicationWindow).Asset.Type);
			}
			else
			{
				types = this.GetSelectedAssetTypes(this.AssetGrid);
			}

			return types;
		}

		private AssetTypeInfoCollection GetSelectedAssetTypes(BrariVanGrid assetGrid)
		{
			AssetTypeInfoCollection types = new AssetTypeInfoCollection();

			if (assetGrid == null)
			{ return types; }

			// Each row must carry the AssetType and SystemAssetTypeId columns; the cast throws if
			// either is DBNull.
			foreach (BrariVanDataRow drow in assetGrid.SelectedDataRows)
			{
				string	localizedName	= (string)drow[AssetCommand.AssetTypeFieldName];
				int		systemTypeId	= (int)drow[AssetCommand.SystemAssetTypeIdFieldName];
				AssetTypeInfo type		= new AssetTypeInfo(localizedName, systemTypeId);

				types.Add(type);
			}

			return types;
		}


		protected Asset GetCurrentAsset()
		{
			Asset asset = null;

			DBSession session = DBSession.OpenNew(TDE.Credentials);

			try
			{
				// Connect returns the session used inside the using block; the outer Close in
				// finally still runs if Connect or the load throws.
				using (session = session.Connect())
				{
					asset = this.GetCurrentAsset(session);
					// Detaching lets the returned asset be used after the session is closed.
					session.Detach(asset);
				}
			}
			finally
			{
				session.Close();
			}

			return asset;
		}

		protected void SaveAsset(Asset asset)
		{
			DBSession session = DBSession.OpenNew(TDE.Credentials);

			try
			{
				using (session = session.Connect())
				{
					this.SaveAsset(session, asset);
				}
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				session.Close();
			}
		}

		protected void SaveAsset(DBSession session, Asset asset)
		{
			// The AssetChanged event is raised only after PersistAsset and SaveChanges both
			// succeed; an exception skips it and propagates to the caller.
			InventoryAddIn.Instance.InventoryModule.Service.PersistAsset(session, asset);
			session.SaveChanges();

			AssetChangeEventArgs args = new AssetChangeEventArgs(asset, EditableObjectChangeType.Save);
			InventoryAddIn.Instance.InventoryModule.Events.AssetChanged(this, args);
		}

		protected Asset GetCurrentAsset(DBSession dbSession)
		{
			Asset asset = null;

			if (ArgumentList != null && ArgumentList.Count > 0)
			{
				int assetId;
				// Only the first argument is used; it may be an Asset or a plain int id.
				if (ArgumentList[0] is Asset)
				{
					assetId = ((Asset) ArgumentList[0]).Id;
				}
				else
				{
					assetId = (int)ArgumentList[0];
				}

				asset = InventoryAddIn.Instance.InventoryModule.Service.GetAsset(dbSession, assetId);

			}
			else if (ApplicationWindow is IExplorer)
			{
				int assetId = ((AssetsBrowsePanel)((InventoryExplorer)ApplicationWindow).BrowseControl).SelectedAssetId;
				asset = InventoryAddIn.Instance.InventoryModule.Service.GetAsset(dbSession, assetId);
			}
			else if (ApplicationWindow is IEditor)
			{
				// The editor branch returns the window's in-memory asset rather than reloading it,
				// so unsaved edits are included.
				asset = ((AssetDetailWindow)ApplicationWindow).Asset;
			}
			else
			{
				throw new InvalidOperationException("Asset command was called from an invalid window. It must be called from the AssetBrowsePanel or AssetDetailWindow");
			}

			return asset;
		}

		public static void ShowOutcomes(string actionDescription, IdCollection selectedAssets, IdCollection assetsNotChanged)
		{
			ShowOutcomes(actionDescription, selectedAssets, assetsNotChanged, new string[0], new IdCollection[0]);
		}

		/// <summary>
		/// otherReasonDescriptions is indexed in parallel with assetsNotChangedByOtherReason, so it
		/// must be at least as long.
		/// </summary>
		public static void ShowOutcomes(string actionDescription, IdCollection selectedAssets, IdCollection assetsNotChanged, string[] otherReasonDescriptions, IdCollection[] assetsNotChangedByOtherReason)
		{
			int notChangedCount		= 0;

			foreach (IdCollection otherReasonAssetIds in assetsNotChangedByOtherReason)
			{
				notChangedCount		+= otherReasonAssetIds.Count;
			}

			// When nothing failed, no dialog is shown at all.
			if (assetsNotChanged.Count == 0 && notChangedCount == 0)
			{ return; }

			DBSession session = DBSession.OpenNew(TDE.Credentials);

			try
			{
				using (session = session.Connect())
				{
					ArrayList rows = new ArrayList();
					
					AssetInfoIdCollection ids = new AssetInfoIdCollection();
					ids.AddRange(selectedAssets);
					// Only assets returned by GetAssetInfos get a row, so a selected id with no
					// info record is absent from the dialog.
					AssetInfoCollection infos = InventoryAddIn.Instance.InventoryModule.Service.GetAssetInfos(session, ids);

					foreach (AssetInfo info in infos)
					{
						OutcomeSummary outcome = null;

						string assetName = GetAssetName(info);

						// Other reasons are checked first and the first matching set wins; an id
						// that is both in assetsNotChangedByOtherReason[0] and in assetsNotChanged
						// is reported with description 0.
						for (int i = 0; i < assetsNotChangedByOtherReason.Length; i++)
						{
							if (assetsNotChangedByOtherReason[i].Contains(info.Id))
							{
								outcome = new OutcomeSummary(assetName, Outcome.Failed, Reason.Other, otherReasonDescriptions[i]);
								break;
							}
						}

						if (outcome == null)
						{
							if (assetsNotChanged.Contains(info.Id))
							{
								// A failed asset with no lock holder is reported as CouldNotLock;
								// one with a holder is reported as Busy together with that
								// holder's name.
								Reason failureReason = (info.LockedBy == null) ? Reason.CouldNotLock : Reason.Busy;
								string lockUser		= (failureReason == Reason.Busy) ? info.LockedBy : string.Empty;

								outcome = new OutcomeSummary(assetName, Outcome.Failed, failureReason, lockUser);
							}
							else
							{
								outcome = new OutcomeSummary(assetName, Outcome.Success, Reason.Successful, string.Empty);
							}
						}

						rows.Add(outcome);
					}

					ActionOutcomeDialog dialog = new ActionOutcomeDialog(actionDescription, rows, "ActionOutcomeDialog.OutcomeSummary", "OutcomeSummary");
					
					dialog.ShowDialog();
					dialog.Dispose();
				}
			}
			finally
			{
				session.Close();
			}
		}

		public static void ShowDeleteOutcomes(string actionDescription, IdCollection selectedAssets, IdCollection assetsNotChanged, IdCollection assetsWithTitleLocked)
		{
			// Unlike ShowOutcomes, only assetsNotChanged decides whether the dialog appears.
			if (assetsNotChanged.Count == 0)
			{
				return;
			}

			string lockFailureReason = InventoryAddIn.Instance.Localizer.GetLabelLocalized(4790, "Associated Software Title could not be locked");

			DBSession session = DBSession.OpenNew(TDE.Credentials);

			try
			{
				using (session = session.Connect())
				{
					ArrayList rows = new ArrayList();

					AssetInfoIdCollection ids = new AssetInfoIdCollection();
					ids.AddRange(selectedAssets);
					AssetInfoCollection infos = InventoryAddIn.Instance.InventoryModule.Service.GetAssetInfos(session, ids);

					foreach (AssetInfo info in infos)
					{
						OutcomeSummary outcome = null;
						string assetName = GetAssetName(info);

						if (assetsNotChanged.Contains(info.Id))
						{
							Reason failureReason = Reason.Unknown;
							string lockUser		= string.Empty;

							// A locked software title takes precedence over the asset's own lock
							// state, and the localized message fills the slot that otherwise holds
							// the lock holder's name.
							if (assetsWithTitleLocked.Contains(info.Id))
							{
								failureReason	= Reason.TitleLocked;
								lockUser		= lockFailureReason;
							}
							else
							{
								failureReason	= (info.LockedBy == null) ? Reason.CouldNotLock : Reason.Busy;
								lockUser		= (failureReason == Reason.Busy) ? info.LockedBy : string.Empty;
							}
							
							outcome = new OutcomeSummary(assetName, Outcome.Failed, failureReason, lockUser);
						}
						else
						{
							outcome = new OutcomeSummary(assetName, Outcome.Success, Reason.Successful, string.Empty);
						}

						rows.Add(outcome);
					}

					ActionOutcomeDialog dialog = new ActionOutcomeDialog(actionDescription, rows, "ActionOutcomeDialog.OutcomeSummary", "OutcomeSummary");
					
					dialog.ShowDialog();
					dialog.Dispose();
				}
			}
			finally
			{
				session.Close();
			}
		}

		/// <summary>
		/// Name is preferred, then Identifier, and the id is always appended: Name "PC-01" with id
		/// 42 gives "PC-01 - 42", and with both empty it gives " - 42".
		/// </summary>
		private static string GetAssetName(AssetInfo info)
		{
			string assetName = "";
			if (!string.IsNullOrEmpty(info.Name))
			{
				assetName = info.Name;
			}
			else if (!string.IsNullOrEmpty(info.Identifier))
			{
				assetName = info.Identifier;
			}

			assetName += " - " + info.Id;
			return assetName;
		}


		protected static void CloseAssetDetailWindows(Dictionary<AssetDetailWindow, string> assetsOpenByUser)
		{
			CloseAssetDetailWindows(assetsOpenByUser, true);
		}

		// returns false if an edited asset window is still dirty after closing
		protected static bool CloseAssetDetailWindows(Dictionary<AssetDetailWindow, string> assetsOpenByUser, bool shouldCancelChanges)
		{
			bool closed = true;

			try
			{
				foreach (AssetDetailWindow window in assetsOpenByUser.Keys)
				{
					// Cancelling discards edits first, so the windows close without being left
					// dirty and the result stays true.
					if (shouldCancelChanges)
					{
						window.CancelAndClose();
					}
					else
					{
						window.Close();

						// Without cancelling, a window that is still dirty after Close makes the
						// whole call return false, though the loop continues over the remaining
						// windows.
						if (window.IsDirty)
						{
							closed = false;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure while closing is wrapped with the CloseAsset error code, so callers
				// see an ApplicationErrorException rather than the original exception.
				throw new ApplicationErrorException(ex, InventoryModuleErrorCode.CloseAsset);
			}

			return closed;
		}

		/// <summary>
		/// Scans all open editors and keeps asset detail windows whose asset id is selected, mapped
		/// to Name or, when Name is empty, Identifier.
		/// </summary>
		protected Dictionary<AssetDetailWindow, string> GetAssetsOpenedByUser(IdCollection selectedAssetIds)
		{
			Dictionary<AssetDetailWindow, string> assetsOpenByUser = new Dictionary<AssetDetailWindow, string>();

			foreach (IEditor editor in TDE.Editors)
			{
				if (editor is AssetDetailWindow)
				{
					AssetDetailWindow window = editor as AssetDetailWindow;
					Asset asset = window.Asset;

					if (selectedAssetIds.Contains(asset.Id))
					{
						string displayName = string.IsNullOrEmpty(asset.Name) ? asset.Identifier : asset.Name;
						assetsOpenByUser[window] = displayName;
					}
				}
			}

			return assetsOpenByUser;
		}


		#region const
		/// <summary>
		/// Grid column names read by the selection helpers; the grid data must expose WS_NUM, and
		/// the type helpers also need AssetType and SystemAssetTypeId.
		/// </summary>
		protected const string WS_NUMFieldName					= "WS_NUM";
		protected const string AssetStateIdFieldName			= "WorkStationStateId";
		protected const string AssetTypeFieldName				= "AssetType";
		protected const string SystemAssetTypeIdFieldName		= "SystemAssetTypeId";
		protected const string AssetNameFieldName				= "ASSET_NAME";
		protected const string AssetIdentifierFieldName			= "AWS_NUM";
		#endregion
	}
	#endregion

	#region AssociateWithTitleCommandArgs Class
	/// <summary>
	/// Carries a software title id and the asset ids to associate with it; the single-argument
	/// constructor leaves them at 0 and null.
	/// </summary>
	public class AssociateWithTitleCommandArgs : CommandExecutionEventArgs
	{
		private int _softwareTitleId;
		private IdCollection _idCollection;

		public AssociateWithTitleCommandArgs(string commandName)
			: base(commandName)
		{

		}

		public AssociateWithTitleCommandArgs(string commandName, IdCollection idCollection, int softwareTitleId)
			: base(commandName)
		{
			this.IdCollection = idCollection;
			this.SoftwareTitleId = softwareTitleId;
		}

		public int SoftwareTitleId
		{
			get { return this._softwareTitleId; }
			set { this._softwareTitleId = value; }
		}

		public IdCollection IdCollection
		{
			get { return this._idCollection; }
			set { this._idCollection = value; }
		}
	}
	#endregion

	#endregion

	#region ChangeAssetTypeCommand

    #region ChangeAssetTypeCommand Class
    [CommandHandler("ChangeAssetType")]
	public class ChangeAssetTypeCommand : AssetCommand
	{
		/// Constructor
		public ChangeAssetTypeCommand(ApplicationModule module)
			: base (module)
		{
		}

		#region Private Constants

		/// <summary>
		/// Label ids passed to the localizer; the help context id is passed to MessageDialog.
		/// </summary>
		private const int AssetWindowOpenErrorMetadataId = 6698;
		private const int NotChangeableErrorMetadataId = 6452;
		private const int OutcomeActionMetadataId = 6451;

		private const int ChangeSystemAssetTypeTitleMetadataId = 6450;
		private const int ChangeSystemAssetTypeMessageMetadataId = 6702;
		private const int ChangeSystemAssetTypeHelpContextId = 3011;

		#endregion

		protected override ErrorCode ErrorCode
		{
			get { return InventoryModuleErrorCode.ChangeAssetTypeCommandError; }
		}

		/// Returns true if the Command is enabled and allowed to execute
		protected override bool IsEnablingPrerequisiteMet
		{
			get 
			{
				bool enable = false;

				// With several assets selected, the command is enabled if any of them passes the
				// active filter; a single asset needs CanModifySelectedAsset.
				if (SelectedAssetsCount > 1)
				{
					return (this.SelectedActiveAssetIds.Count > 0);
				}
				else if (SelectedAssetsCount == 1 && CanModifySelectedAsset)
				{
					enable = true;
				}


				return enable;
			}
		}

		/// <summary>
		/// Check whether the user is authorized to execute this command.
		/// </summary>
		protected override void AuthorizeCommand()
		{
			ValidateExecutionAuthorization(Business.Inventory.InventorySecurableOperations.EditAsset);
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		/// <param name="args"></param>
		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
		    // SelectedActiveAssetIds is rebuilt on every access, so an all-retired selection ends
		    // here before any dialog opens.
		    if (this.SelectedActiveAssetIds.Count == 0)
		    {
		        return;
		    }

		    using (WaitCursor waitCursor = new WaitCursor())
		    {
		        AssetTypeSelectionDialog typeSelectionDialog = new AssetTypeSelectionDialog(AssetTypeSelectionMode.CreatingNewAsset);
		        var dialogResult = typeSelectionDialog.ShowDialog();
		        typeSelectionDialog.Dispose();

		        if (dialogResult != DialogResult.OK)
		        {
		            return;
		        }

		        var newType = typeSelectionDialog.AssetType;

		        IdCollection willBeChangedAssetIds;
		        DBSession session = DBSession.OpenNew(TDE.Credentials);
		        try
		        {
		            using (session = session.Connect())
		            {
		                // This first session only finds which selected assets would change system
		                // type, so the confirmation prompt appears just when needed.
		                willBeChangedAssetIds = InventoryAddIn.Instance.InventoryModule.Service.FindAssetsWithSystemTypeToChangeForAssetList(session, SelectedActiveAssetIds, newType.SystemAssetType.Id);
		            }
		        }
		        finally
		        {
		            session.Close();
		        }

		        if (willBeChangedAssetIds != null && willBeChangedAssetIds.Count > 0)
		        {
		            var localizedMessage = String.Format(InventoryAddIn.Instance.Localizer.GetLabelLocalized(ChangeSystemAssetTypeMessageMetadataId), (HeaderSectionPanel.BuildAssetTypeName(newType.Parent, newType.LocalizedName)));
		            var localizedTitle = (InventoryAddIn.Instance.Localizer.GetLabelLocalized(ChangeSystemAssetTypeTitleMetadataId));
		            var response = (MessageDialog.Show(localizedMessage, localizedTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, ChangeSystemAssetTypeHelpContextId));

		            if (response == DialogResult.Cancel)
		            {
		                return;
		            }
		        }

		        // This collection is captured once and edited in place below; re-reading the
		        // property would discard those edits.
		        IdCollection selectedAssetIds = SelectedActiveAssetIds;

		        Dictionary<AssetDetailWindow, string> assetsOpenByUser = GetAssetsOpenedByUser(selectedAssetIds);

		        var assetsOpenInWindow = new IdCollection();

		        // Dirty windows are taken out of the batch and put back later under their own
		        // reason. For example, with ids {5,7,9} and 7 open and dirty, only {5,9} are
		        // processed and 7 is then reported as open in a window.
		        if (!CloseAssetDetailWindows(assetsOpenByUser, false))
		        {
		            foreach (KeyValuePair<AssetDetailWindow, string> pair in assetsOpenByUser)
		            {
		                if (pair.Key.IsDirty)
		                {
		                    var assetId = pair.Key.Asset.Id;
		                    assetsOpenInWindow.Add(assetId);
		                    selectedAssetIds.Remove(assetId);
		                }
		            }
		        }

		        IdCollection assetsNeedEditRights;
		        IdCollection assetIdsWithReadOnlyLocks;
		        IdCollection assetsNotUpdated;
		        IdCollection assetsNotChangeable;

		        session = DBSession.OpenNew(TDE.Credentials);
		        try
		        {
		            using (session = session.Connect())
		            {
		                // CheckEditRights splits the ids: those it could lock go to the batch
		                // update, and those needing edit rights are counted as not updated.
		                InventoryAddIn.Instance.InventoryModule.CheckEditRights(session, selectedAssetIds, out assetIdsWithReadOnlyLocks, out assetsNeedEditRights);

		                InventoryAddIn.Instance.InventoryModule.Service.ChangeAssetTypeInBatch(session, assetIdsWithReadOnlyLocks, newType, out assetsNotUpdated, out assetsNotChangeable);

		                assetsNotUpdated.AddRange(assetsNeedEditRights);

		                // The batch change and its save share one session, so a failure before
		                // SaveChanges leaves nothing saved here.
		                session.SaveChanges();
		            }
		        }
		        finally
		        {
		            session.Close();
		        }

		        // Re-adding the skipped ids makes the outcome dialog list them, using the "window
		        // open" description paired at index 1 below.
		        selectedAssetIds.AddRange(assetsOpenInWindow);

		        string description = InventoryAddIn.Instance.Localizer.GetLabelLocalized(OutcomeActionMetadataId);
		        string[] other = new string[] { InventoryAddIn.Instance.Localizer.GetLabelLocalized(NotChangeableErrorMetadataId), InventoryAddIn.Instance.Localizer.GetLabelLocalized(AssetWindowOpenErrorMetadataId) };
		        IdCollection[] others = new IdCollection[] { assetsNotChangeable, assetsOpenInWindow };
		        ShowOutcomes(description, selectedAssetIds, assetsNotUpdated, other, others);

		        // The update event receives only the ids that reached the batch update, not those
		        // removed for open windows or missing edit rights.
		        InventoryAddIn.Instance.InventoryModule.Events.AssetsUpdated(this, assetIdsWithReadOnlyLocks);
		    }
		}

		/// Returns a clone of this ChangeAssetTypeCommand
		public override object Clone()
		{
			// The clone shares this command's module and copies its properties through
			// CloneProperties.
			ChangeAssetTypeCommand command = new ChangeAssetTypeCommand(Module);
			this.CloneProperties(command);
			return command;
		}
	}
	#endregion

	#endregion
}
