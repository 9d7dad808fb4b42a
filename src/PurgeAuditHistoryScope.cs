namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Which assets an audit history purge applies to. The purge dialog's radio buttons carry
    /// these values in their Tag.
    /// </summary>
    public enum PurgeAuditHistoryScope
    {
        /// <summary>
        /// Only the assets selected in the browse grid.
        /// </summary>
        SelectedAssets,

        /// <summary>
        /// Every asset loaded in the browse grid's current view.
        /// </summary>
        VisibleAssets,

        /// <summary>
        /// Every asset in the inventory; the server queues them all, so no ids are sent.
        /// </summary>
        AllAssets,

        /// <summary>
        /// The dialog's name for VisibleAssets; both names are the same value, so the command's
        /// switch handles the "all assets in the current grid view" choice as VisibleAssets.
        /// </summary>
        AllAssetsInGridView = VisibleAssets
    }
}
