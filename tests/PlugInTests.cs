///////////////////////////////////////////////////////////////////////////
// PlugInTests.cs   Tests of the test vectors and the calculator drivers
///////////////////////////////////////////////////////////////////////////

using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace TestHarness
{
    public class PlugInTests
    {
        // the drivers read ./TestVectors.xml, which the build copies beside the tests
        public PlugInTests()
        {
            // The constructor runs before every test, so it undoes any directory change an earlier
            // test made.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        }

        [Fact]
        public void NextReturnsTextOfElementOrNull()
        {
            TestVectorGenerator tvg = new TestVectorGenerator();
            Assert.Equal("6912", tvg.Next("addresult"));
            Assert.Equal("Test vector generator string", tvg.Next("tvginputstring"));
            // A missing element gives null rather than an exception.
            Assert.Null(tvg.Next("nosuchelement"));
        }

        [Fact]
        public void CalculatorDriversPassButDivisionByZeroFails()
        {
            bool[] results = new bool[4];
            string output = LoggerTests.console(() =>
            {
                results[0] = new Test_PlugIn1().test();
                results[1] = new Test_PlugIn2().test();
                results[2] = new Test_PlugIn3().test();
                results[3] = new Test_PlugIn4().test();
            });
            // Only Test_PlugIn4 fails, because its case #4 divides by zero. The exception ends the
            // driver instead of a "Test FAILED" report.
            Assert.Equal(new[] { true, true, true, false }, results);
            Assert.DoesNotContain("Test FAILED", output);
            Assert.Contains("Test Case #4", output);
            // TrimEnd drops the trailing newline so EndsWith checks the last message printed.
            Assert.EndsWith("Exception executing test driver: Attempted to divide by zero.", output.TrimEnd());
        }

        // gives the same ten numbers over and over
        class RepeatingNumbers : TestVectorGenerator
        {
            int count = 0;
            /// <summary>
            /// The sequence is 1, 2, …, 10, then repeats: the 11th call has count 10, and 10 % 10 +
            /// 1 gives 1 again. Two consecutive draws of ten are therefore equal at every index.
            /// </summary>
            public override int generateRandomNumber() { return count++ % 10 + 1; }
        }

        [Fact]
        public void DriversFailWhenAnEarlierCaseFails()
        {
            // vectors whose first case expects a wrong result; the later cases pass
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // Every first case is wrong: 1+2 gives 3, not 4; 5-2 gives 3, not 4; 2*3 gives 6, not
            // 5.
            File.WriteAllText(Path.Combine(folder, "TestVectors.xml"), "<testvectors>" +
                "<addinput1>1</addinput1><addinput2>2</addinput2><addresult>4</addresult>" +
                "<subinput1>5</subinput1><subinput2>2</subinput2><subresult>4</subresult>" +
                "<mulinput1>2</mulinput1><mulinput2>3</mulinput2><mulresult>5</mulresult></testvectors>");
            // The drivers read ./TestVectors.xml, so this directory's file replaces the shipped
            // one.
            Directory.SetCurrentDirectory(folder);
            bool[] results = new bool[4];
            LoggerTests.console(() =>
            {
                results[0] = new Test_PlugIn1().test();
                results[1] = new Test_PlugIn2().test();
                results[2] = new Test_PlugIn3().test();
                // both sets of random numbers equal at each index
                Test tvgDriver = (Test)Activator.CreateInstance(Type.GetType("TestHarness.Test_TestVectorGenerator, Test_PlugIn2_TestHarness"), true);
                // Reflection replaces the private tvg field of the base class Test, so the driver
                // draws from RepeatingNumbers.
                typeof(Test).GetField("tvg", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(tvgDriver, new RepeatingNumbers());
                results[3] = tvgDriver.test();
            });
            // Each driver fails, showing a failing earlier case is not hidden by later passing
            // cases.
            Assert.Equal(new[] { false, false, false, false }, results);
        }
    }
}
