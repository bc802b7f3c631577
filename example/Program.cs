/*
 * Runs each helper once and prints what it returns: a page count, a config file written to the
 * temp folder and read back, an MD5 digest, the machine id, a warning log line, four input checks,
 * and an alert mail reported as queued.
 */
using System;
using System.IO;
using System.Threading;
using Belrorex;

// Calls the library as the monitoring tool would, printing each result.
Console.WriteLine("pages for 21 sites at 10 a page: " + Algorithm.GetNumber_Chu_setNumber(21, 10));

string config = Path.Combine(Path.GetTempPath(), "belrorex-example.ini");
// AppDiv must be set before Wirete, because the appdiv value read back on the next line is the one
// written at that point.
AppNews.AppDiv = Path.GetTempPath();
Console.WriteLine("config written: " + AppNews.Wirete(config));
Console.WriteLine("config appname: " + AppNews.Red(config, "appname") + ", edition " + AppNews.Red(config, "edition") + ", appdiv " + AppNews.Red(config, "appdiv"));

Console.WriteLine("md5 of abc: " + Encryption.getMd5Hash("abc"));
Console.WriteLine("machine id: " + Hardware.GetConGuiID);

string log = Path.Combine(Path.GetTempPath(), "belrorex-example.log");
LogOperation.WarningLog_Add(log, "http://site.example", "no answer");
Console.Write("warning log: " + File.ReadAllText(log));

Console.WriteLine("checks: email " + Testing.IcEmail("user@mail.example") + ", web " + Testing.IcWeb("http://site.example")
    + ", mobile " + Testing.IcTel("13812345678") + ", whole number " + Testing.IcNumberUn("-5"));

Console.WriteLine("alert mail queued: " + Sendlei.SendSysGmail("网站监控", "site down", "<b>http://site.example</b> gives no answer"));
Thread.Sleep(3000);
