/*
 * Checks that Logger, once initialized over a fresh temporary directory, writes info, warning,
 * error and exception entries to its daily log file. Each entry should carry its level, then the
 * calling file's name and member name, then the message.
 */
using System;
using System.IO;
using System.Linq;
using CALMENO.Logging;
using Serilog;
using Xunit;

namespace CALMENO.Tests
{
    public class LoggingTests
    {
        [Fact]
        public void EntriesReachTheDaysFileWithCallerFileAndMember()
        {
            var dir = Directory.CreateTempSubdirectory("calmeno-log-").FullName;
            var log = new Logger(dir);
            log.InitLogging();

            log.LogInfo("info line");
            log.LogWarning("warning line");
            log.LogError("error line");
            log.LogError(new InvalidOperationException("boom"), message: "exception line");
            // Flushes and closes Serilog's shared logger, so that every entry is on disk before
            // the files are read.
            Log.CloseAndFlush();

            // The file is named by day (log20260101.txt); a run over midnight may leave two.
            var text = string.Concat(Directory.GetFiles(dir, "log*.txt").Select(File.ReadAllText));
            // The directory is removed before the assertions, so a failing assert does not leave
            // it behind.
            Directory.Delete(dir, true);
            const string prefix = "[LoggingTests : EntriesReachTheDaysFileWithCallerFileAndMember] ";
            Assert.Contains("[INF] " + prefix + "info line", text);
            Assert.Contains("[WRN] " + prefix + "warning line", text);
            Assert.Contains("[ERR] " + prefix + "error line", text);
            Assert.Contains("[ERR] " + prefix + "exception line", text);
            // The exception passed to LogError is written out with its type and message, not only
            // the accompanying text.
            Assert.Contains("System.InvalidOperationException: boom", text);
        }
    }
}
