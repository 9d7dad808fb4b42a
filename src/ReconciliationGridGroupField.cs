namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Pairs a data-table column name with the label shown for it in the grouping choices; both
    /// values are fixed at construction.
    /// </summary>
    public class ReconciliationGridGroupField
    {
        private string _fieldName;
        private string _displayName;
        /// <summary>
        /// Initializes a new instance of ReconciliationGridGroupField.
        /// </summary>
        /// <param name="fieldName">The field name in the data table.</param>
        /// <param name="displayName">The displayable name of the field.</param>
        public ReconciliationGridGroupField(string fieldName, string displayName)
        {
            _fieldName = fieldName;
            _displayName = displayName;
        }
        /// <summary>
        /// Gets the field name in the data table.
        /// </summary>
        public string FieldName
        {
            get
            {
                // An empty field name is used by the first entry of each group-field collection,
                // which marks the choice that groups by no column.
                return _fieldName;
            }
        }
        /// <summary>
        /// Gets the displayable name of the field.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return _displayName;
            }
        }
    }
}
