// Stand-in for the Gurock.SmartInspect logging library, which no package registry serves:
// only the members the parts call, each writing one line to standard output.
using System;

namespace Gurock.SmartInspect
{
    /// <summary>
    /// Writes each log call as one line, the level and the text, to standard output.
    /// </summary>
    public class Session
    {
        public void EnterMethod(string methodName)
        {
            Write("Debug", "Enter " + methodName);
        }

        public void LeaveMethod(string methodName)
        {
            Write("Debug", "Leave " + methodName);
        }

        public void LogMessage(string title)
        {
            Write("Message", title);
        }

        public void LogBool(string name, bool value)
        {
            Write("Message", name + " = " + value);
        }

        public void LogString(string name, string value)
        {
            Write("Message", name + " = " + value);
        }

        public void LogWarning(string title)
        {
            Write("Warning", title);
        }

        public void LogError(string title)
        {
            Write("Error", title);
        }

        public void LogException(Exception exception)
        {
            Write("Error", exception.GetType().FullName + ": " + exception.Message);
        }

        private static void Write(string level, string text)
        {
            Console.WriteLine(level + ": " + text);
        }
    }
}
