// Stand-in for Microsoft Outlook automation (Microsoft.Office.Interop.Outlook): no mail client is started.
// MailItem.Send writes the message, with its attachments, as an .eml file into the outbox folder
// named by the environment variable OUTLOOK_OUTBOX (default ~/Outlook/Outbox). Only the members the program uses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using System.Text;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlDefaultFolders { olFolderOutbox = 4, olFolderSentMail = 5, olFolderInbox = 6 }

    public enum OlItemType { olMailItem = 0 }

    public enum OlImportance { olImportanceLow = 0, olImportanceNormal = 1, olImportanceHigh = 2 }

    public enum OlAttachmentType { olByValue = 1 }

    public class Application
    {
        public NameSpace GetNamespace(string Type) { return new NameSpace(); }

        public MailItem CreateItem(OlItemType ItemType) { return new MailItem(); }
    }

    public class NameSpace
    {
        /// <summary>
        /// Every folder type gives the same empty object, where Outlook returns the mailbox folder
        /// asked for.
        /// </summary>
        public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType) { return new MAPIFolder(); }
    }

    public class MAPIFolder { }

    public class MailItem
    {
        public string Subject { get; set; }
        public string HTMLBody { get; set; }
        public string To { get; set; }
        public OlImportance Importance { get; set; } = OlImportance.olImportanceNormal;
        public Attachments Attachments { get; } = new Attachments();

        public void Send()
        {
            string bandeja = Environment.GetEnvironmentVariable("OUTLOOK_OUTBOX");
            if (string.IsNullOrEmpty(bandeja))
                bandeja = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Outlook", "Outbox");
            Directory.CreateDirectory(bandeja);
            using (MailMessage mensaje = new MailMessage())
            {
                // The sender is the Windows user name at localhost, not the Outlook account's
                // address.
                mensaje.From = new MailAddress(Environment.UserName + "@localhost");
                foreach (string destino in (To ?? "").Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                    mensaje.To.Add(destino.Trim());
                mensaje.Subject = Subject ?? "";
                mensaje.Body = HTMLBody ?? "";
                mensaje.IsBodyHtml = true;
                mensaje.SubjectEncoding = Encoding.UTF8;
                mensaje.BodyEncoding = new UTF8Encoding(false);
                mensaje.Priority = Importance == OlImportance.olImportanceHigh ? MailPriority.High
                    : Importance == OlImportance.olImportanceLow ? MailPriority.Low : MailPriority.Normal;
                foreach (Attachment adjunto in Attachments.Lista)
                    mensaje.Attachments.Add(new System.Net.Mail.Attachment(adjunto.PathName));
                using (SmtpClient cliente = new SmtpClient())
                {
                    cliente.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                    cliente.PickupDirectoryLocation = bandeja;
                    cliente.Send(mensaje);
                }
            }
        }
    }

    public class Attachments
    {
        internal readonly List<Attachment> Lista = new List<Attachment>();

        /// <summary>
        /// Type, Position and DisplayName are ignored, and the file is read only at Send, while
        /// Outlook copies it into the item when it is added.
        /// </summary>
        public Attachment Add(object Source, object Type = null, object Position = null, object DisplayName = null)
        {
            Attachment adjunto = new Attachment((string)Source);
            Lista.Add(adjunto);
            return adjunto;
        }
    }

    public class Attachment
    {
        internal Attachment(string pathName) { PathName = pathName; }

        public string PathName { get; }
    }
}
