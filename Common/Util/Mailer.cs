using System.Net;
using System.Net.Mail;
using System.Text;

namespace Common.Util
{
    /// <summary>
    /// Sends a plain-text mail through an SMTP server.
    /// </summary>
    public class Mailer
    {
        /// <summary>
        /// SMTP server host name.
        /// </summary>
        public string Server { get; set; }

        /// <summary>
        /// SMTP server port.
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// Whether the connection uses SSL/TLS.
        /// </summary>
        public bool UseSSL { get; set; }

        /// <summary>
        /// User name for SMTP authentication; empty sends without authentication.
        /// </summary>
        public string UserID { get; set; }

        /// <summary>
        /// Password for SMTP authentication.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Sender address.
        /// </summary>
        public string From { get; set; }

        /// <summary>
        /// Recipient address (several may be separated by commas).
        /// </summary>
        public string To { get; set; }

        /// <summary>
        /// Sends the mail. Failures are thrown (SmtpException, FormatException, ...).
        /// </summary>
        public void Send(string subject, string body)
        {
            using (MailMessage message = new MailMessage(From, To, subject, body))
            using (SmtpClient client = new SmtpClient(Server, Port))
            {
                message.SubjectEncoding = Encoding.UTF8;
                message.BodyEncoding = Encoding.UTF8;

                client.DeliveryMethod = SmtpDeliveryMethod.Network;
                client.EnableSsl = UseSSL;
                if (!string.IsNullOrEmpty(UserID))
                {
                    client.Credentials = new NetworkCredential(UserID, Password);
                }
                client.Send(message);
            }
        }
    }
}
