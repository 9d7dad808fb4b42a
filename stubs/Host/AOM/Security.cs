// Stand-in for the host program's security, credentials and client sessions (the signed-in technician and his rights), written from the add-in's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.Credential;

namespace BrariVan.Core.Credential
{
    // What the services and DBSession receive: who is signed in.
    public class ClientCredentials
    {
        public ClientCredentials(string loginName)
        {
            LoginName = loginName;
            Token = Guid.NewGuid().ToString("N");
        }

        public string LoginName { get; private set; }

        public string Token { get; private set; }

        public override string ToString()
        {
            return LoginName;
        }
    }
}

namespace BrariVan.Core.ClientSession
{
    public class IClientSession
    {
        public IClientSession(ClientCredentials clientCredentials)
        {
            ClientCredentials = clientCredentials;
        }

        public ClientCredentials ClientCredentials { get; private set; }
    }
}

namespace BrariVan.Core.SessionManagement
{
    public class SessionManagement : IDisposable
    {
        // A component session acts for the signed-in technician with full rights.
        public BrariVan.Core.ClientSession.IClientSession OpenSession(BrariVan.Core.Security.LoginInfo loginInfo)
        {
            return new BrariVan.Core.ClientSession.IClientSession(new ClientCredentials(loginInfo.TechnicianLoginName));
        }

        public void CloseSession(BrariVan.Core.ClientSession.IClientSession session)
        {
        }

        public void Dispose()
        {
        }
    }

    public static class SessionManagementFactory
    {
        public static SessionManagement GetInstance()
        {
            return new SessionManagement();
        }
    }
}

namespace BrariVan.Core.Security
{
    [Flags]
    public enum SecurableOperationPermission
    {
        None = 0,
        Read = 1,
        Modify = 2,
        ReadWrite = Read | Modify,
        Execute = 4
    }

    public class SecurableOperation
    {
        public SecurableOperation(object domain, string name, string localizedName, SecurableOperationPermission permission)
        {
            Domain = domain;
            Name = name;
            LocalizedName = localizedName;
            Permission = permission;
        }

        public object Domain { get; private set; }

        public string Name { get; private set; }

        public string LocalizedName { get; private set; }

        public SecurableOperationPermission Permission { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    public static class ComponentSecurableOperations
    {
        public static SecurableOperation CreateOperation(object domain, string name, object localizedName, SecurableOperationPermission permission)
        {
            return new SecurableOperation(domain, name, Convert.ToString(localizedName), permission);
        }
    }

    public class LoginInfo
    {
        public string ComponentName { get; internal set; }

        public string TechnicianLoginName { get; internal set; }
    }

    public class LoginInfoFactory
    {
        public static LoginInfoFactory GetInstance()
        {
            return new LoginInfoFactory();
        }

        // The component must act for the signed-in technician; his password must match the session's.
        public LoginInfo CreateComponentTechnicianImpersonationLoginInfoWithFullRights(
            string componentName, string componentUser, string componentSecret, string technicianLoginName, string technicianPassword)
        {
            TechnicianSession session = TDE.Session;
            if (session == null || !string.Equals(session.ClientLoginName, technicianLoginName, StringComparison.OrdinalIgnoreCase))
            {
                throw new UnauthorizedAccessException("Technician " + technicianLoginName + " is not signed in.");
            }
            LoginInfo info = new LoginInfo();
            info.ComponentName = componentName;
            info.TechnicianLoginName = technicianLoginName;
            return info;
        }
    }
}

namespace BrariVan.Application.Framework.AOM
{
    using BrariVan.Core.Security;

    // The signed-in technician.
    public class TechnicianSession
    {
        private readonly HashSet<string> _deniedOperations = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public TechnicianSession(string loginName, bool isAdministrator, IEnumerable<string> deniedOperations)
        {
            ClientLoginName = loginName;
            PrincipalName = loginName;
            ClientFullName = HostSettings.Get("BRARIVAN_TECHNICIAN_NAME", "TechnicianName") ?? loginName;
            ClientEmailAddress = HostSettings.Get("BRARIVAN_TECHNICIAN_EMAIL", "TechnicianEmail");
            ClientPassword = BrariVan.Utility.Encryption.ComponentEncryption.EncryptData(
                HostSettings.Get("BRARIVAN_TECHNICIAN_PASSWORD", "TechnicianPassword") ?? string.Empty);
            int id;
            string idSetting = HostSettings.Get("BRARIVAN_TECHNICIAN_ID", "TechnicianId");
            if (idSetting != null && int.TryParse(idSetting, out id))
            {
                ClientIdentifier = id;
            }
            IsAdministrator = isAdministrator;
            if (deniedOperations != null)
            {
                foreach (string operation in deniedOperations)
                {
                    _deniedOperations.Add(operation);
                }
            }
            Credentials = new ClientCredentials(loginName);
        }

        public string ClientLoginName { get; private set; }

        public string PrincipalName { get; private set; }

        public string ClientFullName { get; private set; }

        public string ClientEmailAddress { get; private set; }

        // Encrypted with ComponentEncryption.
        public string ClientPassword { get; private set; }

        public int? ClientIdentifier { get; private set; }

        public bool IsAdministrator { get; private set; }

        public ClientCredentials Credentials { get; private set; }

        public bool IsDenied(SecurableOperation operation)
        {
            return operation != null && _deniedOperations.Contains(operation.Name);
        }
    }

    // TDE.Security: rights of the signed-in technician.
    public class TechnicianSecurity
    {
        private readonly List<SecurableOperation> _operations = new List<SecurableOperation>();

        public void RegisterSecurableOperations(IEnumerable operations)
        {
            if (operations == null)
            {
                return;
            }
            foreach (object operation in operations)
            {
                SecurableOperation securable = operation as SecurableOperation;
                if (securable != null && !_operations.Contains(securable))
                {
                    _operations.Add(securable);
                }
            }
        }

        public bool IsAdministrator()
        {
            return TDE.Session != null && TDE.Session.IsAdministrator;
        }

        public bool IsAuthorizedForExecution(SecurableOperation operation)
        {
            return IsAuthorized(TDE.Credentials, operation, SecurableOperationPermission.Execute);
        }

        public bool IsAuthorizedForExecution(object operation)
        {
            return IsAuthorizedForExecution(operation as SecurableOperation);
        }

        public bool IsAuthorized(ClientCredentials credentials, SecurableOperation operation, SecurableOperationPermission permission)
        {
            TechnicianSession session = TDE.Session;
            if (session == null)
            {
                return false;
            }
            return !session.IsDenied(operation);
        }
    }
}
