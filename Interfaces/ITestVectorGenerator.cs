///////////////////////////////////////////////////////////////////////////
// ITestVectorGenerator.cs   The interface of the test vector generator
///////////////////////////////////////////////////////////////////////////

namespace TestHarness
{
    /// <summary>
    /// Supplies test inputs: named text values from XML, and random integers.
    /// </summary>
    public interface ITestVectorGenerator
    {
        string Next(string elementName);
        int generateRandomNumber();
    }
}
