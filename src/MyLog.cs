/*
 * Writes timestamped debug and exception lines, appending each to a text file in the current
 * directory. Debug entries also go to Trace listeners, and any error while logging is swallowed so
 * callers never see it.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace MyUserControl
{
    public class MyLog
    {
        /// <summary>
        /// lineNumber and caller are filled in at the call site, so callers pass only the tags and
        /// the message.
        /// </summary>
        public static void d(string tagClass, string tagFunc, string message, [CallerLineNumber] int lineNumber = 0, [CallerMemberName] string caller = null)
        {
            try
            {
                Trace.WriteLine("(" + caller + ")" + lineNumber.ToString() + ": " + message);

                string dt = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");
                string result = string.Empty;
                // A whitespace-only message leaves out the message field and keeps only the time,
                // caller and line.
                if (string.IsNullOrEmpty(message.Trim()))
                {
                    result = string.Format("{0}, caller-> {1}, line->{2}  ", dt, caller, lineNumber);
                }
                else
                {
                    result = string.Format("{0}, caller-> {1}, line->{2}, message-> {3} ", dt, caller, lineNumber, message);
                }
                // Each call opens, appends to and closes the file, creating it if it does not
                // exist.
                File.AppendAllText("debug.log", result + Environment.NewLine);
            }
            catch
            {

            }
        }
        public static void e(string tagClass, string tagFunc, string message)
        {
            try
            {
                // Day-first order with a 24-hour clock, the same format as the debug log.
                string dt = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");
                string result = string.Format("{0}, Exception at {1}, {2}, {3} ", dt, tagClass, tagFunc, message);
                File.AppendAllText("exception.log", result + Environment.NewLine);
            }
            catch
            {

            }
        }
    }
}
