///////////////////////////////////////////////////////////////////////////
// TesterTests.cs   Tests of the harness program, Tester and its Loader
///////////////////////////////////////////////////////////////////////////

using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace TestHarness
{
    public class TesterTests
    {
        // the output folder that the build puts Loader.exe and the test DLLs into
        static string outputFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin"));

        [Fact]
        public void HarnessRunsEachDriverWithAFreshResultsFile()
        {
            string results = Path.Combine(outputFolder, "TestResults.txt");
            // A stale line is planted so the test can show the harness starts a new results file
            // rather than appending.
            File.WriteAllText(results, "stale line\n");
            // With the working directory set to the output folder, the "." argument makes
            // Loader.exe search that folder for DLLs.
            ProcessStartInfo start = new ProcessStartInfo("mono", "Loader.exe .");
            start.WorkingDirectory = outputFolder;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            Process harness = Process.Start(start);
            // All output is read before WaitForExit, so a full pipe buffer cannot stall the child
            // process while the test waits.
            string output = harness.StandardOutput.ReadToEnd();
            harness.WaitForExit();

            Assert.Contains("TEST HARNESS : ver 1.0", output);
            string[] drivers = { "Test_PlugIn1", "Test_PlugIn2", "Test_PlugIn3", "Test_PlugIn4",
                "Test_ConsoleLogger", "Test_FileLogger", "Test_MemoryLogger", "Test_TestVectorGenerator" };
            foreach (string driver in drivers)
            {
                // The lazy, Singleline pattern spans from this driver's "Running test" line to the
                // first success or failure line. The \s after the name stops a longer name from
                // matching.
                Match run = Regex.Match(output, "Running test " + driver + "\\s(.*?)Test (successful|failed)", RegexOptions.Singleline);
                Assert.True(run.Success, driver);
                // No other "Running test" inside the match means the result belongs to this
                // driver, not to one that started later.
                Assert.DoesNotContain("Running test", run.Groups[1].Value);
                Assert.Equal(driver == "Test_PlugIn4" ? "failed" : "successful", run.Groups[2].Value);
            }
            // Exactly eight runs: no driver ran twice and none extra was found.
            Assert.Equal(8, Regex.Matches(output, "Running test").Count);
            string log = File.ReadAllText(results);
            Assert.DoesNotContain("stale line", log);
            Assert.Contains("Testing File Logger", log);
            Assert.Contains("Testing division(/) operation", log);
        }

        [Fact]
        public void PathsAreCheckedAndAskedForAgain()
        {
            // One folder exists but holds no DLLs; the other does not exist at all.
            string empty = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(empty);
            string missing = Path.Combine(empty, "missing");
            TextReader input = Console.In;
            string[] paths = new string[2];
            string output = LoggerTests.console(() =>
            {
                Tester tester = new Tester();
                Assert.False(tester.verifyPath(missing));
                Assert.False(tester.verifyPath(empty));
                // getPath rejects the empty folder, then accepts the output folder on the next
                // line read.
                Console.SetIn(new StringReader(empty + "\n" + outputFolder + "\n"));
                paths[0] = tester.getPath(missing);
                // Input ends after the rejected folder, and the expected null shows getPath then
                // returns null.
                Console.SetIn(new StringReader(empty + "\n"));
                paths[1] = tester.getPath(missing);
            });
            Console.SetIn(input);
            Assert.Equal(new[] { outputFolder, null }, paths);
            Assert.Contains("Invalid path " + missing, output);
            Assert.Contains("No DLLs found at " + empty, output);
        }
    }
}
