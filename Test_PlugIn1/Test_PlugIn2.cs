using System;
using System.Linq;
using PlugIn1;

namespace TestHarness
{
    /////////////////////////////////////////////////////////////////////
    // Test_PlugIn2 provides implementation that extends Test class  //
    // to implement automated test of subtraction operation in PlugIn1.
    //

    public class Test_PlugIn2 : Test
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

        //Test the subtraction operation of plugIn1 by giving two numbers with getting two numbers form xml file
        //     xml file contains two random numbers for subtraction of different numbers and 
        //               expected result
        //     used test cases - subtracting different numbers
        //                       subtracting zero from a number
        //                       subtracting a number from itself
        //Return -- true - if test succeed, otherwise false

        public override bool test()
        {
            // Starts true, and each case is ANDed in. One failure fails the whole test, but the
            // later cases still run.
            bool _test = true;          // this is flag to return the test result
            int input1, input2;         // subtraction operation needs two integer inputs
            int input3 = 0;

            ConAndFile("  Testing subtraction(-) operation ");
            ConAndFile("  --------------------------------- \n");

            // A missing XML value or a parse failure throws, skips the remaining cases, and marks
            // the test as failed.
            try
            {
                // Test 1
                input1 = int.Parse(tvg.Next("subinput1"));      // get first number from xml file
                input2 = int.Parse(tvg.Next("subinput2"));      // get second number from xml file
                ConAndFile("  Test Case #1: Subtracting two different numbers");
                ConAndFile("  ------------\n");
                ConAndFile("  Performing: " + input1 + " - " + input2 + "\n");
                // The expected value also comes from XML, so subresult must equal subinput1 -
                // subinput2, e.g. 10, 4 and 6.
                _test &= print(c.Subtraction(input1, input2), int.Parse(tvg.Next("subresult")));        // performing test and print the test result

                // Test 2
                ConAndFile("  Test Case #2: Subtracting zero from a randomly generated number");
                ConAndFile("  ------------\n");
                // input3 starts at 0, so at least one number is always drawn, and drawing repeats
                // until it is non-zero.
                while (input3 == 0)                         // if randomly generated number is 0,
                    input3 = tvg.generateRandomNumber();          // generates randonly again
                ConAndFile("  Performing: " + input3 + " - 0" + "\n");
                // The expected value is the input itself, since x - 0 = x.
                _test &= print(c.Subtraction(input3,0), input3);                                  // performing test and print the test result

                // Test 3
                ConAndFile("  Test Case #3: Subtracting a randomly generated number from itself");
                ConAndFile("  ------------\n");
                // The loop above is not repeated, so this draw may be 0. That is harmless here,
                // because x/2 - x/2 is 0 for any x.
                input3 = tvg.generateRandomNumber();
                // Division binds tighter than +, so the halved value is printed. For example, 9
                // prints as 4 - 4.
                ConAndFile("  Performing: " + input3 / 2 + " - " + input3/2 + "\n");
                _test &= print(c.Subtraction(input3/2, input3/2), 0);                     // performing test and print the test result
                
            }
            catch (Exception ex)
            {
                _test = false;
                ConAndFile("\n  Exception executing test driver: " + ex.Message);
            }

            return _test;
        }


        //main function to witness PlugIn1 can perform subtraction correctly

        static void Main(string[] args)
        {
            Test_PlugIn2 test = new Test_PlugIn2();
            if (test.test())
                Console.WriteLine("\n  Test successful");
            else
                Console.WriteLine("\n  Test failed");
        }
    }
}
