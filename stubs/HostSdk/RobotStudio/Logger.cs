// Stand-in for the simulation host's SDK: the host's output log. Messages are kept in memory and
// printed to the console.
using System;
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.RobotStudio
{
    public enum LogMessageSeverity
    {
        Information,
        Warning,
        Error
    }

    public class LogMessage
    {
        public LogMessage(string text, string category = null, LogMessageSeverity severity = LogMessageSeverity.Information)
        {
            Text = text;
            Category = category;
            Severity = severity;
        }

        public LogMessage(string text, LogMessageSeverity severity) : this(text, null, severity)
        {
        }

        public string Text { get; private set; }
        public string Category { get; private set; }
        public LogMessageSeverity Severity { get; private set; }

        public override string ToString()
        {
            return "[" + Severity + "] " + (string.IsNullOrEmpty(Category) ? "" : Category + ": ") + Text;
        }
    }

    public static class Logger
    {
        private static readonly List<LogMessage> _messages = new List<LogMessage>();

        /// <summary>The caption shown for each message category.</summary>
        public static IDictionary<string, string> CategoryCaptions { get; } = new Dictionary<string, string>();

        /// <summary>Every message added so far, oldest first.</summary>
        public static IList<LogMessage> Messages
        {
            get { lock (_messages) return _messages.ToArray(); }
        }

        public static void AddMessage(string text)
        {
            AddMessage(new LogMessage(text));
        }

        public static void AddMessage(LogMessage message)
        {
            lock (_messages) _messages.Add(message);
            Console.WriteLine(message);
        }
    }
}
