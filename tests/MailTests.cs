/*
 * Sends an alert through SendSysGmail and checks the delivered message, and also checks that a
 * subject containing a line break is refused. The first test requires the mail host name to
 * resolve only to loopback, so no mail leaves the machine, and it reads the result from the local
 * Maildir.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Xunit;

namespace Belrorex.Tests
{
    public class MailTests
    {
        /// <summary>
        /// The Maildir that stubs/setup.sh gives the stand-in mail server
        /// </summary>
        private const string Maildir = "/var/mail/belrorex/new";

        [Fact]
        public void AlertMailReachesBothRecipients()
        {
            IPAddress[] addresses = Dns.GetHostAddresses("smtp.163.com");
            Assert.True(addresses.Length > 0 && addresses.All(IPAddress.IsLoopback),
                "smtp.163.com must resolve only to this machine: run stubs/setup.sh");

            // A unique subject picks out this run's message among any others in the Maildir.
            string subject = "site down " + Guid.NewGuid().ToString("N");
            Assert.True(Sendlei.SendSysGmail("网站监控", subject, "<b>http://site.example</b> gives no answer"));
            string mail = null;
            // Checks up to 60 times at 500 ms, about 30 seconds, because the message may arrive
            // after SendSysGmail returns.
            for (int i = 0; i < 60 && mail == null; i++)
            {
                Thread.Sleep(500);
                mail = Directory.Exists(Maildir) ? Directory.GetFiles(Maildir).Select(File.ReadAllText).FirstOrDefault(m => m.Contains(subject)) : null;
            }
            Assert.NotNull(mail);
            Assert.Contains("<system@mail.example>", mail);
            Assert.Contains("To: recipient1@mail.example, recipient2@mail.example", mail);
            Assert.Contains("Subject: " + subject, mail);
            Assert.Contains("Content-Type: text/html", mail);
        }

        [Fact]
        public void SubjectWithALineBreakIsRefused()
        {
            // A CR LF in the subject could start extra header lines, so the call must return false
            // instead of sending.
            Assert.False(Sendlei.SendSysGmail("网站监控", "site\r\ndown", "body"));
        }
    }
}
