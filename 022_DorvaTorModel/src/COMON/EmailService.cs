/*
 * Sends an email over SMTP through one of two routes chosen by the uzyjSsl flag. Without it, a
 * System.Net.Mail message is built from the sender, optional reply-to, semicolon-separated
 * To/CC/BCC lists, subject, body and attachment paths, then sent with SmtpClient. Failures there
 * are caught, and the method returns false with the exception message in error. With uzyjSsl,
 * WysilSsl builds a System.Web.Mail message configured through CDO fields and sends it with the
 * static SmtpMail. Exceptions from that route propagate to the caller, and error stays empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.COMON
{
    public static class EmailService
    {
        /// <summary>
        /// Shorter overload that passes false for both uzyjTls and uzyjSsl, so mail goes out over a
        /// plain SmtpClient connection with EnableSsl off.
        /// </summary>
        public static bool Wyslij(string msgOd, string msgDo, string replyTo, string msgDw, string msgUdw,
            string msgTemat, string msgTresc, string srvServer, string srvUser, string srvPassword, int srvPort,
            int timeout, List<string> zalaczanePliki, bool czyHtml, out string error)
        {
            return Wyslij(msgOd, msgDo, replyTo, msgDw, msgUdw, msgTemat, msgTresc, srvServer, srvUser, srvPassword, srvPort, false, false, timeout, zalaczanePliki, czyHtml, out error);
        }

        public static bool Wyslij(string msgOd, string msgDo, string replyTo, string msgDw, string msgUdw,
            string msgTemat, string msgTresc, string srvServer, string srvUser, string srvPassword, int srvPort, bool uzyjTls, bool uzyjSsl,
            int timeout, List<string> zalaczanePliki, bool czyHtml, out string error)
        {
            bool wynik = false;
            error = string.Empty;

            // The SSL route returns at once with WysilSsl's result, so none of the SmtpClient
            // setup below runs. WysilSsl takes no replyTo parameter and has no out parameter.
            if (uzyjSsl)
            {
                return WysilSsl(msgOd, msgDo, msgDw, msgUdw,
                    msgTemat, msgTresc, srvServer, srvUser, srvPassword, srvPort,
                    timeout, zalaczanePliki, czyHtml);
            }
            else
            {

                System.Net.Mail.MailMessage songMail = new System.Net.Mail.MailMessage();

                songMail.From = new System.Net.Mail.MailAddress(msgOd);

                if (!string.IsNullOrWhiteSpace(replyTo))
                {
                    songMail.ReplyToList.Add(replyTo);
                }

                System.Net.Mail.SmtpClient client = null;

                // When the string contains a semicolon, it is split with Laczenie.RozlaczStringi
                // and each resulting item is added separately. Otherwise the whole string is added
                // once if it is not blank. CC and BCC below follow the same pattern.
                if (msgDo?.Contains(";") == true)
                {
                    List<string> odbiorcy = Laczenie.RozlaczStringi(msgDo, ';', true, true);
                    foreach (string odbiorca in odbiorcy)
                    {
                        songMail.To.Add(odbiorca);
                    }
                }
                else if (!string.IsNullOrWhiteSpace(msgDo))
                {
                    songMail.To.Add(msgDo);
                }

                if (msgDw?.Contains(";") == true)
                {
                    List<string> odbiorcy = Laczenie.RozlaczStringi(msgDw, ';', true, true);
                    foreach (string odbiorca in odbiorcy)
                    {
                        songMail.CC.Add(odbiorca);
                    }
                }
                else if (!string.IsNullOrWhiteSpace(msgDw))
                {
                    songMail.CC.Add(msgDw);
                }

                if (msgUdw?.Contains(";") == true)
                {
                    List<string> odbiorcy = Laczenie.RozlaczStringi(msgUdw, ';', true, true);
                    foreach (string odbiorca in odbiorcy)
                    {
                        songMail.Bcc.Add(odbiorca);
                    }
                }
                else if (!string.IsNullOrWhiteSpace(msgUdw))
                {
                    songMail.Bcc.Add(msgUdw);
                }

                songMail.Subject = msgTemat;
                songMail.Body = msgTresc;
                songMail.IsBodyHtml = czyHtml;

                // Each path is opened as a file attachment. A missing file makes the Attachment
                // constructor throw before the try block, so that exception reaches the caller
                // instead of being turned into a false result.
                if (zalaczanePliki != null && zalaczanePliki.Any())
                {
                    foreach (string plik in zalaczanePliki)
                    {
                        songMail.Attachments.Add(new System.Net.Mail.Attachment(plik));
                    }
                }

                client = new System.Net.Mail.SmtpClient(srvServer, srvPort);
                // EnableSsl makes SmtpClient use STARTTLS when uzyjTls is set.
                client.EnableSsl = uzyjTls;

                client.UseDefaultCredentials = false;
                // SmtpClient.Timeout is in milliseconds, so a timeout of 30000 allows thirty
                // seconds for the send.
                client.Timeout = timeout;
                client.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                
                client.Credentials = new System.Net.NetworkCredential(srvUser, srvPassword);
                // Only Send is guarded. On success wynik becomes true. On any exception, error
                // receives the message and wynik stays false. The finally block releases the
                // client and the message, and the message's attachments with it, either way.
                try
                {
                    client.Send(songMail);
                    wynik = true;
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }
                finally
                {
                    client.Dispose();
                    songMail.Dispose();
                }
            }


            return wynik;

        }

        /// <summary>
        /// Configures the message through CDO fields rather than SmtpClient properties: server,
        /// port, network delivery, basic authentication with the given user and password, and SSL.
        /// To, Cc and Bcc are set only when not blank and are passed through as raw strings without
        /// splitting.
        /// </summary>
        public static bool WysilSsl(string msgOd, string msgDo, string msgDw, string msgUdw,
            string msgTemat, string msgTresc, string srvServer, string srvUser, string srvPassword, int srvPort,
            int timeout, List<string> zalaczanePliki, bool czyHtml)
        {
            try
            {
                System.Web.Mail.MailMessage mail =
                      new System.Web.Mail.MailMessage();
                mail.Fields.Add("http://schemas.microsoft.com/cdo/configuration/smtpserver", srvServer);
                mail.Fields.Add("http://schemas.microsoft.com/cdo/configuration/smtpserverport", srvPort);
                mail.Fields.Add("http://schemas.microsoft.com/cdo/configuration/sendusing", "2"); //sendusing: cdoSendUsingPort, value 2, for sending the message using the network.
                mail.Fields.Add("http://schemas.microsoft.com/cdo/configuration/smtpauthenticate", "1"); //smtpauthenticate: Basic (clear-text) authentication, value 1. When using this, you must also set the sendusername and sendpassword fields.
                mail.Fields.Add("http://schemas.microsoft.com/cdo/configuration/sendusername", srvUser);
                mail.Fields.Add("http://schemas.microsoft.com/cdo/configuration/sendpassword", srvPassword);

                mail.Fields.Add("http://schemas.microsoft.com/cdo/configuration/smtpusessl", "true");

                mail.From = msgOd; //odbiorca powinien mieæ wpisane msgOd ktore musi byæ zdefiniowane na serwerze/u dostawcy us³ugi                        
                if (!string.IsNullOrWhiteSpace(msgDo))
                {
                    mail.To = msgDo;
                }
                if (!string.IsNullOrWhiteSpace(msgDw))
                {
                    mail.Cc = msgDw;
                }
                if (!string.IsNullOrWhiteSpace(msgUdw))
                {
                    mail.Bcc = msgUdw;
                }               
                mail.Subject = msgTemat;
                if (czyHtml)
                {
                    mail.BodyFormat = System.Web.Mail.MailFormat.Html;
                }
                else
                {
                    mail.BodyFormat = System.Web.Mail.MailFormat.Text;
                }
                mail.Body = msgTresc;

                if (zalaczanePliki != null && zalaczanePliki.Any())
                {
                    foreach (string plik in zalaczanePliki)
                    {
                        System.Web.Mail.MailAttachment MyAttachment = new System.Web.Mail.MailAttachment(plik);
                        mail.Attachments.Add(MyAttachment);
                        mail.Priority = System.Web.Mail.MailPriority.Normal;
                    }
                }


                // SmtpMail.SmtpServer is static and shared by the whole process, so this call
                // changes it for any other sender as well. For server "mail" and port 465 it
                // becomes "mail:465".
                System.Web.Mail.SmtpMail.SmtpServer = string.Format("{0}:{1}", srvServer, srvPort);
                System.Web.Mail.SmtpMail.Send(mail);


                return true;

            }
            catch (Exception)
            {
                // Rethrows unchanged, so callers of this route see the original exception rather
                // than a false return.
                throw;
            }            
        }

    }
}
