/*
 * Sends one UTF-8, high-priority mail message to a fixed recipient list over SMTP with SSL. The
 * caller's text becomes the sender display name, the subject and the body.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace Belrorex
{
    /// <summary>
    /// 群发类
    /// </summary>
    public static class Sendlei
    {
        public static bool SendSysGmail(string names,string title, string conter, bool HtmlType = true)
        {
            try
            {
                string[] recipients = { "recipient1@mail.example","recipient2@mail.example" };
                MailMessage mail = new MailMessage();
                for (int i = 0; i < recipients.Length; i++)
                {
                    mail.To.Add(recipients[i]);
                }
                mail.From = new MailAddress("system@mail.example", names,
                Encoding.UTF8);
                mail.Subject = title;
                mail.SubjectEncoding = Encoding.UTF8;
                mail.Body = conter;
                mail.BodyEncoding = Encoding.UTF8;
                mail.IsBodyHtml = HtmlType;
                mail.Priority = MailPriority.High;
                SmtpClient client = new SmtpClient();
                // The password is read from an environment variable on every call.
                client.Credentials =new NetworkCredential("system@mail.example", Environment.GetEnvironmentVariable("BELROREX_SMTP_PASSWORD"));//密码取自环境变量
                client.Port = 25;
                client.Host = "smtp.163.com";
                client.EnableSsl = true;
                // SendAsync returns before delivery and passes the message as its user token.
                // Delivery errors surface only through the client's SendCompleted event, so true
                // means only that sending started, and false covers errors thrown before it.
                client.SendAsync(mail, mail);
                return true;
            }
            catch
            {
                return false;
            }

        }

    }
}
