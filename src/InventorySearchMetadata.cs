/*
 * Supplies three cached sets of metadata ids for the Inventory search dialogs: assets, transfer
 * items and master items. Each public property builds its EntitySearchMetadata through a private
 * factory on the first read. It then stores the object in a static field and returns that stored
 * object on later reads, so all callers share one instance per search.
 */
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{

    /// <summary>
    /// Static class that provides ids of metadata objects 
    /// used to build search UI in Inventory AddIn.
    /// </summary>
    public static class InventorySearchMetadata
    {
        /// <summary>
        /// Because the cached object is shared, changing any of its properties affects every later
        /// reader of this property.
        /// </summary>
        public static EntitySearchMetadata AssetSearchMetadataIds
        {
            get
            {
                if (_assetSearchMetadataIds == null)
                {
                    _assetSearchMetadataIds = CreateAssetSearchMetadataIds();
                }

                return _assetSearchMetadataIds;
            }
        }


        public static EntitySearchMetadata TransferItemSearchMetadataIds
        {
            get
            {
                if (_transferItemSearchMetadataIds == null)
                {
                    _transferItemSearchMetadataIds = CreateTranserItemSearchMetadataIds();
                }

                return _transferItemSearchMetadataIds;
            }
        }

        public static EntitySearchMetadata MasterItemsSearchMetadataIds
        {
            get
            {
                if (_masterItemsSearchMetadataIds == null)
                {
                    _masterItemsSearchMetadataIds = CreateMasterItemsSearchMetadataIds();
                }

                return _masterItemsSearchMetadataIds;
            }
        }

        private static EntitySearchMetadata _assetSearchMetadataIds;
        private static EntitySearchMetadata _transferItemSearchMetadataIds;
        private static EntitySearchMetadata _masterItemsSearchMetadataIds;

        /// <summary>
        /// Asset search ids. The accept and cancel button ids (152, 211, 153) are the same as in
        /// the transfer item set.
        /// </summary>
        private static EntitySearchMetadata CreateAssetSearchMetadataIds()
        {
            EntitySearchMetadata metadata = new EntitySearchMetadata();
            metadata.AcceptButtonIdForEntitySearch = 152;
            metadata.AcceptButtonIdForModuleSearch = 211;
            metadata.CancelButtonId = 153;
            metadata.DescriptionLabelId = 2784;
            metadata.FormId = 205;
            metadata.GridLabelId = 209;
            metadata.HelpButtonId = 210;
            metadata.NewButtinId = 2785;
            metadata.SearchButtonId = 208;
            metadata.SearchTextBoxId = 206;
            metadata.SearchInComboBoxId = 207;
            return metadata;
        }

		private static EntitySearchMetadata CreateTranserItemSearchMetadataIds()
		{
			// Transfer items reuse the asset accept and cancel ids. Their form, label, help, new,
			// search and search-in ids differ.
			EntitySearchMetadata metadata = new EntitySearchMetadata();
			metadata.AcceptButtonIdForEntitySearch = 152;
			metadata.AcceptButtonIdForModuleSearch = 211;
			metadata.CancelButtonId = 153;
			metadata.DescriptionLabelId = 2786;
			metadata.FormId = 140;
			metadata.GridLabelId = 267;
			metadata.HelpButtonId = 141;
			metadata.NewButtinId = 2787;
			metadata.SearchButtonId = 145;
			metadata.SearchTextBoxId = 144;
			metadata.SearchInComboBoxId = 2788;
			return metadata;
		}

		private static EntitySearchMetadata CreateMasterItemsSearchMetadataIds()
		{
			// Unlike the other two sets, this one also sets GridViewComboBoxId. It uses -1 for the
			// module-search accept button, the grid view combo box and the search-in combo box.
			EntitySearchMetadata metadata = new EntitySearchMetadata();
			metadata.AcceptButtonIdForEntitySearch = 3090;
			metadata.AcceptButtonIdForModuleSearch = -1;
			metadata.CancelButtonId = 3091;
			metadata.DescriptionLabelId = 3084;
			metadata.FormId = 3083;
			metadata.GridLabelId = 3088;
			metadata.GridViewComboBoxId = -1;
			metadata.HelpButtonId = 3089;
			metadata.NewButtinId = 3087;
			metadata.SearchButtonId = 3086;
			metadata.SearchTextBoxId = 3085;
			metadata.SearchInComboBoxId = -1;
			return metadata;
		}
	}
}
