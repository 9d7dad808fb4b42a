// Stand-in for the host program's hardware property names of an audit snapshot, written from the add-in's calls.
namespace BrariVan.Application.Framework.WinForms
{
    /// Names of the properties in a snapshot's category items.
    public static class Properties
    {
        public const string Name = "Name";
        public const string HostInformationIPAddress = "HostInformationIPAddress";
        public const string HostInformationDNSName = "HostInformationDNSName";
        public const string NetworkAdapterConfigurationIPAddress = "NetworkAdapterConfigurationIPAddress";
    }
}
