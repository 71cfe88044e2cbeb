using System;
using System.Linq;
using PlugIn1;

namespace TestHarness
{
    /////////////////////////////////////////////////////////////////////
    // Test_PlugIn4 provides implementation that extends Test class  //
    // to implement automated test of division operation in PlugIn1.
    //

    public class Test_PlugIn4 : Test
    {

        /// <summary>
        /// One calculator instance serves all four division cases below.
        /// </summary>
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
            // Every call counts as one case and logs both values. It returns true only when actual
            // equals expected exactly.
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

        //Test the division operation of plugIn1 by giving two numbers with getting two numbers form xml file
        //     xml file contains two random numbers for division of different numbers and 
        //               expected result
        //     used test cases - dividing different numbers
        //                       dividing a number by itself
        //                       dividing a number by 1
        //                       dividing a number by 0 (DividedByZero exception expected)
        //Return -- true - if test succeed, otherwise false

        public override bool test()
        {
            // _test starts true and each case ANDs into it with &=, so one failed case stays
            // recorded even when later cases pass.
            bool _test = true;          // this is flag to return the test result
            int input1, input2;         // division operation needs two integer inputs
            // input3 starts at 0 so the retry loop in case 2 runs at least once.
            int input3 = 0;      

            ConAndFile("  Testing division(/) operation ");
            ConAndFile("  ------------------------------------ \n");

            try
            {
                // Test 1
                input1 = int.Parse(tvg.Next("divinput1"));      // get first number from xml file
                // int.Parse throws on a missing or non-numeric element. That also lands in the
                // catch and fails the whole driver.
                input2 = int.Parse(tvg.Next("divinput2"));      // get second number from xml file
                ConAndFile("  Test Case #1: Dividing two different numbers");
                ConAndFile("  ------------\n");
                ConAndFile("  Performing: " + input1 + " / " + input2 + "\n");
                _test &= print(c.Division(input1, input2), int.Parse(tvg.Next("divresult")));        // performing test and print the test result

                // Test 2
                ConAndFile("  Test Case #2: Dividing a randomly generated number by itself");
                ConAndFile("  ------------\n");
                // A zero here would make the divisor zero and throw before print, so the number is
                // drawn again until it is nonzero.
                while (input3 == 0)                         // if randomly generated number is 0,
                    input3 = tvg.generateRandomNumber();          // generates randonly again
                ConAndFile("  Performing: " + input3 + " / " + input3 + "\n");
                _test &= print(c.Division(input3, input3), 1);                                  // performing test and print the test result

                // Test 3
                ConAndFile("  Test Case #3: Dividing a randomly generated number by 1");
                ConAndFile("  ------------\n");
                // Integer division halves the number, e.g. 7 becomes 3. The halved value is both
                // the dividend and the expected result.
                input3 = tvg.generateRandomNumber();
                ConAndFile("  Performing: " + input3 / 2 + " / 1" + "\n");
                _test &= print(c.Division(input3 / 2, 1), input3 / 2);                          // performing test and print the test result

                // Test 4
                ConAndFile("  Test Case #4: Dividing a randomly generated number by zero");
                ConAndFile("  -------------   (DivideByZero Exception expected)\n");
                // Integer division by zero throws DivideByZeroException, so print below is never
                // reached and control goes to the catch. The harness tests expect this driver to
                // report failure.
                input3 = tvg.generateRandomNumber();
                ConAndFile("  Performing: " + input3 / 3 + " / 0" + "\n");
                _test &= print(c.Division(input3 / 3, 0), 0);                                   // performing test and print the test result
                
            }
            catch (Exception ex)                        //DevideByZero Exception is expected
            {
                // Any exception, including the expected one from case 4, sets the result false and
                // skips the remaining cases. Its message is the last line logged.
                _test = false;
                ConAndFile("\n  Exception executing test driver: " + ex.Message);
            }

            return _test;
        }


        //main function to witness PlugIn1 can perform division correctly

        static void Main(string[] args)
        {
            Test_PlugIn4 test = new Test_PlugIn4();
            if (test.test())
                Console.WriteLine("\n  Test successful");
            else
                Console.WriteLine("\n  Test failed");
        }
    }
}
