///////////////////////////////////////////////////////////////////////////
// Loader.cs   Loads the test DLLs and runs their tests
//
//  Tester creates the Loader in a child AppDomain and calls Load with the
//  path of the test DLLs.  Each class of a DLL that implements ITest is
//  created and its test() method is invoked.
///////////////////////////////////////////////////////////////////////////

using System;
using System.IO;
using System.Reflection;

namespace TestHarness
{
    /// <summary>
    /// Derives from MarshalByRefObject so Tester can call it through a proxy while the test DLLs
    /// load only into the child domain.
    /// </summary>
    public class Loader : MarshalByRefObject
    {
        /////////////////////////////////////////////
        // Loads each DLL found at path and runs the tests it holds

        public void Load(string path)
        {
            // Only the given directory is searched, not its subfolders.
            foreach (string file in Directory.GetFiles(path, "*.dll"))
            {
                // A DLL that fails to load, or whose types cannot be listed, is reported and
                // skipped. The remaining DLLs still run.
                try
                {
                    Assembly assembly = Assembly.LoadFrom(file);
                    foreach (Type type in assembly.GetTypes())
                    {
                        // Abstract classes and interfaces are skipped because they cannot be
                        // instantiated. Every concrete class assignable to ITest is run.
                        if (type.IsClass && !type.IsAbstract && typeof(ITest).IsAssignableFrom(type))
                            runTest(type);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("  Exception while loading {0}: {1}", file, e.Message);
                }
            }
        }

        /////////////////////////////////////////////
        // Creates the test driver and runs its test

        private void runTest(Type type)
        {
            try
            {
                Console.WriteLine("\n  Running test {0}\n", type.Name);
                // Needs a public parameterless constructor. Without one, CreateInstance throws and
                // the catch below reports it.
                ITest test = (ITest)Activator.CreateInstance(type);
                if (test.test())
                    Console.WriteLine("\n  Test successful");
                else
                    Console.WriteLine("\n  Test failed");
            }
            catch (Exception e)
            {
                Console.WriteLine("  Exception while running {0}: {1}", type.Name, e.Message);
            }
        }
    }
}
