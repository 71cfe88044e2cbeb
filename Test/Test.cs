///////////////////////////////////////////////////////////////////////////
// Test.cs     Define a default Test class for magnification of code reuse
//
//  Application: An object of this class provides the test method for an
//  instance of class TestHarness.  Many test packages will use common classes
//  to provide context for tests. 
//
//  Actual tests provide code for the Test.test() method in a child class
//  derived from class Test.
///////////////////////////////////////////////////////////////////////////
/*
 *  We are assuming that any test provides:
 *  - Some number of test drivers.
 *  - A method for loaders to access tests: public bool test().
 */

using System;

namespace TestHarness
{
    public class Test : ITest
    {
        /// <summary>
        /// Every instance creates its own generator and three loggers for derived tests to use.
        /// </summary>
        protected ITestVectorGenerator tvg = new TestVectorGenerator();
        protected ILogger ConLog = new ConsoleLogger();
        protected ILogger FileLog = new FileLogger();
        protected ILogger MemLog = new MemoryLogger();

        /// <summary>
        /// Derived tests override this. The default always returns true, so a test class that does
        /// not override it always passes.
        /// </summary>
        public virtual bool test()
        {
            Console.WriteLine("  Default test invoked in TestHarness.Test \n");
            return true;
        }
        static void Main(string[] args)
        {
            Test t = new Test();
            if (t.test()) Console.WriteLine("  Test successful"); else Console.WriteLine("  Test failed");
        }
    }
}
