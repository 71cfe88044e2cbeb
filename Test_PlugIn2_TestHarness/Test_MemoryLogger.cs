/*
 * Package Operations:
 * -------------------
 * Runs MemoryLogger on a test string taken from the test vectors
 */

using System;

namespace TestHarness
{
    /// <summary>
    /// Writes a test vector string into a MemoryLogger, reads its buffer back as a char array and
    /// compares the two one character at a time.
    /// </summary>
    class Test_MemoryLogger : Test
    {
        /// <summary>
        /// This field is shared by test and compareData. It stays null until getData fills it, so
        /// compareData must run only after that call.
        /// </summary>
        char[] retrievedString = null;
        MemoryLogger ml = new MemoryLogger();

        public override bool test()
        {
            bool result = true;
            string testString = tvg.Next("memoryinputstring"); //XML defined string constant
            ConLog.log("  Testing Memory Logger");  // Static class references do not need an instance
            FileLog.log("  Testing Memory Logger");
            ConLog.log("  Vector string from XML file provided: " + testString);
            FileLog.log("  Vector string from XML file provided: " + testString);

            ConLog.log("  Writting test string to memory stream");
            FileLog.log("  Writting test string to memory stream");

            // The string has to be logged before getData, because getData returns whatever the
            // logger holds at that moment.
            ml.log(testString);

            retrievedString = ml.getData();

            Console.Write("  Extracted data from buffers: ");
            // The char[] overload of WriteLine prints the characters themselves, not the array's
            // type name.
            Console.WriteLine(retrievedString);
            Console.WriteLine();
            FileLog.log("  Extracted data from buffers: " + testString);

            result = compareData(testString);
            if (result == true)
            {
                ConLog.log("  Strings are identical");
                FileLog.log("  Strings are identical");
            }

            return result;
        }

        public bool compareData(string testString)
        {
            bool result = true;

            // Checking the length first keeps the indexing loop below inside testString's bounds.
            // For example, "abc" against "ab" fails here without entering the loop.
            if(retrievedString.Length != testString.Length)
            {
                ConLog.log("\n  string lengths donot match\n");
                FileLog.log("\n  string lengths donot match\n");
                result = false;
            }
            else
            {
                // The loop does not stop at the first mismatch, so every differing position logs
                // its own message. For example, "abc" against "xyz" logs three pairs of messages.
                for(int i = 0; i < retrievedString.Length;++i)
                {
                    if (retrievedString[i] != testString[i])
                    {
                        ConLog.log("\n  strings are not identicle\n");
                        FileLog.log("\n  string are not identical\n");
                        result = false;
                    }
                }
            }
            return result;
        }
        static void Main(string[] args)
        {
            Test_MemoryLogger test = new Test_MemoryLogger();
            if (test.test())
                Console.WriteLine("\n  Test successful");
            else
                Console.WriteLine("\n  Test failed");
        }
    }
}
