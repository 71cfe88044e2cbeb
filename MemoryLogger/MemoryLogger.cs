using System;
using System.IO;
using System.Text;
//Purpose: Creates a memory logger to store the messages in a memory device
///////////////////////////////////////////////////////////////////////
// CLASS: MemoryLogger
//

namespace TestHarness
{
  /// <summary>
  /// Keeps everything logged in memory. getData returns it as a char array.
  /// </summary>
  public class MemoryLogger : ILogger
  {
    public MemoryLogger(){}

    public virtual void log(String testInfo)
    {
      // Messages are joined with no separator. On the first call the null loggedText concatenates
      // as empty.
      loggedText += testInfo;
      try {
        Encoding unicoding = new UnicodeEncoding();
        // The whole accumulated text is re-encoded on every call, so the cost grows with the total
        // logged length.
        byte[] buffer = unicoding.GetBytes(loggedText);  ///encode the msg as a byte array (unicode)
        // 100 is only the initial capacity; the stream grows as needed.
        MemoryStream memoryBuffer = new MemoryStream(100);
        memoryBuffer.Write(buffer,0,buffer.Length); ///store the encoded string in memory
        memoryBuffer.Seek(0,SeekOrigin.Begin);
        byte[] decode = new byte[memoryBuffer.Length];
        int num =memoryBuffer.Read(decode,0,buffer.Length);         ///read the mem buffered string back
        // UnicodeEncoding is UTF-16, so each char takes two bytes. For example, "Hi" gives 4 bytes
        // and 2 chars.
        charArray = new char[unicoding.GetCharCount(decode, 0, num)]; ///decode the msg
        unicoding.GetDecoder().GetChars(decode, 0, num, charArray, 0);  ///store the string in a char array  
      }
      catch (Exception ex) {
        Console.WriteLine("  Exception writting data to memory: "+ex.Message);
      }
    }

    public char[] getData()
    {
      // Null until log has been called at least once.
      return charArray;
    }

    //test stub

    static void Main(string[] args){
      MemoryLogger ml = new MemoryLogger();
      Console.WriteLine("  Writting \"Memory Logger's Data\" to memory buffers");
      ml.log("Memory Logger's Data");
      Console.Write("  Extracting data from memory: ");
      Console.WriteLine(ml.getData());
    }

    private char[] charArray = null;
    private string loggedText = null ;
    private MemoryStream memoryBuffer = new MemoryStream(1000);
    private UTF32Encoding uniEncoding = new UTF32Encoding();

  }


/*
  * Results
  * -------
  * Memory Logger's Data

  *
  * Required Files:
  * ---------------
  * MemoryLogger.cs ILogger.cs
  *
  */
}
