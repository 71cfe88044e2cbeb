/*
 * Package Operations:
 * -------------------
 * Runs TestVectorGenerator on random numbers and test vector strings
 */

using System;

namespace TestHarness
{
    using System.Collections;

    /// <summary>
    /// Checks the inherited test vector generator in two ways: its random numbers should differ
    /// position by position across two runs, and the same key should give the same vector string.
    /// </summary>
    class Test_TestVectorGenerator : Test
    {
        public override bool test()
        {
            // The && short-circuits, so testVector runs only if testRandom passes.
            return testRandom() && testVector();
        }
        // Write to the console log and the file log
        public void ConAndFile(string str)
        {
            ConLog.log(str);
            FileLog.log(str);
        }

        /// <summary>
        /// Builds two lists of 10 numbers. Each list has no duplicates, because the retry loops
        /// below redraw any number already present. The generator must be able to give at least 10
        /// distinct values, or a retry loop never ends.
        /// </summary>
        public bool testRandom()
        {
            bool result = true;
            ArrayList list1 = new ArrayList();
            ArrayList list2 = new ArrayList();
            ConAndFile("  Two sets of random numbers generated:\n");
            ConAndFile("  Random Data 1: \n");

            for (int i = 0; i < 10; ++i)
            {
                int num = tvg.generateRandomNumber();
                while (list1.Contains(num))
                    num = tvg.generateRandomNumber();
                list1.Add(num);
                // The list grows by one item per iteration, so list1[i] is the number just added.
                Console.Write("  " + list1[i]);
                FileLog.log("  " + list1[i]);
            }
            ConAndFile("\n\n  Random Data 2: \n");
            for (int i = 0; i < 10; ++i)
            {
                int num = tvg.generateRandomNumber();
                while (list2.Contains(num))
                    num = tvg.generateRandomNumber();
                list2.Add(num);
                Console.Write("  " + list2[i]);
                FileLog.log("  " + list2[i]);
            }

            // Only numbers at the same position are compared. For example, list1[3]=7 and
            // list2[3]=7 fails the test, while 7 at position 3 in one list and position 5 in the
            // other does not.
            for (int i = 0; i < 10; ++i)
            {
                // Equals compares the boxed ints by value, not by reference.
                if(list1[i].Equals(list2[i]))
                    result = false;
            }
            Console.WriteLine();

            return result;
        }
        public bool testVector()
        {
            bool result = true;
            // Next is called three times with the same key. The test passes only if each call
            // returns an identical string, so a generator that changes its output between calls
            // fails it.
            string testString = tvg.Next("tvginputstring"); //example of passing a single string and generating a test string
            
            ConAndFile(" \n  Vector string from XML file by parsing: " + testString);
            ConAndFile("  Vector string returned by TVG: " + tvg.Next("tvginputstring"));

            if (testString != tvg.Next("tvginputstring"))
                result = false;
            else
            {
                ConLog.log("  Strings are identical");
                FileLog.log("  Strings are identical");
            }
            return result;
        }
        static void Main(string[] args)
        {
            Test_TestVectorGenerator test = new Test_TestVectorGenerator();
            if (test.test())
                Console.WriteLine("\n  Test successful");
            else
                Console.WriteLine("\n  Test failed");
        }
    }
}
