///////////////////////////////////////////////////////////////////////////////////////////////
/// FileLogger.cs  -  Logs Test results into a file (TestResults.txt)
/// ver 1.0
/// 
/// Language: C# Class library
/// App:     Console Application
/// 
/// Notes:
///  ------
///  This package contains one helper class, FileLogger, that writes test results to file for
///  further review.  

using System;
using System.IO;

namespace TestHarness {
    /// <summary>
    /// Source Name: FileLogger
    /// Module Published: Source in C# file - FileLogger.cs
    /// Version: 1.0.0.0
    ///  
    /// Purpose:  
    /// Logs test data generated from the harness to a file for later review.
    /// 
    /// Public Interface: 
    /// 1. log (test data)
    /// 2. AppendFile -
    ///    Append to log file to store logged messages.
    /// </summary>
    public class FileLogger : ILogger
    {
        /// <summary>
        /// Relative path, so the log is written in the process working directory. Tester deletes
        /// this same file at startup, so each run starts a fresh log.
        /// </summary>
        private string Path_To_Log_File = "./TestResults.txt";
        /// <summary>
        /// Write unformatted string to file, followed by a newline
        /// </summary>
        /// <param name="str">The string to be written in File.</param>
        private void Write(String str)
        {
            // Any failure to open or write is printed to the console and swallowed, so a logging
            // error never stops a test.
            try
            {
                // opens the file for appending, creating it if it does not exist.

                FileStream FS = new FileStream(Path_To_Log_File, FileMode.Append, FileAccess.Write);
                StreamWriter outStream = new StreamWriter(FS);
                outStream.WriteLine(str);
                outStream.Flush();
                // Closing the writer also closes the FileStream, which releases the file before
                // the next log call opens it again.
                outStream.Close();
            }
            catch (Exception exception)
            {
                // something went wrong handle exception

                // let the user know what went wrong.
                Console.WriteLine("  Exception while creating new file TestResults.txt: " + exception.Message);
            }
        }
        /// <summary>
        /// Logs a message to TestResults.txt file (unless its filepath is changed to something else)
        /// </summary>
        /// <param name="testInfo">log test details with newlines removed for readability</param>
        public virtual void log(String testInfo)
        {
            try
            {
                // Each entry becomes one line of the file. Replace removes every "\n" in one pass,
                // so the loop body runs at most once. "\r" characters are kept.
                while (testInfo.Contains("\n"))//filter newlines from outputs from tests
                    testInfo = testInfo.Replace("\n", "");
                // Write creates the file when it is missing; otherwise the text is appended. Both
                // paths add the text followed by a newline.
                if (!File.Exists(Path_To_Log_File)) Write(testInfo);// create file
                else AppendFile(testInfo);
            }
            catch (Exception e)
            {
                // Uses Write, not WriteLine, so this text shares a line with the next console
                // output. A null testInfo fails on Contains and ends up here.
                Console.Write("  Log error: " + e.Message);
            }
        }
        /// <summary>
        ///  Appends the given text to the log file.
        ///  Uses File.AppendText() to open the file, and StreamWriter.WriteLine()
        ///  to append the line. 
        /// </summary>
        /// <param name="str">Test results to write to results file</param>
        public void AppendFile(String str)
        {
            // Errors are caught here as well, so log's own catch only sees failures from the
            // newline filtering.
            try
            {
                // File.AppendText creates the file if it does not exist and writes UTF-8.
                StreamWriter TW = File.AppendText(Path_To_Log_File);
                TW.WriteLine(str);
                TW.Close();
            }
            catch (Exception exception)
            {
                // something went wrong, handle the exception

                // let user know what went wrong
                Console.WriteLine("  Exception while appending to TestResults.txt: " + exception.Message);
            }
        }
    }

    /// <summary>
    /// Test stub class. writedummyfile is not called from Main.
    /// </summary>
    public class TestFileLogger : FileLogger
    {
        public void writedummyfile(string testInfo) {
            // Deletes any earlier file first, so loggertest.txt holds only this call's text.
            // AppendAllText adds no newline.
            if (File.Exists("loggertest.txt"))
                File.Delete("loggertest.txt");

            File.AppendAllText("loggertest.txt", testInfo);
        }
        static void Main(string[] args) {
            // FileLogger testing
            FileLogger Flog = new FileLogger();
            // Goes through log, so this line is appended to TestResults.txt in the working
            // directory.
            Flog.log("  FileLogger logged me here !!!");
            Console.WriteLine("  FileLogger loggged the data in TestResults.txt");
        }

    }
}
