// Stand-in for the host program's notification messages and client-side mail: the e-mail server is not rebuilt, a sent message is recorded (table "SentEmail", else a file in the temp folder), written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BrariVan.Core.DataAccess;
using BrariVan.Application.TechnicianClient;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Core.SystemNotification
{
    public class AddressCollection : List<KeyValuePair<string, string>>
    {
        public void Add(string address, string name)
        {
            Add(new KeyValuePair<string, string>(address, name));
        }

        public override string ToString()
        {
            return string.Join("; ", this.Select(a => string.IsNullOrEmpty(a.Value) ? a.Key : a.Value + " <" + a.Key + ">"));
        }
    }

    public static class Email
    {
        private static string Describe(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            try
            {
                dynamic address = value;
                return Convert.ToString(address.Address);
            }
            catch (Exception)
            {
                return Convert.ToString(value);
            }
        }

        public static void SendClientSideMapiMailMessage(Message message)
        {
            string from = Describe(message.FromAddress);
            string to = message.ToAddresses.ToString();
            string attachments = string.Join("; ", message.Attachments.Select(a =>
            {
                try
                {
                    dynamic attachment = a;
                    return Convert.ToString(attachment.FileName);
                }
                catch (Exception)
                {
                    return Convert.ToString(a);
                }
            }));
            try
            {
                using (DBSession session = DBSession.OpenNew(BrariVan.Application.Framework.AOM.TDE.Credentials).Connect())
                {
                    session.Execute(
                    "INSERT INTO \"SentEmail\" (\"SentDate\", \"FromAddress\", \"ToAddresses\", \"Subject\", \"Body\", \"Attachments\") VALUES (now(), @p0, @p1, @p2, @p3, @p4)",
                    from, to, message.Subject ?? string.Empty, message.Body ?? string.Empty, attachments);
                }
            }
            catch (Exception exception)
            {
                Log.Warn(exception, "SentEmail table not usable; recording the message in a file.");
                string file = Path.Combine(Path.GetTempPath(), "brarivan-sent-email.log");
                File.AppendAllText(file, string.Format("{0:u}\tFrom: {1}\tTo: {2}\tSubject: {3}\tAttachments: {4}{5}",
                    DateTime.Now, from, to, message.Subject, attachments, Environment.NewLine));
            }
        }
    }
}

namespace BrariVan.Application.TechnicianClient
{
    using BrariVan.Core.SystemNotification;

    // In the enclosing namespace of the add-in's files: they also import System.Windows.Forms, whose Message would be ambiguous.
    public class Message
    {
        public Message()
        {
            ToAddresses = new AddressCollection();
            Attachments = new List<object>();
        }

        public object FromAddress { get; set; }

        public AddressCollection ToAddresses { get; private set; }

        public List<object> Attachments { get; private set; }

        public string Subject { get; set; }

        public string Body { get; set; }
    }
}
