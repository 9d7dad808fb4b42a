namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;
    using BrariVan.Business.Inventory;
    using BrariVan.Business.Reporting;
    using BrariVan.Core.DataAccess;

    /// <summary>
    /// Represents the mergeing of audited devices with Inventory assets.
    /// </summary>
    [DebuggerDisplay("ScannedDeviceMergeAction=BrariVan.Client.AssetMergePanel.{mergeAction}")]
    public enum ScannedDeviceMergeType
    {
        /// <summary>
        /// Indicates that the element will create a new asset.
        /// </summary>
        [Description(@"Create Asset")]
        CreateAsset,

        /// <summary>
        /// Indicates that the element will create an asset match.
        /// </summary>
        [Description(@"Match to Different Asset")]
        MatchToDifferentAsset,

        /// <summary>
        /// Indicates that the element will update an existing asset.  
        /// </summary>
        [Description(@"Update Existing Asset")]
        UpdateExistingAsset,

        /// <summary>
        /// Indicates that no merge has been chosen yet.
        /// </summary>
        Invalid,
    }

    /// <summary>
    /// Refers to matching status
    /// Newly defined MatchGroupType in BrariVan6 work to address the problem that occurs when the user is performing
    /// "Match To Different Asset" operation and devices within the source grid look the same (no changes).
    /// The idea is to highlight and insert a new node for the new asset that is being matched.
    /// </summary>
    public enum MatchGroupType
    {
        /// <summary>
        /// Indicates that this is an auto matched device and has no changes.
        /// </summary>
        [Description(@"Auto Matched New Device")]
        AutoMatchedNewDevice,

        /// <summary>
        /// Indicates that the element has no changes to the already AutoMatched asset.
        /// </summary>
        [Description(@"Unchanged Device")]
        UnchangedDevice,

        /// <summary>
        /// Indicates that the element has changed.
        /// </summary>
        [Description(@"Changed Device")]
        ChangedDevice,

        /// <summary>
        /// Indicates that it is a default value
        /// </summary>
        [Description(@"Undefined")]
        Undefined = 4
    }

    /// <summary>
    /// Refersto a different type where the scanned asset has been previously and never
    /// scanned at all.
    /// </summary>
    public enum PreviouslyScanned
    {
        /// <summary>
        /// Asset was a manually entered asset only.
        /// </summary>
        [Description(@"Never Scanned")]
        NeverScanned,
        
        /// <summary>
        /// Will describe an asset that is auto discovered.
        /// </summary>
        [Description(@"Scanned Polled Asset")]
        PreviouslyScanned,
    }
}
