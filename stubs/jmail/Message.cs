// Stand-in for the COM mail component jmail (jmail.Message / jmail.MessageClass), written for this project from its callers:
// it builds the message and sends it with System.Net.Mail through the server it is given;
// web.config's system.net/mailSettings may deliver it into a pickup folder instead (Mono's SmtpClient ignores that
// setting and takes only absolute folders, so it is applied here, a relative folder taken from the working directory).
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Configuration;
using System.Net.Mail;
using System.Text;

namespace jmail
{
    public class Message
    {
        private readonly MailMessage mail = new MailMessage();

        public string From { get; set; }
        public string Subject { get; set; }
        public string HTMLBody { get; set; }
        public string ContentType { get; set; }
        public string Charset { get; set; }
        public string MailServerUserName { get; set; }
        public string MailServerPassWord { get; set; }

        public void AddRecipient(string email, string name = null, string pgpKey = null)
        {
            mail.To.Add(new MailAddress(email, name ?? ""));
        }

        public bool Send(string mailServer, bool enque)
        {
            mail.From = new MailAddress(From);
            mail.Subject = Subject;
            mail.Body = HTMLBody;
            mail.IsBodyHtml = ContentType == "text/html";
            mail.BodyEncoding = mail.SubjectEncoding = Encoding.GetEncoding(Charset ?? "utf-8");
            SmtpClient client = new SmtpClient(mailServer);
            client.Credentials = new NetworkCredential(MailServerUserName, MailServerPassWord);
            SmtpSection cfg = ConfigurationManager.GetSection("system.net/mailSettings/smtp") as SmtpSection;
            if (cfg != null && cfg.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory)
            {
                string dir = Path.GetFullPath(cfg.SpecifiedPickupDirectory.PickupDirectoryLocation);
                Directory.CreateDirectory(dir);
                client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                client.PickupDirectoryLocation = dir;
            }
            client.Send(mail);
            return true;
        }
    }

    public class MessageClass : Message
    {
    }
}
