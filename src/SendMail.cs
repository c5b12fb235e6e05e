/*
 * Sends one HTML message synchronously from SMTP_FROM to para. A missing or non-numeric SMTP_PORT
 * makes int.Parse throw before anything is sent, and the client gets no credentials or SSL
 * setting.
 */
using System.Configuration;
using System.Net.Mail;
using System.Text;

namespace JalveNor
{
    // HTML e-mail through the SMTP server set in App.config (host, port, sender).
    public static class SendMail
    {
        public static void SendEmailHtml(string para, string assunto, string html)
        {
            var cfg = ConfigurationManager.AppSettings;
            using (var msg = new MailMessage(cfg["SMTP_FROM"], para, assunto, html) { IsBodyHtml = true, BodyEncoding = new UTF8Encoding(false), SubjectEncoding = Encoding.UTF8 })
            using (var smtp = new SmtpClient(cfg["SMTP_HOST"], int.Parse(cfg["SMTP_PORT"])))
                smtp.Send(msg);
        }
    }
}
