/*
 * Wraps one shared static TextLogger. Init must run before any write, and calling Init again
 * replaces the logger. WriteError and WriteInfo format their text with String.Format and pass it
 * to WriteLogEntry.
 */
namespace CommunicationLib
{
    using HelperCode;
    using System;
    using System.Diagnostics.Eventing.Reader;

    public class VDIBrokerOperationsLogger
    {
        private static TextLogger _logger;

        public static void Init(string fileName)
        {
            // Without a level argument, the logger uses LogLevel.Info.
            _logger = new TextLogger(fileName, LogLevel.Info);
        }

        public static void Init(string fileName, int logLevel)
        {
            // The int is cast to LogLevel without a range check.
            _logger = new TextLogger(fileName, (LogLevel)logLevel);
        }

        public static void WriteLogEntry(int logLevel, string logEntry)
        {
            // Any write made before Init throws EventLogException.
            if (_logger == null)
            {
                throw new EventLogException("Logger is not initialized");
            }

            _logger.Log((LogLevel)logLevel, logEntry);
        }

        public static void WriteError(string format, params object[] args)
        {
            WriteLogEntry(Logger.LogLevel.Error, String.Format(format, args));
        }

        public static void WriteInfo(string format, params object[] args)
        {
            WriteLogEntry(Logger.LogLevel.Info, String.Format(format, args));
        }
    }
}
