/*
 * Change event arguments for a ProductType. The ProductType property casts the editable object
 * given to the base class back to ProductType.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.Inventory;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class ProductTypeChangeEventArgs : EditableObjectChangeEventArgs
    {
        public ProductType ProductType
        {
            get { return (ProductType)this.EditableObject; }
        }

        public ProductTypeChangeEventArgs(ProductType productType, EditableObjectChangeType editableObjectChangeType ) : 
            base( productType, editableObjectChangeType )
        {

        }
    }
}
