///////////////////////////////////////////////////////////////////////////
// LoggerTests.cs   Tests of the loggers and of the default Test
///////////////////////////////////////////////////////////////////////////

using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TestHarness
{
    /// <summary>
    /// Each test here swaps Console.Out or the current directory, which the whole process shares,
    /// so the assembly attribute above turns off parallel runs.
    /// </summary>
    public class LoggerTests
    {
        // Runs action with the console redirected and returns what it printed
        public static string console(Action action)
        {
            TextWriter original = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            // The finally puts the original writer back even when the action throws, so later
            // output does not land in a discarded StringWriter.
            try { action(); } finally { Console.SetOut(original); }
            return output.ToString();
        }

        [Fact]
        public void ConsoleLoggerWritesTextToConsole()
        {
            // Carriage returns are stripped so the expected "  logged\n" also matches where line
            // ends are "\r\n".
            Assert.Equal("  logged\n", console(() => new ConsoleLogger().log("  logged")).Replace("\r", ""));
        }

        [Fact]
        public void MemoryLoggerReturnsAllThatWasLogged()
        {
            MemoryLogger ml = new MemoryLogger();
            ml.log("first");
            Assert.Equal("first", new string(ml.getData()));
            ml.log(" second");
            // getData returns everything logged so far, joined with no separator: "first" then "
            // second" gives "first second".
            Assert.Equal("first second", new string(ml.getData()));
        }

        [Fact]
        public void FileLoggerCreatesThenAppendsWithoutNewlines()
        {
            // A fresh random folder means TestResults.txt does not exist yet, so the first log
            // call must create it.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // FileLogger writes to the relative name TestResults.txt, so the current directory
            // decides where the file goes.
            Directory.SetCurrentDirectory(folder);
            FileLogger fl = new FileLogger();
            fl.log("first line");
            fl.log("second\n line\n");
            // Each log call becomes its own line, but newlines inside a message are dropped:
            // "second\n line\n" is read back as "second line".
            Assert.Equal(new[] { "first line", "second line" }, File.ReadAllLines("TestResults.txt"));
        }

        [Fact]
        public void DefaultTestSucceeds()
        {
            bool result = false;
            // The result is captured inside the lambda because console returns only the printed
            // text.
            string output = console(() => result = new Test().test());
            Assert.True(result);
            Assert.Contains("Default test invoked in TestHarness.Test", output);
        }
    }
}
