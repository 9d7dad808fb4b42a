/*
 * Builds and keeps EntitySearchItem descriptors for asset searches and master-item searches. Each
 * public Create method builds its item through a private helper, sets the module, stores the item
 * in a static field and returns it. The matching getter returns null until that Create method has
 * run, and each later call replaces the stored item. The asset helper also attaches a shared
 * column-width dictionary. That dictionary starts from built-in defaults and can be overridden or
 * extended from configuration by LoadColumnsWidthFromConfiguration.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using BrariVan.Application.Framework.AOM;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.Configuration;

using Resources = BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// This class is used to keep methods, fields, properties that define inventory 
    /// entity search item objects.
    /// </summary>
    public static class InventorySearchItems
    {
        /// <summary>
        /// Passed to the localizer's GetLabelLocalized to obtain the display name of asset search
        /// items.
        /// </summary>
        public const int    AssetMetadataId = 717;
        /// <summary>
        /// Grid table and view key given to every item built by CreateInventorySearchItem.
        /// </summary>
        public const string AssetSearchItemTableName = "vWorkstatWithUser";       
        public const string AssetSearchItemGridViewKey = "InventorySearchView";

        /// <summary>
        /// Stays null until SearchDialogColumnsWidths is first read, which then fills it with
        /// defaults.
        /// </summary>
        private static Dictionary<string, int> _searchDialogColumnsWidth = null;

        /// <summary>
        /// Gets a dictionary of the entity search item columns widths. 
        /// </summary>
        /// <value>The search dialog columns widths.</value>
        public static Dictionary<string, int> SearchDialogColumnsWidths
        {
            get
            {
                // The defaults are built only on the first read. Later reads return the same
                // dictionary, including any edits made by configuration loading.
                if ( _searchDialogColumnsWidth == null )
                {
                    _searchDialogColumnsWidth = new Dictionary<string, int>();

                    // Keys are grid column names and values are widths. For example, WS_NUM gets
                    // 94 unless configuration gives another value.
                    _searchDialogColumnsWidth.Add("WS_NUM", 94);
                    _searchDialogColumnsWidth.Add("AWS_NUM", 113);
                    _searchDialogColumnsWidth.Add("ASSETTYPE", 78);
                    _searchDialogColumnsWidth.Add("WORKSTAT_DEPT",106);
                    _searchDialogColumnsWidth.Add("WORKSTAT_DEPT_NUM", 154 );
                    _searchDialogColumnsWidth.Add("WORKSTAT_LOCATION",88);
                    _searchDialogColumnsWidth.Add("NAME",105);                    
                }

                return _searchDialogColumnsWidth;
            }
        }

        // Entity search item for Asset
        private static EntitySearchItem _assetSearchItem;
        /// <summary>
        /// Gets an entity search item for workstations.
        /// </summary>
        /// <value>The asset search item.</value>
        public static EntitySearchItem AssetSearchItem
        {
            // Null until CreateAssetSearchItem has been called.
            get
            {
                return _assetSearchItem;
            }
        }

        // Entity search item for Asset Info
        private static EntitySearchItem _assetInfoSearchItem;
        /// <summary>
        /// Gets an entity search item for asset information.
        /// </summary>
        /// <value>The asset info search item.</value>
        public static EntitySearchItem AssetInfoSearchItem
        {
            get
            {
                return _assetInfoSearchItem;
            }
        }

        // Entity search item for Transfer Asset
        private static EntitySearchItem _transferItemSearchItem;
        /// <summary>
        /// Null until CreateTransferItemSearchItem has been called. It holds the asset search item
        /// with its key prefixed by "Transfer".
        /// </summary>
        public static EntitySearchItem TransferItemSearchItem
        {
            get
            {
                return _transferItemSearchItem;
            }
        }

        // Entity search item for Asset Info multi-selection
        private static EntitySearchItem _assetInfoMultiSelectSearchItem;
        /// <summary>
        /// Null until CreateAssetInfoMultiSelectSearchItem has been called.
        /// </summary>
        public static EntitySearchItem AssetInfoMultiSelectSearchItem
        {
            get
            {
                return _assetInfoMultiSelectSearchItem;
            }
        }

        // Entity search item for Master Items
        private static EntitySearchItem _masterItemsSearchItem;
        /// <summary>
        /// Gets an entity search item for master items.
        /// </summary>
        /// <value>The master items search item.</value>
        public static EntitySearchItem MasterItemsSearchItem
        {
            get
            {
                return _masterItemsSearchItem;
            }
        }

        /// <summary>
        /// Name of the configuration subsection read by LoadColumnsWidthFromConfiguration. Each
        /// parameter in it names a column.
        /// </summary>
        private static readonly string  SearchDialogColumnSetUpSection = "SearchDialogColumnSetUp";
        /// <summary>
        /// Attribute on each column parameter that holds its width as integer text.
        /// </summary>
        private static readonly string  ColumnWidthSection = "columnWidth";

        #region Fields ///////////////////////////////////////////////////////////

        // Database related masterfile settings
        private const string MasterItemsSearchItemTableName = "PRODUCT";

        // Control & view related masterfile settings
        private const string MasterItemsSearchItemGridViewKey = "MasterItemsSearchView";
        /// <summary>
        /// Used as a literal display name, unlike asset items, whose name is localized.
        /// </summary>
        private const string MasterItemsSearchDisplayString = "Master Items";
        #endregion Fields ////////////////////////////////////////////////////////

        #region Factory Methods //////////////////////////////////////////////////

        /// <summary>
        /// Creates an entity search item for masterfile search.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="isVisible">if set to <c>true</c> [is visible].</param>
        /// <returns>The entity search item created</returns>
        public static EntitySearchItem CreateAssetSearchItem(ApplicationModule module, bool isVisible)
        {
            // Uses the asset search metadata ids. The module is set after the helper returns,
            // because the helper does not receive it.
            EntitySearchItem item = CreateInventorySearchItem(InventorySearchMetadata.AssetSearchMetadataIds, isVisible);
            item.Module = module;

            _assetSearchItem = item;

            return item;
        }

        public static EntitySearchItem CreateAssetInfoSearchItem(ApplicationModule module, bool isVisible)
        {
            // Same asset metadata, but the item is keyed by AssetInfo and uses the AssetInfo row
            // conversion command.
            EntitySearchItem item = CreateInventoryInfoSearchItem(InventorySearchMetadata.AssetSearchMetadataIds, isVisible);
            item.Module = module;
            
            _assetInfoSearchItem = item;

            return item;
        }

        public static EntitySearchItem CreateTransferItemSearchItem(ApplicationModule module, bool isVisible)
        {
            EntitySearchItem searchItem = CreateInventorySearchItem(InventorySearchMetadata.TransferItemSearchMetadataIds, isVisible);
            searchItem.Module = module;
            // Prefixing the key keeps this item distinct from the plain asset item, which has the
            // same base key. For example, the key becomes "Transfer" followed by the full type
            // name of Asset.
            searchItem.Key = "Transfer" + searchItem.Key;

            _transferItemSearchItem = searchItem;

            return searchItem;
        }

        public static EntitySearchItem CreateAssetInfoMultiSelectSearchItem(ApplicationModule module, bool isVisible)
        {
            // Stores the item before renaming its key. Because the stored field and the returned
            // item are the same object, the prefix still shows in AssetInfoMultiSelectSearchItem.
            EntitySearchItem item = CreateInventoryInfoMultiSelectSearchItem(InventorySearchMetadata.AssetSearchMetadataIds, isVisible);
            item.Module = module;

            _assetInfoMultiSelectSearchItem = item;
            item.Key = "AssetInfoMultiSelect" + item.Key;

            return item;
        }

        /// <summary>
        /// Creates an entity search item for master items search.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="isVisible">if set to <c>true</c> [is visible].</param>
        /// <returns>The entity search item created</returns>
        public static EntitySearchItem CreateMasterItemsSearchItem(ApplicationModule module, bool isVisible)
        {
            // The metadata argument is an EntitySearchMetadata, so this call binds to the overload
            // below, not back to this method.
            EntitySearchItem item = CreateMasterItemsSearchItem(InventorySearchMetadata.MasterItemsSearchMetadataIds, isVisible);
            item.Module = module;

            _masterItemsSearchItem = item;

            return item;
        }

        /// <summary>
        /// Creates an entity search item for master items search.
        /// </summary>
        /// <param name="metadata">The search metadata.</param>
        /// <param name="isVisible">if set to <c>true</c> [is visible].</param>
        /// <returns>The entity search item created</returns>
        public static EntitySearchItem CreateMasterItemsSearchItem(EntitySearchMetadata metadata, bool isVisible)
        {
            // Unlike the asset items, this one has no preview, no column widths and no image, and
            // it shows the New button. Its dialog starts with all results and hides the system
            // view drop-down.
            EntitySearchItem item = new EntitySearchItem();

            item.Key = typeof(Product).FullName;
            item.IsVisible = isVisible;
            item.DisplayName = MasterItemsSearchDisplayString;
            item.CreateCommandName = "NewMasterItemCommand";
            item.DataRowConversionCommandName = "GetMasterItemIdsFromDataRows";
            item.EditCommandName = "OpenMasterItem";
            item.SearchCommandName = "SearchMasterItemsCommand";
            item.EntitySearchMetadata = metadata;
            item.GridTableName = MasterItemsSearchItemTableName;
            item.GridViewKey = MasterItemsSearchItemGridViewKey;
            item.AllowPreviewing = false;
            item.ShowItemPreviewCommandName = null;
            // Securable operation attached to the item for adding a master item on the fly.
            item.AddOnTheFlySecurableOperation = InventorySecurableOperations.AddOnTheFlyMasterItem;

            item.MultiSelectOnEntitySearchDialog = false;
            item.ShowNewButtonOnEntitySearchDialog = true;
            item.ShowSystemViewDropDownOnEntitySearchDialog = false;
            item.ShowAllResultsOnStartupOnEntitySearchDialog = true;

            return item;
        }

        /// <summary>
        /// Common base for every asset-related item. The info and multi-select helpers call it and
        /// then override the key and conversion command.
        /// </summary>
        private static EntitySearchItem CreateInventorySearchItem(EntitySearchMetadata metadata, bool isVisible)
        {
            EntitySearchItem item = new EntitySearchItem();

            item.Key = typeof(Asset).FullName;
            // Requires InventoryAddIn.Instance and its Localizer to be available when an item is
            // created.
            item.DisplayName = InventoryAddIn.Instance.Localizer.GetLabelLocalized(AssetMetadataId);
            item.IsVisible = isVisible;
            item.CreateCommandName = "NewAsset";
            item.DataRowConversionCommandName = "GetAssetFromDataRow";
            item.EditCommandName = "OpenAsset";
            item.SearchCommandName = "SearchAssets";
            item.EntitySearchMetadata = metadata;
            item.GridTableName = AssetSearchItemTableName;
            item.GridViewKey = AssetSearchItemGridViewKey;
            item.AllowPreviewing = true;
            item.ShowItemPreviewCommandName = "ShowAssetPreview";
            // Attaches the width dictionary as it stands at this moment, with defaults already
            // built and any configuration already applied.
            item.ColumnWidths = SearchDialogColumnsWidths;
            // WS_NUM keeps a width entry but is listed as hidden, together with SYSTEMASSETTYPEID.
            item.HiddenFields.Add("WS_NUM");
            item.HiddenFields.Add("SYSTEMASSETTYPEID");
            item.AddOnTheFlySecurableOperation = InventorySecurableOperations.AddAsset;
            item.ViewSecurableOperation = InventorySecurableOperations.ViewAsset;
            // Each call builds a new 16×16 icon from the resource and converts it to a bitmap.
            item.Image = new Icon(Resources.NewAssetWindowIcon, 16, 16).ToBitmap();

            item.ShowNewButtonOnEntitySearchDialog = false;

            return item;
        }

        /// <summary>
        /// Everything except the key and the conversion command comes from the asset item,
        /// including display name, commands, preview and image.
        /// </summary>
        private static EntitySearchItem CreateInventoryInfoSearchItem(EntitySearchMetadata metadata, bool isVisible)
        {
            EntitySearchItem item = CreateInventorySearchItem(metadata, isVisible);
            item.Key = typeof(AssetInfo).FullName;
            item.DataRowConversionCommandName = "GetAssetInfoFromDataRow";

            return item;
        }

        private static EntitySearchItem CreateInventoryInfoMultiSelectSearchItem(EntitySearchMetadata metadata, bool isVisible)
        {
            // Builds the base item as invisible and applies the caller's isVisible only after the
            // key and multi-select settings are changed. The end result matches the caller's
            // value.
            EntitySearchItem item = CreateInventorySearchItem(metadata, false);
            item.Key = typeof(AssetInfo).FullName;
            item.DataRowConversionCommandName = "GetAssetIdsFromDataRows";
            // This flag and the "GetAssetIdsFromDataRows" command set it apart from the
            // single-select info item.
            item.MultiSelectOnEntitySearchDialog = true;
            item.IsVisible = isVisible;

            return item;
        }

        #endregion Factory Methods ///////////////////////////////////////////////

        #region Methods //////////////////////////////////////////////////////////

        /// <summary>
        /// Loads the columns width from configuration.
        /// </summary>
        /// <param name="addInConfig">The add in config.</param>
        public static void LoadColumnsWidthFromConfiguration(ConfigurationSection addInConfig)
        {
            // Any exception ends the loop quietly. Examples are a missing attribute or text that
            // int.Parse rejects. Widths applied before the failing parameter stay in place.
            try
            {
                // If the subsection is absent, the built-in defaults stay unchanged.
                ConfigurationSection columnSetUpSubSection = addInConfig.GetSubsection(SearchDialogColumnSetUpSection);
                if (columnSetUpSubSection != null)
                {
                    Dictionary<string, ConfigurationParameter>.ValueCollection columnWidthConfiguration = columnSetUpSubSection.GetParameters().Values;
                    foreach (ConfigurationParameter parameter in columnWidthConfiguration)
                    {
                        // Existing keys are overwritten and unknown keys are added. For example,
                        // NAME with width "150" replaces 105, while a new column name adds an
                        // entry.
                        if ( SearchDialogColumnsWidths.ContainsKey(parameter.Name) )
                        {
                            SearchDialogColumnsWidths[parameter.Name] = int.Parse(parameter.GetAttribute(ColumnWidthSection).ToString());
                        }
                        else
                        {
                            SearchDialogColumnsWidths.Add(parameter.Name, int.Parse(parameter.GetAttribute(ColumnWidthSection).ToString()));
                        }                        
                    }
                }
            }
            catch ( Exception )
            {
            }
        }
        #endregion Methods ///////////////////////////////////////////////////////
    }
}
