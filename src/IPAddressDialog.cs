using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public partial class IPAddressDialog : BrariVanDialog
    {
    }
}
