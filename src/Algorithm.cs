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
                int newNumber;
                if (Number >= setNumber)
                {
                    if (Number % setNumber == 0)
                    {
                        newNumber = Number / setNumber;
                        return newNumber;
                    }
                    else
                    {
                        newNumber = Number / setNumber;
                        return newNumber + 1;
                    }
                }
                return 1;
            }
            catch
            {
                return 0;
            }
        }
    }
}
