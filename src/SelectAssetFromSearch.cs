/*
 * Declares a class with only a public parameterless constructor and no fields, properties or other
 * methods.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	public class SelectAssetFromSearch
	{
		public SelectAssetFromSearch() { }
	}
}
