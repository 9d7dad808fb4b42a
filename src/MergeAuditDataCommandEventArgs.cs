/*
 * Execution arguments for the MergeAuditData command, whose name is passed to the base. They carry
 * one flag telling the merge whether to close its merge form once a merge succeeds.
 */
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Summary description for MergeAuditDataCommandEventArgs.
    /// </summary>
    public class MergeAuditDataCommandEventArgs : CommandExecutionEventArgs
    {
        /// <summary>
        /// Defaults to false, but the constructor always overwrites it; AuditAndMergeCommand passes
        /// true.
        /// </summary>
        private bool _closeMergeFormAfterSucessfulMerge = false;

        public bool CloseMergeFormAfterSucessfulMerge
        {
            get
            {
                return _closeMergeFormAfterSucessfulMerge;
            }
            set
            {
                _closeMergeFormAfterSucessfulMerge = value;
            }
        }

        public MergeAuditDataCommandEventArgs( bool closeMergeFormAfterSucessfulMerge ) : base( "MergeAuditData" )
        {
            _closeMergeFormAfterSucessfulMerge = closeMergeFormAfterSucessfulMerge;
        }
    }
}
