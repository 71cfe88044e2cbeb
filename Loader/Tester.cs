using System;
using System.IO;
using System.Security;
using System.Security.Permissions;
using System.Security.Policy;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;

namespace TestHarness
{
    /// <summary>
    /// Drives a run: checks the DLL directory, creates a child AppDomain, runs Loader there, then
    /// unloads the domain.
    /// </summary>
    public class Tester
    {
        AppDomain child;
        /// <summary>
        /// Stays null until verifyPath accepts a path. startLoader passes this value to
        /// Loader.Load.
        /// </summary>
        string Path_To_Test_DLLs = null;
        /// <summary>
        /// Private probing path, relative to the child domain's base directory, where the Loader
        /// assembly is looked up.
        /// </summary>
        string Path_To_Loader = "Loader";


        /////////////////////////////////////////////
        // Constructor
        public Tester()
        {
            Console.Clear();
            Console.WriteLine("\n\t\t*******************************************");
            Console.WriteLine("\t\t**                                       **");
            Console.WriteLine("\t\t**\t  TEST HARNESS : ver 1.0 \t **");
            Console.WriteLine("\t\t**\t  =======================\t **");
            Console.WriteLine("\t\t**                                       **");
            Console.WriteLine("\t\t**                                       **");
            Console.WriteLine("\t\t**  Jane Doe (jdoe@mail.example)         **");
            Console.WriteLine("\t\t**  Department, Sample University        **");
            Console.WriteLine("\t\t**                                       **");
            Console.WriteLine("\t\t*******************************************\n\n");


            // Removes results from earlier runs, so FileLogger creates a new TestResults.txt.
            if (File.Exists("./TestResults.txt"))
                File.Delete("./TestResults.txt");
        }
        /////////////////////////////////////////////
        // Creates and configures new appdomain

        private void CreateAppDomain()
        {
            try
            {
                AppDomainSetup ads = new AppDomainSetup();
                ads.ApplicationName = "TestDomain";
                // The child domain is given the same evidence as the current domain.
                Evidence evidence = AppDomain.CurrentDomain.Evidence;
                child = AppDomain.CreateDomain("TestDomain", evidence, ads);
                child.AppendPrivatePath(Path_To_Loader);
            }
            catch (Exception e)
            {
                Console.WriteLine("  Exception while creating child domain: {0}", e.Message);
            }

        }
        /////////////////////////////////////////////
        // Creates a new Loader object within the child appdomain.
        // Passes the path of the DLLs to be loaded to the Load function and starts the loading process.

        private void startLoader()
        {
            // If CreateAppDomain failed, child is null, and the resulting exception is reported by
            // this catch.
            try
            {
                child.Load("Loader");
                // CreateInstance returns an ObjectHandle. Unwrap turns it into a proxy for the
                // Loader living in the child domain.
                ObjectHandle instance = child.CreateInstance("Loader", "TestHarness.Loader");
                // "as" yields null when the unwrapped object is not a Loader. The Load call then
                // throws into the catch.
                Loader loader = instance.Unwrap() as Loader;

                // Load runs inside the child domain, so the test assemblies are loaded there and
                // not in this domain.
                loader.Load(Path_To_Test_DLLs);
            }
            catch (Exception e)
            {
                Console.WriteLine("  Exception in startLoader(): {0}", e.Message);
            }

        }

        /////////////////////////////////////////////
        // Unloads the appdomain in which the Loader was created. This releases all the dll files held by loader, there by enabling us to free the resources.

        private void UnloadTestDomain()
        {
            // Unloading releases the test DLLs that Loader loaded, so the files are no longer held
            // by the process.
            AppDomain.Unload(child);
        }

        /////////////////////////////////////////////
        // Encapsulates all the function calls for this class

        public void runTests()
        {
            try
            {
                // Order matters: the domain must exist before the loader is created in it, and
                // unloading comes last.
                CreateAppDomain();
                startLoader();
                // startLoader catches its own errors, so unloading still runs after a failed load.
                // An exception from Unload lands in the catch below.
                UnloadTestDomain();
            }
            catch (Exception e)
            {
                Console.WriteLine("  Exception in Executice(): {0}", e.Message);
            }
        }
        ///////////////////////////////////////////////////
        // Function to check whether the provided path is valid on the machine, and contains the test DLLs.

        public bool verifyPath(string path)
        {
            // Starts true, and any failed check clears it. Path_To_Test_DLLs is set only when
            // every check passes.
            bool pathCorrect = true;
            bool check;

            try
            {
                check = Directory.Exists(path);
                if (!check)
                {
                    Console.WriteLine("\nInvalid path {0}", path);
                    pathCorrect = false;
                }

                // This check runs even when the directory is missing. GetFiles then throws, and
                // the catch marks the path invalid.
                check = (Directory.GetFiles(path, "*.dll")).Length > 0;
                if (!check)
                {
                    Console.WriteLine("\nNo DLLs found at {0}", path);
                    pathCorrect = false;

                    Console.WriteLine("\n<---------------------------------------------------------------------->");
                    Console.WriteLine("\nPress Enter to try again...!!!");
                }
            }
            catch (Exception e)
            {
                pathCorrect = false;
                Console.WriteLine("\nException thrown: {0}", e.Message);
                Console.WriteLine("\n<---------------------------------------------------------------------->");
                Console.WriteLine("\nPress Enter to try again...!!!");

            }

            // A rejected path leaves any previously accepted path unchanged.
            if (pathCorrect)
                Path_To_Test_DLLs = path;
            Console.WriteLine("\n<------------------------------------------------------------------------------>");

            return pathCorrect;
        }
        /////////////////////////////////////////////////
        // Function that accepts the path from commandline initially, and attempts to verify, and reads a new path from the user if the path is invalid.



        public string getPath(string path)
        {

            // Keeps prompting until a valid path is entered. End of input (ReadLine returns null)
            // stops the loop, and null is returned.
            while (!verifyPath(path))
            {
                path = Console.ReadLine();
                if (path == null)
                    break;
            }

            return path;
        }
        ///////////////////////////////////////////////////////////////
        // Main Function


        static void Main(string[] args)
        {
            Tester t = new Tester();
            // The path comes from the first command-line argument. Without one, or with an invalid
            // one, no tests run.
            if (args.Length > 0 && t.verifyPath(args[0]))
                t.runTests();
            else
                Console.WriteLine("  Invalid path, program terminating\n\n");


        }



    }



}
