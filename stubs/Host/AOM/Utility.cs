// Stand-in for the host program's utility library (logging, strings, timing, threads, registry, archives, encryption), written from the add-in's calls.
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace BrariVan.Utility.Common
{
    public static class ValueUtility
    {
        public static bool IsNotEmptyOrNullString(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        public static bool IsEmptyOrNullString(this string value)
        {
            return string.IsNullOrEmpty(value);
        }
    }

    public static class StringUtility
    {
        public static string ToAnsiQuotedString(string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }
    }

    public static class UserRightsUtility
    {
        public static bool IsLoggedOnUserAdmin()
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX)
            {
                return Environment.UserName == "root";
            }
            using (System.Security.Principal.WindowsIdentity identity = System.Security.Principal.WindowsIdentity.GetCurrent())
            {
                return new System.Security.Principal.WindowsPrincipal(identity)
                    .IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
            }
        }
    }

    // Extracts the files of a zip archive (stored or deflated entries), read through its central directory.
    public static class ArchiveUtility
    {
        public static void ExtractZipFile(string destinationFolder, MemoryStream zipStream)
        {
            byte[] zip = zipStream.ToArray();
            int end = zip.Length - 22;
            while (end >= 0 && BitConverter.ToUInt32(zip, end) != 0x06054b50)
            {
                end--;
            }
            if (end < 0)
            {
                throw new InvalidDataException("Not a zip archive.");
            }
            int count = BitConverter.ToUInt16(zip, end + 10);
            int entry = (int)BitConverter.ToUInt32(zip, end + 16);
            for (int i = 0; i < count; i++)
            {
                int method = BitConverter.ToUInt16(zip, entry + 10);
                int compressedSize = (int)BitConverter.ToUInt32(zip, entry + 20);
                int nameLength = BitConverter.ToUInt16(zip, entry + 28);
                int extraLength = BitConverter.ToUInt16(zip, entry + 30);
                int commentLength = BitConverter.ToUInt16(zip, entry + 32);
                int localHeader = (int)BitConverter.ToUInt32(zip, entry + 42);
                string name = Encoding.UTF8.GetString(zip, entry + 46, nameLength);
                entry += 46 + nameLength + extraLength + commentLength;

                string path = Path.Combine(destinationFolder, name.Replace('/', Path.DirectorySeparatorChar));
                if (name.EndsWith("/"))
                {
                    Directory.CreateDirectory(path);
                    continue;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                int data = localHeader + 30 + BitConverter.ToUInt16(zip, localHeader + 26) + BitConverter.ToUInt16(zip, localHeader + 28);
                using (FileStream output = File.Create(path))
                {
                    if (method == 0)
                    {
                        output.Write(zip, data, compressedSize);
                    }
                    else
                    {
                        using (DeflateStream input = new DeflateStream(new MemoryStream(zip, data, compressedSize), CompressionMode.Decompress))
                        {
                            input.CopyTo(output);
                        }
                    }
                }
            }
        }
    }

    public class Stopwatch
    {
        private readonly System.Diagnostics.Stopwatch _watch = System.Diagnostics.Stopwatch.StartNew();

        public Stopwatch()
        {
        }

        // A new running stopwatch on each access.
        public static Stopwatch Instance
        {
            get { return new Stopwatch(); }
        }

        public void Start()
        {
            _watch.Start();
        }

        public Stopwatch Stop()
        {
            _watch.Stop();
            return this;
        }

        public TimeSpan Elapsed()
        {
            return _watch.Elapsed;
        }

        public long ElapsedMillis()
        {
            return _watch.ElapsedMilliseconds;
        }

        public double ElapsedSeconds()
        {
            return Math.Round(_watch.Elapsed.TotalSeconds, 3);
        }

        public override string ToString()
        {
            return _watch.ElapsedMilliseconds + " ms";
        }
    }
}

namespace BrariVan.Utility.Common.Logging
{
    // Writes to brarivan-technicianclient.log in the temp folder.
    public static class Log
    {
        private static readonly object _lock = new object();

        public static string LogFile
        {
            get { return Path.Combine(Path.GetTempPath(), "brarivan-technicianclient.log"); }
        }

        public static bool IsTimingLoggingEnabled
        {
            get { return true; }
        }

        public static void Debug(string message)
        {
            Write("DEBUG", null, message, null);
        }

        public static void Info(string message, params object[] args)
        {
            Write("INFO", null, message, args);
        }

        public static void Warn(string message, params object[] args)
        {
            Write("WARN", null, message, args);
        }

        public static void Warn(Exception exception)
        {
            Write("WARN", exception, null, null);
        }

        public static void Warn(Exception exception, string message, params object[] args)
        {
            Write("WARN", exception, message, args);
        }

        public static void WarnForce(string message, params object[] args)
        {
            Write("WARN", null, message, args);
        }

        public static void WarnForce(Exception exception, string message, params object[] args)
        {
            Write("WARN", exception, message, args);
        }

        public static void Error(string message, params object[] args)
        {
            Write("ERROR", null, message, args);
        }

        public static void Error(Exception exception)
        {
            Write("ERROR", exception, null, null);
        }

        public static void Error(Exception exception, string message, params object[] args)
        {
            Write("ERROR", exception, message, args);
        }

        public static void Timing(BrariVan.Utility.Common.Stopwatch stopwatch, string message)
        {
            Write("TIMING", null, message + " (" + stopwatch.ElapsedMillis() + " ms)", null);
        }

        private static void Write(string level, Exception exception, string message, object[] args)
        {
            string text = message ?? string.Empty;
            if (args != null && args.Length > 0)
            {
                try
                {
                    text = string.Format(text, args);
                }
                catch (FormatException)
                {
                    text = text + " " + string.Join(" ", Array.ConvertAll(args, a => Convert.ToString(a)));
                }
            }
            if (exception != null)
            {
                text = text + Environment.NewLine + exception;
            }
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}{3}", DateTime.Now, level, text, Environment.NewLine);
            try
            {
                lock (_lock)
                {
                    File.AppendAllText(LogFile, line);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }

    public static class SystemUtility
    {
        public static void Sleep(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }
    }

    public static class RegistryUtility
    {
        public static readonly Microsoft.Win32.RegistryKey HKEY_LOCAL_MACHINE = Microsoft.Win32.Registry.LocalMachine;

        public static bool RegistryKeyExists(Microsoft.Win32.RegistryKey root, string subKey)
        {
            try
            {
                using (Microsoft.Win32.RegistryKey key = root.OpenSubKey(subKey))
                {
                    return key != null;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

namespace BrariVan.Utility.Encryption
{
    // Reversible encryption of stored secrets (AES, key derived from a fixed passphrase and the machine-independent salt).
    public static class ComponentEncryption
    {
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("BrariVan.ComponentEncryption");

        private static SymmetricAlgorithm CreateAlgorithm()
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes("BrariVan.Host stand-in", Salt, 1000))
            {
                aes.Key = derive.GetBytes(32);
                aes.IV = derive.GetBytes(16);
            }
            return aes;
        }

        public static string EncryptData(string data)
        {
            if (data == null)
            {
                return null;
            }
            using (SymmetricAlgorithm algorithm = CreateAlgorithm())
            using (ICryptoTransform transform = algorithm.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(data);
                return Convert.ToBase64String(transform.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        public static string DecryptData(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                return data;
            }
            using (SymmetricAlgorithm algorithm = CreateAlgorithm())
            using (ICryptoTransform transform = algorithm.CreateDecryptor())
            {
                byte[] cipher = Convert.FromBase64String(data);
                return Encoding.UTF8.GetString(transform.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }
    }

    public static class ListUtility
    {
        public static void ConcatenateLists(IList target, IEnumerable source)
        {
            if (target == null || source == null)
            {
                return;
            }
            foreach (object item in source)
            {
                target.Add(item);
            }
        }
    }
}

namespace BrariVan.Utility.Threading
{
    public interface IThreadable
    {
        void Run(ThreadWorker threadWorker);
    }

    public class ThreadWorker
    {
        private readonly string _name;
        private readonly IThreadable _threadable;

        public ThreadWorker(string name, IThreadable threadable)
        {
            _name = name;
            _threadable = threadable;
            Priority = ThreadPriority.Normal;
        }

        public ThreadPriority Priority { get; set; }

        public bool IsBackgroundThread { get; set; }

        // Runs the job on a new thread; the returned handle is set when it ends.
        public WaitHandle[] StartThread()
        {
            ManualResetEvent done = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                try
                {
                    _threadable.Run(this);
                }
                catch (Exception exception)
                {
                    BrariVan.Utility.Common.Logging.Log.Error(exception, "Thread '{0}' failed.", _name);
                }
                finally
                {
                    done.Set();
                }
            });
            thread.Name = _name;
            thread.Priority = Priority;
            thread.IsBackground = IsBackgroundThread;
            thread.Start();
            return new WaitHandle[] { done };
        }
    }
}

namespace BrariVan.Utility.Encryption.Cryptography
{
    // The add-in imports this namespace; no type of it is called.
    public static class CryptographyNamespace
    {
    }
}

namespace BrariVan.Deployment.Common
{
    // The add-in imports this namespace; no type of it is called.
    public static class DeploymentNamespace
    {
    }
}
