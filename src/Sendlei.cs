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
                string[] maileadd = { "recipient1@mail.example","recipient2@mail.example" };
                MailMessage Gamield = new MailMessage();
                for (int vu = 0; vu < maileadd.Length; vu++)
                {
                    Gamield.To.Add(maileadd[vu]);
                }
                Gamield.From = new MailAddress("system@mail.example", names,
                Encoding.UTF8);
                Gamield.Subject = title;
                Gamield.SubjectEncoding = Encoding.UTF8;
                Gamield.Body = conter;
                Gamield.BodyEncoding = Encoding.UTF8;
                Gamield.IsBodyHtml = HtmlType;
                Gamield.Priority = MailPriority.High;
                SmtpClient client = new SmtpClient();
                client.Credentials =new NetworkCredential("system@mail.example", Environment.GetEnvironmentVariable("BELROREX_SMTP_PASSWORD"));//密码取自环境变量
                client.Port = 25;
                client.Host = "smtp.163.com";
                client.EnableSsl = true;
                object userState = Gamield;
                client.SendAsync(Gamield, userState);
                return true;
            }
            catch
            {
                return false;
            }

        }

    }
}
