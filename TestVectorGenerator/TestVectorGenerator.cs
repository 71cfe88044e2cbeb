using System;
using System.Xml;

namespace TestHarness
{
	/// <summary> Test vector generator builds a string to use as a test vector.  By looking
	/// at the XmlElement object provided, the string is formed. </summary>
  public class TestVectorGenerator : ITestVectorGenerator
  {
    /// <summary>used to return a string specified by elementName within the XML document</summary>
    public virtual System.String Next(System.String elementName)
    {
      // Stays null when the element is missing or no value follows it, and the caller receives
      // null.
      System.String stringToReturn = null;
      bool foundElement = false, retrievedTestVector = false;

      // read in our test vector XML document
      System.Xml.XmlDocument testVectorDocument = new System.Xml.XmlDocument();
      // The file is reloaded on every call, relative to the working directory. A missing file
      // throws out of Next.
      testVectorDocument.Load("./TestVectors.xml");

      // test vector file ==> .\harness\bin\TestVectors.xml
      // use an XmlNodeReader to visit the document
      XmlNodeReader reader = new System.Xml.XmlNodeReader(testVectorDocument);

      // read the document
      while (reader.Read() && !retrievedTestVector)
      {
        // try this so if any errors, they are caught
        try
        {
          // A name match only sets the flag. The value comes from the first node that has a value
          // after the match.
          if (reader.Name == elementName)
          {
            // found our element
            foundElement = true;
          }

          // For <addinput1>12</addinput1>, the text child gives "12". If the element is empty, the
          // next value anywhere after it is returned.
          if (reader.HasValue && foundElement)
          {
            // if this node has a node with data, then check if is our element
            stringToReturn = reader.Value;
            // Ends the loop at the first value after the match, so any later element with the same
            // name is ignored.
            retrievedTestVector = true;
          }
        }
        catch (System.Exception e)
        {
          System.Console.WriteLine("  Exception reading data from XML document: " + e.Message);
        }
      }

      // report string
      return stringToReturn;
    }

    /// <summary> This function generates random integers from 0 to int.MaxValue</summary>
    public virtual System.Int32 generateRandomNumber()
    {
      // A new Random on each call is seeded from the clock, so calls in quick succession can
      // return the same number.
      System.Random randomNumberGenerator = new System.Random();
      // The upper bound is exclusive, so results range from 0 to int.MaxValue - 1.
      return randomNumberGenerator.Next(System.Int32.MaxValue);
    }

    private static void Main(System.String[] args)
    {
      // create an instance of the TestVectorGenerator
      TestVectorGenerator testVectorGenerator = new TestVectorGenerator();

      // get test .....
      System.Console.WriteLine("  Extracting test string from XML file provided: " +
        testVectorGenerator.Next("tvginputstring"));
      System.Console.WriteLine("\n  Random Number # 1: " + testVectorGenerator.generateRandomNumber());
      System.Console.WriteLine("\n  Random Number # 2: " + testVectorGenerator.generateRandomNumber());
      System.Console.WriteLine("\n  Random Number # 3: " + testVectorGenerator.generateRandomNumber());
    }
  }
}
