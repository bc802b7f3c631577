/*
 * Exercises the helpers that touch this machine: writing and reading the config file, the hardware
 * fingerprint, the daily warning log, and ending a process by name. Each test works in a freshly
 * created temp directory, so runs do not see each other's files.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Belrorex.Tests
{
    public class MachineTests
    {
        [Fact]
        public void ConfigIsWrittenAndReadBack()
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            string file = Path.Combine(dir, "app.ini");
            AppNews.AppDiv = dir;
            Assert.True(AppNews.Wirete(file));
            Assert.Equal("王小明", AppNews.Red(file, "author"));
            Assert.Equal("网站监控工具", AppNews.Red(file, "appname"));
            Assert.Equal("2.2", AppNews.Red(file, "edition"));
            Assert.Equal(dir, AppNews.Red(file, "appdiv"));
            // A key that is not in the file reads as an empty string instead of failing.
            Assert.Equal("", AppNews.Red(file, "missing"));
        }

        [Fact]
        public void FingerprintIsReadFromThisMachine()
        {
            Assert.NotEmpty(Hardware.GetHaidDisk);
            Assert.NotEmpty(Hardware.GetCpuID);
            Assert.NotEmpty(Hardware.GetMac);
            string id = Hardware.GetConGuiID;
            // The id is 32 lower-case hex digits, the form of an MD5 digest, and it is the same on
            // every call.
            Assert.Matches("^[0-9a-f]{32}$", id);
            Assert.Equal(id, Hardware.GetConGuiID);
            // Rules out the id being the digest of empty input.
            Assert.NotEqual(Encryption.MD5Encrypt(""), id);
        }

        [Fact]
        public void WarningLogAppendsTheSameDayAndStartsAfreshOnANewDay()
        {
            string path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "warning.log");
            LogOperation.WarningLog_Add(path, "site", "down");
            LogOperation.WarningLog_Add(path, "site", "slow");
            string[] lines = File.ReadAllLines(path);
            Assert.Equal(2, lines.Length);
            Assert.StartsWith(DateTime.Now.ToShortDateString() + " ", lines[0]);
            Assert.EndsWith("down", lines[0]);
            Assert.EndsWith("slow", lines[1]);

            // Replaces the log with one line dated yesterday. The next add must drop it, so the
            // log keeps only the current day's warnings.
            File.WriteAllText(path, DateTime.Now.AddDays(-1) + "             site                 old\r\n");
            LogOperation.WarningLog_Add(path, "site", "new");
            Assert.EndsWith("new", Assert.Single(File.ReadAllLines(path)));
        }

        [Fact]
        public void PrKillEndsTheProcessOfThatName()
        {
            // A random name means PrKill cannot match any other process on the machine.
            string name = "bx" + Guid.NewGuid().ToString("N").Substring(0, 10);
            string program = Path.Combine(Directory.CreateTempSubdirectory().FullName, name);
            // Running a copy of sleep under the new name gives a process known by that name.
            File.Copy("/bin/sleep", program);
            using Process sleeper = Process.Start(program, "60");
            garvodorProcess.PrKill(name);
            // Allows up to ten seconds for the ended process to exit.
            Assert.True(sleeper.WaitForExit(10000));
        }
    }
}
