// Stand-in for the host program's application errors, validators, reporting commands, network services and small helpers, written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.Framework.AOM
{
    [Serializable]
    public class ApplicationErrorException : BaseException
    {
        public ApplicationErrorException(ErrorCode code, params object[] parameters)
            : base(code, parameters)
        {
        }

        public ApplicationErrorException(Exception wrappedException, ErrorCode code, params object[] parameters)
            : base(wrappedException, code, parameters)
        {
        }

        protected ApplicationErrorException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    [Serializable]
    public class CommandException : BaseException
    {
        public CommandException(ErrorCode code, params object[] parameters)
            : base(code, parameters)
        {
        }

        protected CommandException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    public class BaseValidator
    {
        public string ErrorMessage { get; set; }
    }

    public class CustomValidator : BaseValidator
    {
        public delegate void ValidatingEventHandler(object sender, ValidatingCancelEventArgs e);
    }

    // Runs a custom validation when the control loses focus; a failed one shows its message beside the control.
    public static class ValidatorManager
    {
        private static readonly Dictionary<Form, ErrorProvider> _providers = new Dictionary<Form, ErrorProvider>();

        public static void RegisterCustomValidator(Form form, Control control, int errorMessageMetadataId, CustomValidator.ValidatingEventHandler handler)
        {
            CustomValidator validator = new CustomValidator();
            control.Validating += (sender, e) =>
            {
                validator.ErrorMessage = null;
                ValidatingCancelEventArgs args = new ValidatingCancelEventArgs();
                handler(validator, args);
                bool failed = args.Cancel || args.ValidationStatus != ControlValidationStatus.Valid;
                ErrorProvider provider = GetProvider(form ?? control.FindForm());
                if (failed)
                {
                    string message = string.IsNullOrEmpty(validator.ErrorMessage)
                        ? BrariVan.Core.Localization.Localizer.Marker(errorMessageMetadataId)
                        : validator.ErrorMessage;
                    if (provider != null)
                    {
                        provider.SetError(control, message);
                    }
                    e.Cancel = true;
                }
                else if (provider != null)
                {
                    provider.SetError(control, string.Empty);
                }
            };
        }

        private static ErrorProvider GetProvider(Form form)
        {
            if (form == null)
            {
                return null;
            }
            ErrorProvider provider;
            if (!_providers.TryGetValue(form, out provider))
            {
                provider = new ErrorProvider();
                provider.ContainerControl = form;
                _providers[form] = provider;
                form.Disposed += (sender, e) =>
                {
                    _providers.Remove(form);
                    provider.Dispose();
                };
            }
            return provider;
        }
    }

    // What the reporting module previews next.
    public static class ReportingCommand
    {
        public static string ActiveModule { get; set; }

        public static object SelectedReport { get; set; }
    }

    // No report engine: a preview is recorded as a request in "ReportRequest".
    [CommandHandler("PreviewReport")]
    public class PreviewReportCommand : ApplicationCommand
    {
        public PreviewReportCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            if (ReportingCommand.SelectedReport == null)
            {
                BrariVan.Utility.Common.Logging.Log.Warn("PreviewReport: no report selected.");
                return;
            }
            using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
            {
                session.Execute("INSERT INTO \"ReportRequest\" (\"ReportKey\", \"Payload\", \"Requester\") VALUES (@p0, @p1, @p2)",
                    Convert.ToString(ReportingCommand.SelectedReport), "preview " + ReportingCommand.ActiveModule, TDE.Session.ClientLoginName);
            }
        }

        public override object Clone()
        {
            PreviewReportCommand clone = new PreviewReportCommand(Module);
            CloneProperties(clone);
            return clone;
        }
    }

    // Windows network domains seen from this machine: the machine's own domain when it has one.
    public class NetworkServices
    {
        public List<string> NetworkDomains
        {
            get
            {
                List<string> domains = new List<string>();
                string domain = IPGlobalProperties.GetIPGlobalProperties().DomainName;
                if (!string.IsNullOrEmpty(domain) && domain != "(none)")
                {
                    domains.Add(domain);
                }
                return domains;
            }
        }
    }

    public static class ApplicationService
    {
        public const string RemoteGuest = "RemoteGuest";
    }
}

namespace BrariVan.Utility.Common
{
    // Writes key=value lines of [section]s of an INI file.
    public class INIWrapper
    {
        private readonly string _path;

        public INIWrapper(string path)
        {
            _path = path;
        }

        public void WriteINIValue(string section, string key, string value)
        {
            List<string> lines = File.Exists(_path) ? File.ReadAllLines(_path).ToList() : new List<string>();
            string header = "[" + section + "]";
            int start = lines.FindIndex(l => l.Trim().Equals(header, StringComparison.OrdinalIgnoreCase));
            if (start < 0)
            {
                lines.Add(header);
                lines.Add(key + "=" + value);
            }
            else
            {
                int end = lines.FindIndex(start + 1, l => l.Trim().StartsWith("["));
                if (end < 0)
                {
                    end = lines.Count;
                }
                int existing = lines.FindIndex(start + 1, end - start - 1,
                    l => l.Split('=')[0].Trim().Equals(key, StringComparison.OrdinalIgnoreCase));
                if (existing >= 0)
                {
                    lines[existing] = key + "=" + value;
                }
                else
                {
                    lines.Insert(end, key + "=" + value);
                }
            }
            File.WriteAllLines(_path, lines, Encoding.Default);
        }
    }
}
