using System;
using System.Linq;
using PlugIn1;

namespace TestHarness
{
    /////////////////////////////////////////////////////////////////////
    // Test_PlugIn3 provides implementation that extends Test class  //
    // to implement automated test of multiplication operation in PlugIn1.
    //

    public class Test_PlugIn3 : Test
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

        //Test the multiplication operation of plugIn1 by giving two numbers with getting two numbers form xml file
        //     xml file contains two random numbers for multiplication of different numbers and 
        //               expected result
        //     used test cases - multiplying different numbers
        //                       multiplying a number by 1
        //                       multiplying a number by 0
        //Return -- true - if test succeed, otherwise false

        public override bool test()
        {
            // Starts true, and each case is ANDed in. One failure fails the whole test, but the
            // later cases still run.
            bool _test = true;          // this is flag to return the test result
            int input1, input2;         // multiplication operation needs two integer inputs
            int input3 = 0;

            ConAndFile("  Testing multiplication(*) operation ");
            ConAndFile("  ------------------------------------ \n");

            // A missing XML value or a parse failure throws, skips the remaining cases, and marks
            // the test as failed.
            try
            {
                // Test 1
                input1 = int.Parse(tvg.Next("mulinput1"));      // get first number from xml file
                input2 = int.Parse(tvg.Next("mulinput2"));      // get second number from xml file
                ConAndFile("  Test Case #1: Multiplying two different numbers");
                ConAndFile("  ------------\n");
                ConAndFile("  Performing: " + input1 + " * " + input2 + "\n");
                // mulresult must equal mulinput1 * mulinput2 as an int, e.g. 6, 7 and 42. A
                // product beyond int range wraps around.
                _test &= print(c.Multiplication(input1, input2), int.Parse(tvg.Next("mulresult")));        // performing test and print the test result

                // Test 2
                ConAndFile("  Test Case #2: Multiplying a randomly generated number by 1");
                ConAndFile("  ------------\n");
                // Both 0 and 1 are redrawn, so this case always multiplies a value other than 0 or
                // 1 by 1.
                while (input3 == 0 || input3 == 1)                              // if randomly generated number is 0 or 1,
                    input3 = tvg.generateRandomNumber();                        // generates randonly again
                ConAndFile("  Performing: " + input3 + " * 1" + "\n");
                // The expected value is the input itself, since x * 1 = x.
                _test &= print(c.Multiplication(input3,1), input3);              // performing test and print the test result

                // Test 3
                ConAndFile("  Test Case #3: Multiplying a randomly generated number by zero");
                ConAndFile("  ------------\n");
                input3 = tvg.generateRandomNumber();
                // Division binds tighter than +, so the halved value is printed. For example, 9
                // prints as 4 * 0.
                ConAndFile("  Performing: " + input3 / 2 + " * 0" + "\n");
                // Any value times 0 is 0, so the expected result is fixed whatever was drawn.
                _test &= print(c.Multiplication(input3 / 2, 0), 0);        // performing test and print the test result
                
            }
            catch (Exception ex)
            {
                _test = false;
                ConAndFile("\n  Exception executing test driver: " + ex.Message);
            }

            return _test;
        }


        //main function to witness PlugIn1 can perform multiplication correctly

        static void Main(string[] args)
        {
            Test_PlugIn3 test = new Test_PlugIn3();
            if (test.test())
                Console.WriteLine("\n  Test successful");
            else
                Console.WriteLine("\n  Test failed");
        }
    }
}
