/////////////////////////////////////////////////////////////////////
// PlugIn1_Calculator.cs   The calculator plug-in that Test_PlugIn1..4
// test: addition, subtraction, multiplication and integer division.
/////////////////////////////////////////////////////////////////////

namespace PlugIn1
{
    public class PlugIn1_Calculator
    {
        public int Addition(int input1, int input2)
        {
            // int arithmetic is unchecked by default, so overflow wraps around. For example,
            // int.MaxValue + 1 gives int.MinValue.
            return input1 + input2;
        }

        public int Subtraction(int input1, int input2)
        {
            return input1 - input2;
        }

        public int Multiplication(int input1, int input2)
        {
            return input1 * input2;
        }

        // throws DivideByZeroException when input2 is zero
        public int Division(int input1, int input2)
        {
            // Integer division truncates toward zero: 7 / 2 is 3, and -7 / 2 is -3.
            return input1 / input2;
        }
    }
}
