/*
 * Computes how many groups of size setNumber are needed to hold Number items, rounding up.
 */
namespace Belrorex
{
    public class Algorithm
    {
        /// <summary>
        /// Number数 设置数量 返回向上取整数
        /// </summary>
        /// <param name="Number"></param>
        /// <param name="setNumber"></param>
        /// <returns></returns>
        public static int GetNumber_Chu_setNumber(int Number, int setNumber)
        {
            try
            {
                if (Number >= setNumber)
                {
                    // Example: 10 items in groups of 3 leave remainder 1, so the result is 10/3+1
                    // = 4, while 9 gives exactly 3.
                    if (Number % setNumber == 0)
                    {
                        return Number / setNumber;
                    }
                    else
                    {
                        return Number / setNumber + 1;
                    }
                }
                // Any Number below setNumber, including zero or negative counts, yields 1.
                return 1;
            }
            catch
            {
                // Reached when setNumber is zero and Number is at least zero, because the modulo
                // throws DivideByZeroException.
                return 0;
            }
        }
    }
}
