// Stand-in for the host program's administration rights (securable operations), written from the add-in's calls.
using System.Collections.Generic;
using BrariVan.Core.Security;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public static class AdministrationSecurableOperations
    {
        public static readonly string SecurityDomain = "Administration";

        public static readonly SecurableOperation AddOnTheFlyDepartment = Create("Add On The Fly Department");
        public static readonly SecurableOperation AddOnTheFlyLocation = Create("Add On The Fly Location");
        public static readonly SecurableOperation AddOnTheFlyNetwork = Create("Add On The Fly Network");
        public static readonly SecurableOperation AddOnTheFlyTechnician = Create("Add On The Fly Technician");
        public static readonly SecurableOperation AddOnTheFlyUser = Create("Add On The Fly User");
        public static readonly SecurableOperation AddOnTheFlyVendor = Create("Add On The Fly Vendor");

        public static IList<SecurableOperation> Operations
        {
            get { return new[] { AddOnTheFlyDepartment, AddOnTheFlyLocation, AddOnTheFlyNetwork, AddOnTheFlyTechnician, AddOnTheFlyUser, AddOnTheFlyVendor }; }
        }

        private static SecurableOperation Create(string name)
        {
            return ComponentSecurableOperations.CreateOperation(SecurityDomain, name, name, SecurableOperationPermission.Modify);
        }
    }
}
