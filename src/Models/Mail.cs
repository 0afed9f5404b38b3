using System.Net.Mail;
using Uploader.Properties;

namespace Uploader.BLL.Models
{
    /// <summary>
    /// Sends the error reports by mail, to the server, port and addresses in the settings.
    /// </summary>
    class Mail
    {
        public string MailSubject { get; set; }
        public string MailBody { get; set; }

        public void SendtEmail(string subject, string body)
        {
            using (MailMessage msg = new MailMessage(Settings.Default.MailFrom, Settings.Default.MailTo, subject, body))
            using (SmtpClient client = new SmtpClient(Settings.Default.MailServer, Settings.Default.MailPort))
            {
                msg.IsBodyHtml = true;
                client.Send(msg);
            }
        }
    }
}
