/*
 * Change event arguments for a Product. The Product property casts the editable object passed to
 * the base class back to Product.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.Inventory;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class ProductChangeEventArgs : EditableObjectChangeEventArgs
    {
        public Product Product
        {
            get { return (Product)this.EditableObject; }
        }

        public ProductChangeEventArgs( Product product, EditableObjectChangeType editableObjectChangeType ) : 
            base( product, editableObjectChangeType )
        {

        }
    }
}
