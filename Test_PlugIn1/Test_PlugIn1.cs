using System;
using System.Linq;
using PlugIn1;

namespace TestHarness
{
    /////////////////////////////////////////////////////////////////////
    // Test_PlugIn1 provides implementation that extends Test class  //
    // to implement automated test of addition operation in PlugIn1.
    //

    public class Test_PlugIn1 : Test
    {

        private PlugIn1_Calculator c = new PlugIn1_Calculator();    // PlugIn1_Calculator
        private int testCaseCount = 0;                              // TestCase Count
                
        // Prints Expected result and Calculated result in console 
        // and write them into Console and File log with "print" method of a logger
        //    if calculated result is same with expected result, prints Test PASSED
        //    otherwise prints Test FAILED
        //Arguments -- actual - calculated result
        //          -- expected - expected result     
        public bool print(int actual, int expected)
        {
            // Each call is one test case. Its pass or fail result is returned for the caller to
            // fold into the overall result.
            testCaseCount++;                // increment testCaseCount by one for every test case
            bool _test = true;              // this is flag to return the test result

            ConAndFile("  Expected result: " + expected);
            ConAndFile("  Calculated result: " + actual);
            if (actual == expected)
            {
                ConAndFile("\n  Result: Test PASSED\n");
            }
            else
            {
                _test = false;
                ConAndFile("\n  Result: Test FAILED\n");
            }

            return _test;
        }

        //Log the given string to Console and file
        public void ConAndFile(string str)
        {
            ConLog.log(str);
            FileLog.log(str);
        }

        //Test the addition operation of plugIn1 by giving two numbers with getting two numbers form xml file
        //     xml file contains two random numbers for addition of different numbers and 
        //               expected result
        //     used test cases - adding different numbers
        //                       adding zero to a randomly generated number
        //Return -- true - if test succeed, otherwise false
        public override bool test()
        {
            // Starts true, and each case is ANDed in. One failure fails the whole test, but the
            // later cases still run.
            bool _test = true;          // this is flag to return the test result

            ConAndFile("  Testing addition(+) operation ");
            ConAndFile("  ------------------------------ \n");

            // A missing XML value or a parse failure throws, skips the remaining cases, and marks
            // the test as failed.
            try
            {
                // Test 1
                int input1 = int.Parse(tvg.Next("addinput1"));      // get first number from xml file
                int input2 = int.Parse(tvg.Next("addinput2"));      // get second number from xml file
                ConAndFile("  Test Case #1: Adding two different numbers");
                ConAndFile("  ------------\n");
                ConAndFile("  Performing: " + input1 + " + " + input2 + "\n");
                // The expected value also comes from XML, so addresult must equal addinput1 +
                // addinput2, e.g. 3, 4 and 7.
                _test &= print(c.Addition(input1, input2), int.Parse(tvg.Next("addresult")));        // performing test and print the test result

                //Test 2
                ConAndFile("  Test Case #2: Adding zero to a randomly generated number");
                ConAndFile("  ------------\n");

                // The value is at most int.MaxValue - 1, so adding 0 cannot overflow.
                int input3 = tvg.generateRandomNumber();    // generates random number
                ConAndFile("  Performing: " + input3 + " + 0" + "\n");
                // The expected value is the input itself, since x + 0 = x.
                _test &= print(c.Addition(input3, 0), input3);     // performing test and print the test result

            }
            catch (Exception ex)
            {
                _test = false;
                ConAndFile("\n  Exception executing test driver: " + ex.Message);
            }

            return _test;
        }


        //main function to witness PlugIn1 can perform addition correctly

        static void Main(string[] args)
        {
            Test_PlugIn1 test = new Test_PlugIn1();
            if (test.test())
                Console.WriteLine("\n  Test successful");
            else
                Console.WriteLine("\n  Test failed");
        }
    }
}
