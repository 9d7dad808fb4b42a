using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;               // for PropertyInfo in SetPopupHeight
using BrariVan.Application.Framework.WinForms;   // for WaitCursor, EntitySearchDialog
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM.Inventory;              // for Asset
using BrariVan.Application.Framework.AOM;       // for TDE.Credentials
using BrariVan.Core.DataAccess;          // for DBSession.OpenNew()
using BrariVan.Application.TechnicianClient.AddIn.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	/// <summary>
	/// Base panel that shows scanned devices or bar codes in a grid next to recorded assets.
	/// Subclasses supply the columns, editors and extra grouping through the virtual hooks, and the
	/// configuration supplies the field names.
	/// </summary>
	public class AssetReconciliationPanel : BrariVanPanel
	{
		#region Members

		private string _groupingField = "";
		private bool _groupByAssetType;
		private IContainer components;
		protected BrariVanGrid _reconciliationGrid;
		private bool _panelIsLoaded;
		private List<string> _initialDisplayColumns;
		private AssetTypeCollection _allAssetTypes;
		private string _probableMatchesGroupCaption;
		private string _changedGroupCaption;
		private string _unchangedGroupCaption;
		private string _ipAddressCaption;
		private string _previouslyScannedGroupCaption;
		private string _neverScannedGroupCaption;
		private string _conflictGroupCaption;
		private string _newAssetGroupCaption;
		protected AssetReconciliationPanelConfiguration _panelConfiguration;

		#endregion

		#region Construction

		private AssetReconciliationPanel()
		{
			this.InitializeComponent();
		}

		public AssetReconciliationPanel(BrariVanForm parentBrariVanForm, AssetReconciliationPanelConfiguration panelConfiguration)
			: base(parentBrariVanForm)
		{
			this._panelConfiguration = panelConfiguration;
			this.InitializeComponent();
		}

		#endregion

		#region Inherited from BrariVanPanel

		protected override void PreBindPanelToData()
		{
			// Things that need to be in place before we either create or load the grid.
			this.InitialDisplayColumns = new List<string>();

			this._probableMatchesGroupCaption = InventoryAddIn.Instance.Localizer.GetLocalizedString(BrariVanLocalizedString.AssetReconciliationPanel_Group_Caption_Probable_Matches, BrariVan.Core.Localization.LocalizerDataType.DataDictionary);
			this._changedGroupCaption = InventoryAddIn.Instance.Localizer.GetLocalizedString(BrariVanLocalizedString.AssetReconciliationPanel_Group_Caption_Changed, BrariVan.Core.Localization.LocalizerDataType.DataDictionary);
			this._unchangedGroupCaption = InventoryAddIn.Instance.Localizer.GetLocalizedString(BrariVanLocalizedString.AssetReconciliationPanel_Group_Caption_Unchanged, BrariVan.Core.Localization.LocalizerDataType.DataDictionary);
			this._ipAddressCaption = InventoryAddIn.Instance.Localizer.GetLocalizedString(BrariVanLocalizedString.AssetReconciliationPanel_Grid_Column_Caption_IP_Address, BrariVan.Core.Localization.LocalizerDataType.DataDictionary);
			this._previouslyScannedGroupCaption = InventoryAddIn.Instance.Localizer.GetLocalizedString(BrariVanLocalizedString.AssetReconciliationPanel_Group_Caption_Previously_Scanned, BrariVan.Core.Localization.LocalizerDataType.DataDictionary);
			this._neverScannedGroupCaption = InventoryAddIn.Instance.Localizer.GetLocalizedString(BrariVanLocalizedString.AssetReconciliationPanel_Group_Caption_Never_Scanned, BrariVan.Core.Localization.LocalizerDataType.DataDictionary);

			this._conflictGroupCaption = "Conflicting Match";
			this._newAssetGroupCaption = "New Asset";

			// Subscribe to the grid's changing event. (Note: This only fires when the underlying data source is about to be changed
			// right before the ReconciliationGrid.SetDataSource is called.)
			if (this.ReconciliationGrid != null)
				this.ReconciliationGrid.GridDataChanging += new EventHandler<GridDataChangingEventArgs>(ReconciliationGrid_GridDataChanging);
		}

		/// <summary>
		/// Columns are made writable before the new table is bound so that action and asset cells
		/// can be edited in place.
		/// </summary>
		private void ReconciliationGrid_GridDataChanging(object sender, GridDataChangingEventArgs e)
		{
			if (e.DataSource != null)
			{
				// Set the data table & columns to read-write
				DataTable dt = (DataTable)e.DataSource;
				foreach (DataColumn column in dt.Columns)
					column.ReadOnly = false;

				// Set the grid columns to read-write
				foreach (GridColumn gridColumn in this.ReconciliationGrid.ActiveView.Columns)
					gridColumn.OptionsColumn.ReadOnly = false;
			}
		}

		/// <summary>
		/// Colours the fixed right-hand columns. The action column gets its own shade, and selected
		/// rows use the system highlight colours so the selection still shows.
		/// </summary>
		private void ActiveView_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			if (this._panelConfiguration.FixedRightFields.Contains(e.Column.FieldName))
			{
				if (this.ReconciliationGrid.ActiveView.IsRowSelected(e.RowHandle) == false)
				{
					if (e.Column.FieldName.Equals("ActionId", StringComparison.InvariantCultureIgnoreCase))
						e.Appearance.BackColor = ProfessionalColors.ToolStripPanelGradientEnd;
					else
						e.Appearance.BackColor = SystemColors.ControlLight;
					e.Appearance.ForeColor = SystemColors.ControlText;
				}
				else
				{
					e.Appearance.BackColor = SystemColors.Highlight;
					e.Appearance.ForeColor = SystemColors.HighlightText;
				}
			}
		}

		protected override void BindPanelToData()
		{
			this.ConfigureGrid();
		}

		/// <summary>
		/// Grouping and cell styling are applied only after the grid is bound, when its view has
		/// columns.
		/// </summary>
		protected override void PostBindPanelToData()
		{
			this.GroupGrid();
			if (this.ReconciliationGrid != null)
				this.ReconciliationGrid.ActiveView.RowCellStyle += new RowCellStyleEventHandler(this.ActiveView_RowCellStyle);
		}

		protected void DirtyForm()
		{
			if (this.ParentBrariVanForm != null)
				this.ParentBrariVanForm.IsDirty = true;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Unlike GroupingField, this regroups right away even before the panel is loaded.
		/// </summary>
		public bool GroupByAssetType
		{
			get { return this._groupByAssetType; }
			set
			{
				this._groupByAssetType = value;
				this.GroupGrid();
			}
		}

		/// <summary>
		/// Values are names that the configuration may map to a grid field name. Unmapped values
		/// are used as the field name itself.
		/// </summary>
		public string GroupingField
		{
			get { return this._groupingField; }
			set
			{
				// The link between the column on the grid and the field in the underlying datasoruce
				// must be set in the descendant class before the grouping field can be used
				if (_panelConfiguration == null)
					return;
				if (this._panelConfiguration.GroupingFields.ContainsKey(value))
					this._groupingField = this._panelConfiguration.GroupingFields[value];
				else
					this._groupingField = value;

				// Before the panel is loaded the field is only stored, and grouping happens in
				// PostBindPanelToData.
				if (this._panelIsLoaded == true)
					this.GroupGrid();
			}
		}

		public int GetRowCount()
		{
			if (this.ReconciliationGrid != null)
				return this.ReconciliationGrid.ActiveView.DataRowCount;
			else
				return 0;
		}

		public virtual void Save()
		{
		}

		public virtual void Cancel()
		{
		}

		public virtual void ProcessChangesToInventory()
		{
		}

		/// <summary>
		/// Does nothing until the panel is loaded and has a grid.
		/// </summary>
		public virtual void Reload()
		{
			if (this.PanelIsLoaded == true)
			{
				if (this.ReconciliationGrid != null)
				{
					using (WaitCursor waitCursor = new WaitCursor())
					{
						this.ParentBrariVanForm.Refresh();
						this.RefreshGrid();
					}
				}
			}
		}

		public bool PanelIsLoaded
		{
			get { return this._panelIsLoaded; }
			set
			{
				this._panelIsLoaded = value;
			}
		}

		protected List<string> InitialDisplayColumns
		{
			get { return this._initialDisplayColumns; }
			set { this._initialDisplayColumns = value; }
		}

		public BrariVanGrid ReconciliationGrid
		{

			get { return this._reconciliationGrid; }
			// Requires _panelConfiguration to be set first, which the public constructor does. Any
			// earlier view definitions are dropped, so the grid always has exactly this one.
			set
			{
				this._reconciliationGrid = value;
				this.ReconciliationGrid.AutoSaveViews = true;
				this.ReconciliationGrid.AllowColumnMenu = false;
				this.ReconciliationGrid.ViewDefinitions.Clear();

				// Create a View Definition
				ViewDefinition viewDefinition = new ViewDefinition();
				viewDefinition.TableName = this._panelConfiguration.GridTableName;
				viewDefinition.MetaDataKey = this._panelConfiguration.GridMetaDataKey;
				viewDefinition.Filter = this._panelConfiguration.GridFilterString;
				viewDefinition.HideKeyFields = false;
				viewDefinition.Filter = this._panelConfiguration.GridFilterString;
				foreach (string keyField in this._panelConfiguration.GridKeyFields)
				{
					FieldObject fieldObject = new FieldObject(keyField);
					viewDefinition.KeyFields.Add(fieldObject);
				}

				// Caps the rows loaded into the grid at 5000.
				viewDefinition.MaxRows = 5000;

				this.ReconciliationGrid.ViewDefinitions.Add(viewDefinition);
				this.ReconciliationGrid.ActiveViewDefinition = viewDefinition;
				this.ReconciliationGrid.ViewKey = this._panelConfiguration.GridViewKey;
			}
		}

		public AssetReconciliationPanelConfiguration PanelConfiguration
		{
			get { return this._panelConfiguration; }
		}

		#endregion

		#region Grid Configuration

		protected virtual void ConfigureGridColumns(BrariVanGridView gridView) { }

		#endregion

		#region Grouping

		/// <summary>
		/// Rebuilds grouping from scratch. The chosen grouping field is always the outer group, and
		/// the asset type, when enabled, nests inside any groups already set.
		/// </summary>
		protected void GroupGrid()
		{
			// Repaints the form before the wait cursor so it does not show stale content during
			// regrouping.
			this.ParentBrariVanForm.Refresh();
			using (WaitCursor waitCursor = new WaitCursor())
			{
				if (this.ReconciliationGrid != null)
				{
					GridView gridView = this.ReconciliationGrid.ActiveView;
					// Clearing first lets the group indexes below start from 0 again, so no old
					// grouping is left over.
					gridView.ClearGrouping();

					// Get the grid column group if it has one
					GridColumn groupColumn = gridView.Columns[_groupingField];
					GridColumn assetTypeGroupColumn = null;
					if (this._panelConfiguration.GroupingFields.ContainsKey("AssetTypeId"))
						assetTypeGroupColumn = gridView.Columns[this._panelConfiguration.GroupingFields["AssetTypeId"]];

					//If the group column is there, make the column visible if its not
					//already and set the group index if not already done.
					if (groupColumn != null)
					{
						if (groupColumn.Visible == false)
							groupColumn.Visible = true;
						if (groupColumn.GroupIndex != 0)
							groupColumn.GroupIndex = 0;
					}

					//Do the same for the asset type group
					if (this.GroupByAssetType == true && assetTypeGroupColumn != null)
					{
						if (assetTypeGroupColumn.Visible == false)
							assetTypeGroupColumn.Visible = true;
						// Using GroupCount appends asset type after the primary group, or makes it
						// the only group when no grouping field column exists.
						if (assetTypeGroupColumn.GroupIndex != gridView.GroupCount)
							assetTypeGroupColumn.GroupIndex = gridView.GroupCount;
					}

					// Runs after the built-in groups so subclasses can add levels beneath them.
					AddCustomGrouping();
				}
			}
		}


		protected virtual void AddCustomGrouping()
		{
		}

		#endregion


		#region Grid

		protected virtual void ConfigureGrid()
		{
			using (WaitCursor waitCursor = new WaitCursor())
			{
				if (this.ReconciliationGrid != null)
				{
					BrariVanGridView gridView = this.ReconciliationGrid.ActiveView;
					ConfigureGridColumns(gridView);
				}
			}
		}

		/// <summary>
		/// Replaces the group row text with localized captions followed by the group summary. If a
		/// column matches more than one of the configured field names, the last matching block
		/// decides the text.
		/// </summary>
		protected void gridView_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
		{
			// make change the text without requiring an expander proper preview width, preview cell template etc.
			GridGroupRowInfo info = e.Info as GridGroupRowInfo;
			GridView gridView = this.ReconciliationGrid.ActiveView;

			string summaryText = gridView.GetGroupSummaryText(info.RowHandle);

			if (info.Column.FieldName.Equals(this._panelConfiguration.MatchGroupEnumColumnFieldName, StringComparison.InvariantCultureIgnoreCase))
			{
				// 0 means probable matches and 1 means unchanged. Any other value is shown as
				// changed.
				int matchGroup = Convert.ToInt32(info.EditValue);
				if (matchGroup == 0)
					info.GroupText = this._probableMatchesGroupCaption;
				else if (matchGroup == 1)
					info.GroupText = this._unchangedGroupCaption;
				else
					info.GroupText = this._changedGroupCaption;

				info.GroupText = info.GroupText + " " + summaryText;
			}

			if (info.Column.FieldName.Equals(this._panelConfiguration.DeviceIPAddressClassCPortionColumnFieldName, StringComparison.InvariantCultureIgnoreCase))
			{
				// Non-string values are treated as empty, which the trim helper returns unchanged
				// because they do not split into three parts.
				string editValue = info.EditValue is string ? info.EditValue.ToString() : string.Empty;
				info.GroupText = this._ipAddressCaption + ": " + this.TrimLeadingZerosOffOctets(editValue);

				info.GroupText = info.GroupText + " " + summaryText;
			}

			if (info.Column.FieldName.Equals(_panelConfiguration.PreviouslyScannedColumnFieldName, StringComparison.InvariantCultureIgnoreCase))
			{
				int i = Convert.ToInt32(info.EditValue);
				// Only 1 counts as previously scanned. Zero, null and any other value show as
				// never scanned.
				if (i == 1)
					info.GroupText = this._previouslyScannedGroupCaption;
				else
					info.GroupText = this._neverScannedGroupCaption;

				info.GroupText = info.GroupText + " " + summaryText;
			}


			// This grouping is used only in bar-code mode. A value of 2 is shown as a conflict,
			// and everything else as a new asset.
			if (this._panelConfiguration.ReconciliationMode == AssetReconciliationMode.BarCode && info.Column.FieldName.Equals(this._panelConfiguration.ConflictGroupColumnFieldName, StringComparison.InvariantCultureIgnoreCase))
			{
				int conflictClassification = Convert.ToInt32(info.EditValue);
				if (conflictClassification == 2)
					info.GroupText = this._conflictGroupCaption;
				else
					info.GroupText = this._newAssetGroupCaption;

				info.GroupText = info.GroupText + " " + summaryText;
			}

			//Needed so that the text can be customized.
			e.Handled = false;
		}

		/// <summary>
		/// Lists asset types by localized name in a popup. The name column is formatted from the
		/// same collection, and the other columns are hidden.
		/// </summary>
		protected void ConfigureAssetTypeEditor(RepositoryItemGridLookUpEdit editor, GridColumn column, GridView gridView, AssetTypeCollection assetTypes)
		{
			if (column == null)
				return;

			// Editor
			//  slap the data source onto the editor
			editor.DataSource = assetTypes;
			editor.DisplayMember = "LocalizedName";
			editor.ValueMember = "Id";

			// Column
			//  Since we have this heirarchy with specified display text for the item names, we
			//  need to show that kind of text along with the item name in the grid's drop down which
			//  means we have to remove the hidden columns that we'd rather not display and set up the
			//  spacing on the remaining ones.  Handy utility function for both.
			foreach (GridColumn gridColumn in editor.View.Columns)
				if (gridColumn.FieldName.Equals("LocalizedName", StringComparison.InvariantCultureIgnoreCase))
				{
					gridColumn.Visible = true;
					gridColumn.BestFit();
					gridColumn.DisplayFormat.Format = new AssetTypeFormatProvider(assetTypes);
					gridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
				}
				else
				{
					gridColumn.Visible = false;
				}

			// Show the input form height to display all of the items in the allowable list instead of
			// the 10 that it normally does.  This sets off the overriden GetPopupBounds in the input form.
			this.ConfigureEditorDisplaySettings(editor);

			// attach the editor to the grid and save it.  It will be cached and used again later for real grids
			column.ColumnEdit = editor;
		}

		/// <summary>
		/// A missing column is skipped so the screen still opens without it. Otherwise the column
		/// is made editable and given a popup that lists action names.
		/// </summary>
		protected void ConfigureActionEditor(RepositoryItemGridLookUpEdit editor, GridColumn column, GridView gridView, ScannedDeviceActionCollection actions)
		{
			if (column == null) // Skip a missing column so the reconciliation screen still opens.
				return;

			column.OptionsColumn.AllowEdit = true;
			column.OptionsColumn.ReadOnly = false;

			// Editor
			//  slap the data source onto the editor
			editor.DataSource = actions;
			editor.DisplayMember = "Name";
			editor.ValueMember = "ActionId";

			// Column
			//  Since we have this heirarchy with specified display text for the item names, we
			//  need to show that kind of text along with the item name in the grid's drop down which
			//  means we have to remove the hidden columns that we'd rather not display and set up the
			//  spacing on the remaining ones.  Handy utility function for both.
			foreach (GridColumn gridColumn in editor.View.Columns)
				if (gridColumn.FieldName.Equals("Name", StringComparison.InvariantCultureIgnoreCase))
				{
					gridColumn.Visible = true;
					gridColumn.BestFit();
					gridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
				}
				else
				{
					gridColumn.Visible = false;
				}

			// Show the input form height to display all of the items in the allowable list instead of
			// the 10 that it normally does.  This sets off the overriden GetPopupBounds in the input form.
			this.ConfigureEditorDisplaySettings(editor);

			// attach the editor to the grid and save it.  It will be cached and used again later for real grids
			column.ColumnEdit = editor;
		}

		/// <summary>
		/// Removes popup chrome and fits the columns to all rows, since BestFitMaxRowCount of -1
		/// means no row limit. This must run before SetPopupHeight, which reads the resulting
		/// widths.
		/// </summary>
		protected void ConfigureEditorDisplaySettings(RepositoryItemGridLookUpEdit editor)
		{
			editor.View.OptionsView.ShowIndicator = false;
			editor.View.OptionsView.ShowHorzLines = false;
			editor.View.OptionsView.ShowVertLines = false;
			editor.View.OptionsView.ShowGroupPanel = false;
			editor.View.OptionsMenu.EnableColumnMenu = false;
			editor.View.OptionsMenu.EnableFooterMenu = false;
			editor.View.OptionsMenu.EnableGroupPanelMenu = false;
			editor.View.OptionsView.ShowColumnHeaders = false;
			editor.View.OptionsCustomization.AllowFilter = false;
			editor.View.OptionsCustomization.AllowGroup = false;
			editor.View.OptionsCustomization.AllowSort = false;
			editor.View.BestFitMaxRowCount = -1;
			editor.View.BestFitColumns();

			// Let the popup be resized, with a simple border and no footer.
			editor.PopupSizeable = true;
			editor.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Simple;
			editor.ShowFooter = false;

			// So, this is a HUGE pain.  Unfortunately DevExpress didn't account for editors that are always showing the list of things they're supposed to be
			// editing. So, to make it so that the list doesn't collapse on GetPopupBounds (overriden), we need to force the height to be huge.
			// which it will eventually scale down to what it actually needs to be. We have to use reflection to get at an internal field for this though so that
			// we don't block validate.
			this.SetPopupHeight(editor);
		}

		/// <summary>
		/// Stores a fixed popup size once per editor under the internal "BlobSize" entry, so a
		/// later call on the same editor keeps the first size.
		/// </summary>
		protected void SetPopupHeight(RepositoryItemGridLookUpEdit editor)
		{
			if (editor == null)
				return;

			PropertyInfo property = editor.GetType().GetProperty("PropertyStore", BindingFlags.NonPublic | BindingFlags.Instance);

			// Set the artificial height (BlobSize) dictionary entry if it is not already set
			System.Collections.IDictionary dictionary = property.GetValue(editor, null) as System.Collections.IDictionary;
			if (!dictionary.Contains("BlobSize"))
			{
				//force the column that might be grouped to show up on the popup.
				editor.View.GridControl.ForceInitialize();
				// The width is 25 plus each visible column's width. For example, visible columns
				// of 100 and 80 give 205.
				int width = 25;
				foreach (GridColumn gridColumn in editor.View.Columns)
					if (gridColumn.Visible == true)
						width = width + gridColumn.Width;
				// Measuring against an unbounded rectangle gives the height of every row rather
				// than the default visible count. Five extra pixels are added to that height.
				int height = editor.View.GetViewInfo().CalcRealViewHeight(new Rectangle(0, 0, Int32.MaxValue, Int32.MaxValue));
				dictionary.Add("BlobSize", new Size(width, height + 5));
			}
		}

		/// <summary>
		/// Lets the technician pick an asset for one row. It returns false for negative row handles
		/// or when the dialog is cancelled, and in both cases the row is left unchanged.
		/// </summary>
		protected bool MatchDeviceToAsset(int rowHandle)
		{
			if (rowHandle < 0)
				return false;

			Asset asset = null;

			using (WaitCursor waitCursor = new WaitCursor())
			{
				using (EntitySearchDialog searchDialog = new EntitySearchDialog())
				{
					searchDialog.EntitySearchItem = InventorySearchItems.AssetSearchItem;
					searchDialog.AddOnTheFlySecurableOperation = InventorySecurableOperations.AddAsset;

					if (searchDialog.ShowDialog() == DialogResult.OK)
						asset = searchDialog.SelectedEntity as Asset;

				}

				if (asset != null)
				{
					// Sets the action first, then the asset and type ids, then the display fields.
					ReconciliationGrid.ActiveView.SetRowCellValue(rowHandle, this._panelConfiguration.ActionColumnFieldName, (int)ScannedDeviceActionType.MatchToAsset);
					ReconciliationGrid.ActiveView.SetRowCellValue(rowHandle, this._panelConfiguration.DeviceAssetIdColumnFieldName, asset.Id);
					ReconciliationGrid.ActiveView.SetRowCellValue(rowHandle, this._panelConfiguration.DeviceAssetTypeIdColumnFieldName, asset.Type.Id);

					// Set the additional fields that we want to show because we're overriding the editors on the display that
					// saves this asset.  You'd think that when we set the ID above, those fields would be populated via a join
					// and so we wouldn't have to, but alas they are not.  Also, you can't do any text changes event handling so
					// this is the point.
					ReconciliationGrid.ActiveView.SetRowCellValue(rowHandle, this._panelConfiguration.AssetIdColumnFieldName, asset.Id);
					ReconciliationGrid.ActiveView.SetRowCellValue(rowHandle, this._panelConfiguration.AssetComputerNameColumnFieldName, asset.Name);
					ReconciliationGrid.ActiveView.SetRowCellValue(rowHandle, this._panelConfiguration.AssetIdentifierColumnFieldName, asset.Identifier);

					DirtyForm();

					return true;
				}
				else
					return false;
			}
		}

		/// <summary>
		/// Handles only the action column. e.Value must hold an action value, either as the enum or
		/// as a boxed int.
		/// </summary>
		protected void ActiveView_CellValueChanging(object sender, CellValueChangedEventArgs e)
		{
			if (e.Column.FieldName.Equals(this._panelConfiguration.ActionColumnFieldName, StringComparison.InvariantCultureIgnoreCase))
			{
				ScannedDeviceActionType newScanDevAction = (ScannedDeviceActionType)e.Value;

				if (newScanDevAction == ScannedDeviceActionType.MatchToAsset || newScanDevAction == ScannedDeviceActionType.SaveAsNewAsset)
				{
					// Both match and save-as-new open the asset search. If nothing is picked, the
					// editor is closed without committing the choice.
					if (this.MatchDeviceToAsset(e.RowHandle))
						DirtyForm();
					else
						this.ReconciliationGrid.ActiveView.HideEditor();
				}
				else if (newScanDevAction == ScannedDeviceActionType.NoAction)
				{
					// Choosing no action clears only the displayed identifier and name. The asset
					// id columns keep their values.
					this.ReconciliationGrid.ActiveView.SetRowCellValue(e.RowHandle, this._panelConfiguration.AssetIdentifierColumnFieldName, null);
					this.ReconciliationGrid.ActiveView.SetRowCellValue(e.RowHandle, this._panelConfiguration.AssetComputerNameColumnFieldName, null);
					this.DirtyForm();
				}
				else
				{
					this.DirtyForm();
				}
			}
		}

		/// <summary>
		/// Sets the same action on every selected row without opening the search dialog. The form
		/// is marked dirty even when no rows are selected.
		/// </summary>
		protected void UpdateActionOfSelectedGridRows(ScannedDeviceActionType scannedDeviceActionType)
		{
			using (WaitCursor waitCursor = new WaitCursor())
			{
				this.ParentBrariVanForm.Refresh();
				int[] selectedRowIndices = this.ReconciliationGrid.ActiveView.GetSelectedRows();
				foreach (int rowIndex in selectedRowIndices)
					this.ReconciliationGrid.ActiveView.SetRowCellValue(rowIndex, this._panelConfiguration.ActionColumnFieldName, (int)scannedDeviceActionType);

				this.DirtyForm();
			}
		}

		protected virtual void InitializeGrid()
		{
			if (this.ReconciliationGrid != null)
				this.ReconciliationGrid.InitializeGrid(this.ParentBrariVanForm.DBSession.Credentials);
		}

		private void RefreshGrid()
		{

			if (this.ReconciliationGrid != null)
				this.ReconciliationGrid.RefreshData(true);

		}

		/// <summary>
		/// Shortens a three-octet group key for display and adds a wildcard, e.g. "010.001.002"
		/// becomes "10.1.2.*". At most two leading zeros are removed per octet, so "000" becomes
		/// "0". Any value that does not split into exactly three parts is returned unchanged.
		/// </summary>
		private string TrimLeadingZerosOffOctets(string classCAddress)
		{
			string[] octets = classCAddress.Split(new char[] { '.' });
			string[] trimmedOctets = new string[] { "", "", "" };
			if (octets.Length != 3)
				return classCAddress;

			int i = 0;
			string trimmedOctet;
			foreach (string octet in octets)
			{
				trimmedOctet = octet;
				// Only the first two characters are checked, which matches keys padded to three
				// digits per octet.
				if (trimmedOctet[0] == '0')
				{
					trimmedOctet = octet.Substring(1);
					if (trimmedOctet[0] == '0')
						trimmedOctet = trimmedOctet.Substring(1);
				}
				trimmedOctets[i] = trimmedOctet;
				i++;
			}
			return trimmedOctets[0] + "." + trimmedOctets[1] + "." + trimmedOctets[2] + ".*";
		}

		/// <summary>
		/// Adds the type and then its descendants depth-first, so each parent comes right before
		/// its children.
		/// </summary>
		private void AddAssetTypeToList(AssetType assetType, AssetTypeCollection allAssetTypes)
		{
			allAssetTypes.Add(assetType);

			foreach (AssetType childAssetType in assetType.AssetTypes)
				AddAssetTypeToList(childAssetType, allAssetTypes);
		}

		/// <summary>
		/// Returns every asset type from the cached root list as one flat list, with parents before
		/// children.
		/// </summary>
		protected AssetTypeCollection BuildIndentedAssetTypeCollection()
		{
			AssetTypeCollection scratch = new AssetTypeCollection();
			AssetTypeCollection assetTypes = null;

			DBSession session1 = DBSession.OpenNew(TDE.Credentials);
			try
			{
				using (session1 = session1.Connect())
					assetTypes = AdministrationAddIn.Instance.DataCache.RootAssetTypes;

			}
			finally
			{
				// Closes the session even if reading the cache throws.
				session1.Close();
			}

			foreach (AssetType assetType in assetTypes)
				this.AddAssetTypeToList(assetType, scratch);

			return scratch;
		}

		protected AssetTypeCollection AllAssetTypes
		{
			get { return this._allAssetTypes; }
			set { this._allAssetTypes = value; }
		}

		#endregion

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Initialize

		private void InitializeComponent()
		{
			this.components = new Container();
			this.AutoScaleMode = AutoScaleMode.Font;
		}

		#endregion
	}
}
