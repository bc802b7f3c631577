/*
 * Static format checks for user input, each returning false for an empty string. IcTel and
 * IcNumberUn rely on ifshu, which counts a string as numeric when it parses as Int32, either whole
 * or in two pieces.
 */
using System;
namespace Belrorex
{
    public static class Testing
    {
        /// <summary>
        /// 检查邮箱格式是否正确
        /// </summary>
        /// <param name="strEmail">邮箱地址</param>
        /// <returns></returns>
        public static bool IcEmail(string strEmail)
        {
            if (strEmail != "")
            {

                if (strEmail.Length >= 6 && strEmail.IndexOf("@") > 0 && strEmail.LastIndexOf(".") > strEmail.IndexOf("@"))
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// 检查文本框长度合法
        /// </summary>
        /// <param name="Textbox">字符串</param>
        /// <param name="lenghts">字符串长度限定</param>
        /// <returns></returns>
        public static bool IcTextbox(string Textbox, int lenghts = 3)
        {
            if (Textbox != "")
            {
                // The length must strictly exceed the limit, so with the default 3, "abc" fails
                // and "abcd" passes.
                if (Textbox.Length > lenghts)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// 验证网址
        /// </summary>
        /// <param name="strWeb">监测网址</param>
        /// <returns></returns>
        public static bool IcWeb(string strWeb)
        {
            if (strWeb != "")
            {

                if (strWeb.IndexOf("http://") == 0 && strWeb.IndexOf(".") > strWeb.IndexOf("http://") || strWeb.IndexOf("https://") == 0)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// 验证手机号码合法
        /// </summary>
        /// <param name="srtTel">手机号码</param>
        /// <returns></returns>
        public static bool IcTel(string srtTel)
        {
            if (srtTel != "")
            {

                if (srtTel.Length == 11 && ifshu(srtTel) && srtTel.Substring(0, 1) == "1")
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// 验证是否是数字 通过验证：返回true 失败返回false
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool ifshu(string str)
        {
            try
            {

                // Longer strings are split after five characters so each piece fits Int32; an
                // 11-digit number parses as 5 and 6 digits. A null or empty string throws and
                // returns false.
                if (str.Length < 6)
                {
                    Convert.ToInt32(str);
                    return true;
                }
                else
                {
                    string Str1 = str.Substring(0, 5);
                    string Str2 = str.Substring(5, str.Length - 5);
                    Convert.ToInt32(Str1);
                    Convert.ToInt32(Str2);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 验证是否是整数
        /// </summary>
        /// <param name="str"></param>
        /// <param name="Lengh"></param>
        /// <returns></returns>
        public static bool IcNumberUn(string str, int Lengh = 1)
        {
            try
            {
                if (str.Length >= Lengh)
                {
                    if (ifshu(str) && str != "")
                    {
                        // By the same precedence, text with '-' fails only when its value is at
                        // most zero, as with "-5". Unsigned digit strings skip conversion, so "0"
                        // and "12345678901" both return true.
                        if (str.IndexOf(".") >= 0 || str.IndexOf("-") >= 0 && Convert.ToInt32(str) <= 0)
                        {
                            return false;
                        }
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
