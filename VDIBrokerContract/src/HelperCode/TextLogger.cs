/*
 * Writes timestamped lines tagged with a log level to a TextWriter, skipping levels below
 * LoggingLevel. Both constructors go through Initialize, which stores the writer and, when New is
 * true, writes a blank line and a start marker. Log and Flush share one lock, so lines from
 * several threads do not interleave.
 */
using System;
using System.IO;
using System.Reflection;

namespace HelperCode
{
    internal class TextLogger
    {
        private TextWriter Writer;
        const LogLevel DefaultLevel = LogLevel.Info;
        public LogLevel LoggingLevel = LogLevel.Info;
        public bool AutoFlush = true;
        public LogLevel AutoFlushLevel = LogLevel.Warning;

        private object Lock = new object();

        public TextLogger(TextWriter Writer, LogLevel LoggingLevel = LogLevel.Info, bool New = true)
        {
            Initialize(Writer, LoggingLevel, New);
        }

        public TextLogger(string FileName, LogLevel LoggingLevel = LogLevel.Info, bool Relative = true, bool Append = true, bool New = true)
        {
            // A relative name is joined to the directory of the executing assembly; that directory
            // is created if missing, then the file is appended to or truncated.
            var FullFileName = !Relative ? FileName :
                Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), FileName);

            var dir = new FileInfo(FullFileName).Directory;
            
            if (!dir.Exists) {

                dir.Create();
            }
            Initialize(Append ? File.AppendText(FullFileName) : File.CreateText(FullFileName), LoggingLevel, New);
        }


        private void Initialize(TextWriter Writer, LogLevel LoggingLevel, bool New)
        {
            this.Writer = Writer;
            this.LoggingLevel = LoggingLevel;
            if (New)
            {
                Writer.WriteLine();
                Writer.WriteLine("{0}: Log started", DateTime.Now.ToString());
                Writer.Flush();
            }
        }

        public void Log(LogLevel Level, string Format, params object[] Args)
        {
            // The level filter runs outside the lock; levels compare by enum value.
            if (Level >= LoggingLevel)
                lock (Lock)
                {
                    Writer.WriteLine("{0}: [{1}] {2}", DateTime.Now.ToString(), Level, String.Format(Format, Args));
                    // With AutoFlush true, the default, every line is flushed; AutoFlushLevel
                    // matters only when AutoFlush is turned off.
                    if (AutoFlush || Level >= AutoFlushLevel)
                    {
                        Writer.Flush();
                    }
                }
        }

        public void Flush()
        {
            lock (Lock)
            {
                Writer.Flush();
            }
        }
    }
}
