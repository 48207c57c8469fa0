/*
 * Points Serilog's static global logger at a daily-rolling file inside a given folder, then wraps
 * the Info, Error and Warning levels. Each wrapper labels its message with the calling file's name
 * (without extension) and member, both as a text prefix and as structured properties. All wrappers
 * write through Log.Logger, so InitLogging must run first or events go to whatever logger that
 * holds.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Serilog;

namespace CALMENO.Logging
{
    public class Logger
    {
        internal string _Path { get; set; }

        public Logger(string path)
        {
            // Only the folder comes from the caller; the file name is fixed.
            _Path = Path.Combine(path, "log.txt");
        }

        public void InitLogging()
        {
            Log.Logger = new LoggerConfiguration()
                .MinimumLevel.Debug()
                .WriteTo.File(path: _Path,
                              outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}",
                              rollingInterval: RollingInterval.Day,
                              retainedFileCountLimit: 7)
                .CreateLogger();

            Log.Information("Started new serilogger {SERILOG} on file {FILE}", Log.Logger, _Path);
        }

        public void LogInfo(string info = null, object obj = null, [CallerFilePath] string callerFilePath = null, [CallerMemberName] string callerMemberName = null)
        {
            var fileInfo = Path.GetFileNameWithoutExtension(callerFilePath);
            // A call from Worker.cs in Run with "done" yields "[Worker : Run] done"; the text is a
            // Serilog message template, so braces in it act as placeholders.
            info = "[" + fileInfo + " : " + callerMemberName + "] " + info;

            Log.Logger.ForContext("Caller", fileInfo)
                      .ForContext("Member", callerMemberName)
                      .ForContext("Attachment", obj, destructureObjects: true)
                      .Information(info);
        }

        /// <summary>
        /// A null message leaves only the caller prefix, since concatenating null adds nothing.
        /// </summary>
        public void LogError(Exception exception, [CallerFilePath] string callerFilePath = null, [CallerMemberName] string callerMemberName = null, string message = null)
        {
            var fileInfo = Path.GetFileNameWithoutExtension(callerFilePath);
            message = "[" + fileInfo + " : " + callerMemberName + "] " + message;

            Log.Logger.ForContext("Caller", fileInfo)
                      .ForContext("Member", callerMemberName)
                      .Error(exception, message);
        }

        public void LogError(string message, [CallerFilePath] string callerFilePath = null, [CallerMemberName] string callerMemberName = null)
        {
            var fileInfo = Path.GetFileNameWithoutExtension(callerFilePath);
            message = "[" + fileInfo + " : " + callerMemberName + "] " + message;

            Log.Logger.ForContext("Caller", fileInfo)
                      .ForContext("Member", callerMemberName)
                      .Error(message );
        }

        /// <summary>
        /// Same prefix and properties as the error overloads, at Warning level.
        /// </summary>
        public void LogWarning(string message, [CallerFilePath] string callerFilePath = null, [CallerMemberName] string callerMemberName = null)
        {
            var fileInfo = Path.GetFileNameWithoutExtension(callerFilePath);
            message = "[" + fileInfo + " : " + callerMemberName + "] " + message;

            Log.Logger.ForContext("Caller", fileInfo)
                      .ForContext("Member", callerMemberName)
                      .Warning(message);
        }
    }
}
