// Stand-in for the host program's Windows / Active Directory login test, written from the add-in's calls.
// The test is a real logon through the Windows API; where that API is absent (Mono on Linux) no login can be verified.
using System;
using System.Runtime.InteropServices;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class UserAuthentication
    {
        private const int Logon32LogonNetwork = 3;
        private const int Logon32ProviderDefault = 0;

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool LogonUser(string userName, string domain, string password, int logonType, int logonProvider, out IntPtr token);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr handle);

        // "DOMAIN\user" or "user@domain" logs on against the domain.
        public bool TestUserLoginInAD(string userName, string password)
        {
            string domain = null;
            string user = userName ?? string.Empty;
            int slash = user.IndexOf('\\');
            if (slash >= 0)
            {
                domain = user.Substring(0, slash);
                user = user.Substring(slash + 1);
            }
            if (string.IsNullOrEmpty(domain) && user.IndexOf('@') < 0)
            {
                domain = Environment.UserDomainName;
            }
            return TryLogon(user, domain, password);
        }

        // Logs on against the local computer's accounts.
        public bool TestUserLoginInComputer(string userName, string password)
        {
            string user = userName ?? string.Empty;
            int slash = user.IndexOf('\\');
            if (slash >= 0)
            {
                user = user.Substring(slash + 1);
            }
            return TryLogon(user, ".", password);
        }

        private static bool TryLogon(string user, string domain, string password)
        {
            if (string.IsNullOrEmpty(user) || Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return false;
            }
            IntPtr token;
            try
            {
                if (!LogonUser(user, domain, password, Logon32LogonNetwork, Logon32ProviderDefault, out token))
                {
                    return false;
                }
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
            CloseHandle(token);
            return true;
        }
    }
}
