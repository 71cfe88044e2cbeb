/*
 * Writes each logged message as one line on standard output, with a standalone entry point for
 * trying it.
 */
using System;

namespace TestHarness
{
  public class ConsoleLogger : ILogger
  {
    public virtual void log(string testInfoToConsole)
    {
      Console.WriteLine(testInfoToConsole);
    }

    /// <summary>
    /// Logs one sample line so running this class alone shows console output works.
    /// </summary>
    static void Main(string[] args)  // Test stub
    {
      ConsoleLogger logger = new ConsoleLogger();
      logger.log("  Hi this is ConsoleLogger's endeavor !!!");

    }  // Test stub
  }
}
