/*
 * Package Operations:
 * -------------------
 * Runs FileLogger on a test string taken from the test vectors
 */

using System;
using System.IO;

namespace TestHarness
{
    /// <summary>
    /// Checks a file round trip: a string from the test vectors is written to a file through
    /// TestFileLogger, read back and compared. Any thrown exception also counts as a failure.
    /// </summary>
    public class Test_FileLogger : Test
    {
        public override bool test()
        {
            bool result = true;
            try
            {
                ConLog.log("  Testing File Logger");
                FileLog.log("  Testing File Logger");

                TestFileLogger fl = new TestFileLogger();

                string testString = tvg.Next("fileinputstring");
                ConLog.log("  Vector string from XML file provided: " + testString);
                FileLog.log("  Vector string from XML file provided: " + testString);

                ConLog.log("  Writting test string to a dummy (volatile) file");
                FileLog.log("  Writting test string to a dummy (volatile) file");

                // The read below expects this call to have created loggertest.txt in the current
                // working directory; if the file is not there, ReadAllText throws and the catch
                // turns that into a failed test.
                fl.writedummyfile(testString);

                string FileContent = File.ReadAllText("loggertest.txt");
                ConLog.log("  Retrieved content from dummy file: " + FileContent);
                FileLog.log("  Retrieved content from dummy file: " + FileContent);

                // The file is removed before the comparison, so a later run cannot read stale
                // content. It is removed only if the read above succeeded.
                File.Delete("loggertest.txt");

                // The match must be exact: one extra trailing newline or space in the file makes
                // the test fail.
                if (FileContent != testString)
                    result = false;
                else
                {
                    ConLog.log("  Strings are identical");
                    FileLog.log("  Strings are identical");
                }
            }
            catch (Exception e)
            {
                // Errors from writing, reading or deleting are logged here instead of reaching
                // Main, which then reports "Test failed".
                ConLog.log("  Exception in Test_FileLogger test driver: " + e.Message);
                FileLog.log("  Exception in Test_FileLogger test driver: " + e.Message);
                result = false;
            }
            return result;
        }
        static void Main(string[] args)
        {
            Test_FileLogger test = new Test_FileLogger();
            if (test.test())
                Console.WriteLine("\n  Test successful");
            else
                Console.WriteLine("\n  Test failed");
        }
    }
}
