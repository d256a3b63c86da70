/*
 * Exercises MyLog's debug and exception logging as control code calls it, checking the trace
 * output and the lines appended to debug.log and exception.log. The constructor moves each test
 * into a new temporary folder, and Line captures the caller's line number for comparison.
 */
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

namespace MyUserControl.Tests
{
    /// <summary>
    /// Calls MyLog as control code does, each test in a new current folder.
    /// </summary>
    public class MyLogTests
    {
        private const string Date = @"^\d\d-\d\d-\d{4} \d\d:\d\d:\d\d, ";

        public MyLogTests()
        {
            // A fresh empty folder per test means the relative log paths start empty, so
            // Assert.Single sees only this test's line.
            Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        }

        /// <summary>
        /// Call it on the same line as MyLog.d so both report the same line number.
        /// </summary>
        private static int Line([CallerLineNumber] int lineNumber = 0)
        {
            return lineNumber;
        }

        [Fact]
        public void DebugAppendsCallerLineAndMessageAndTraces()
        {
            StringWriter trace = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener(trace);
            Trace.Listeners.Add(listener);
            MyLog.d("Tag", "Func", "hello"); int line = Line();
            Trace.Listeners.Remove(listener);
            string caller = nameof(DebugAppendsCallerLineAndMessageAndTraces);
            Assert.Contains("(" + caller + ")" + line + ": hello", trace.ToString());
            Assert.Matches(Date + "caller-> " + caller + ", line->" + line + ", message-> hello $", Assert.Single(File.ReadAllLines("debug.log")));
        }

        [Fact]
        public void ExceptionAppendsClassFunctionAndMessage()
        {
            MyLog.e("Tag", "Func", "boom");
            Assert.Matches(Date + "Exception at Tag, Func, boom $", Assert.Single(File.ReadAllLines("exception.log")));
        }

        [Fact]
        public void DebugDropsMessagePartWhenBlankAndLineWhenNull()
        {
            MyLog.d("Tag", "Func", " "); int line = Line();
            MyLog.d("Tag", "Func", null);
            string caller = nameof(DebugDropsMessagePartWhenBlankAndLineWhenNull);
            // The null call must add no line, and the blank message leaves only two spaces after
            // the line number.
            Assert.Matches(Date + "caller-> " + caller + ", line->" + line + "  $", Assert.Single(File.ReadAllLines("debug.log")));
        }

        [Fact]
        public void FailureToWriteThrowsNothing()
        {
            // Folders named like the logs make every write fail, so the test passes only if
            // nothing is thrown.
            Directory.CreateDirectory("debug.log");
            Directory.CreateDirectory("exception.log");
            MyLog.d("Tag", "Func", "hello");
            MyLog.e("Tag", "Func", "boom");
        }
    }
}
