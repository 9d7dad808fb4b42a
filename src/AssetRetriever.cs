using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms.Controls;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Utility.Threading;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory {
    /// <summary>
    /// Utility class used to retrieve an asset and submit it to a worker thread.
    /// </summary>
    internal class AssetRetriever : IThreadable
    {
        private InventoryModule _inventoryModule;
        /// <summary>
        /// Decides whether RetrieveAsset is asked to lock the asset. It is fixed at construction
        /// and cannot be changed afterwards.
        /// </summary>
        private bool _doLock;

        private int _assetId;

        /// <summary>
        /// Stays null until Run completes; it is never set from the constructor.
        /// </summary>
        private Asset _asset = null;

        /// <summary>
        /// asset id property used during retrieval.
        /// </summary>
        public int AssetId {
            get { return this._assetId; }
            // Changing this after Run has finished does not refresh Asset; it only affects the
            // next call to Run.
            set { this._assetId = value; }
        }

        /// <summary>
        /// Asset property
        /// </summary>
        /// <remarks>
        /// The asset is assigned during the call to the Run method.
        /// </remarks>
        public Asset Asset {
            get { return this._asset; }
        }


        /// <summary>
        /// ctor.
        /// </summary>
        public AssetRetriever(InventoryModule inventoryModule, int assetId, bool doLock) {
            this._inventoryModule = inventoryModule;
            this._doLock = doLock;
            // Assigned through the property, which has no checks, so any int, including zero or a
            // negative value, is accepted here.
            this.AssetId = assetId;
        }

        /// <summary>
        /// thread method that retrieves an asset.
        /// </summary>
        /// <param name="threadWorker">thread worker object (not used).</param>
        public void Run(ThreadWorker threadWorker) {
            // Runs on the worker thread; Asset stays null until this returns, so callers should
            // read Asset only after the worker finishes. _doLock is passed through unchanged to
            // RetrieveAsset.
            this._asset = this._inventoryModule.RetrieveAsset(this.AssetId, this._doLock);
        }
    }
}
