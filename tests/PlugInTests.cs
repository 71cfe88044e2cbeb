///////////////////////////////////////////////////////////////////////////
// PlugInTests.cs   Tests of the test vectors and the calculator drivers
///////////////////////////////////////////////////////////////////////////

using System;
using System.IO;
using Xunit;

namespace TestHarness
{
    public class PlugInTests
    {
        // the drivers read ./TestVectors.xml, which the build copies beside the tests
        public PlugInTests()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        }

        [Fact]
        public void NextReturnsTextOfElementOrNull()
        {
            TestVectorGenerator tvg = new TestVectorGenerator();
            Assert.Equal("6912", tvg.Next("addresult"));
            Assert.Equal("Test vector generator string", tvg.Next("tvginputstring"));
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
            Assert.Equal(new[] { true, true, true, false }, results);
            Assert.DoesNotContain("Test FAILED", output);
            Assert.Contains("Test Case #4", output);
            Assert.EndsWith("Exception executing test driver: Attempted to divide by zero.", output.TrimEnd());
        }
    }
}
