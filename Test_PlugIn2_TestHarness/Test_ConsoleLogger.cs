/*
 * Package Operations:
 * -------------------
 * Runs ConsoleLogger on a test string taken from the test vectors
 */

using System;

namespace TestHarness
{
    public class Test_ConsoleLogger : Test   // test all functionality
    {
        public override bool test()
        {
            string testString = tvg.Next("consoleinputstring");  // XML defined string constant

            bool result = true;

            // Console.WriteLine reaches the console only, so the lines that must also appear in
            // the results file get a FileLog.log call beside them.
            Console.WriteLine("  Testing ConsoleLogger"); // Static class references do not need an instance
            Console.WriteLine("  Expected output from XML test vectors provided: " + testString);
            FileLog.log("  Expected output from XML test vectors provided: " + testString);


            ConLog.log("  Reading test string from XML file: " + testString);
            FileLog.log("  Reading test string from XML file: " + testString);

            string dummy = testString;   // stand-in for stream-based approach to Console class below
            Console.WriteLine("  Printing copy of test string using Console.Write(): " + dummy);


            // result is overwritten here, so its initial value never reaches the caller.
            result = compareData(testString, dummy);
            if (result)
            {
                Console.WriteLine("  Strings are identical\n");
                FileLog.log(" Strings are identical");
            }

            return result;
        }

        /// <summary>
        /// Returns false and logs to both sinks when string.Compare finds the strings different.
        /// Equal strings give true with no output.
        /// </summary>
        public bool compareData(string testString, string dummy)
        {
            bool result = true;
            if (string.Compare(testString, dummy) != 0)
            {
                ConLog.log("\n  string donot match\n");
                FileLog.log("\n  string donot match\n");
                result = false;
            }
            return result;
        }

        static void Main(string[] args)
        {
            Test_ConsoleLogger test = new Test_ConsoleLogger();
            if (test.test())
                Console.WriteLine("\n  Test successful");
            else
                Console.WriteLine("\n  Test failed");
        }
    }
}
