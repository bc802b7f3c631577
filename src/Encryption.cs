using System;
using System.Security.Cryptography;
using System.Text;


namespace Belrorex
{
    /// <summary>
    /// 加密算法
    /// </summary>
    public static class Encryption
    {
        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="str">被加密字符串</param>
        /// <returns>加密字符串</returns>
        public static string MD5Encrypt(string str)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // Encoding.Default follows the system code page, so the same text can hash differently
            // on machines with different code pages.
            byte[] inputBytes = Encoding.Default.GetBytes(str);
            byte[] result = md5.ComputeHash(inputBytes);
            string MD5Str = "";
            for (int i = 0; i < result.Length; i++)
                MD5Str += result[i].ToString("x").PadLeft(2, '0');
            return MD5Str;
        }
        /// <summary>
        ///加密
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string getMd5Hash(string input)
        {
            // Create a new instance of the MD5CryptoServiceProvider object.  
            MD5 md5Hash = MD5.Create();

            // Convert the input string to a byte array and compute the hash.  
            byte[] data = md5Hash.ComputeHash(Encoding.Default.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes
            // and create a string.  
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data   
            // and format each one as a hexadecimal string.  
            for (int i = 0; i < data.Length; i++)
            {
                // Two lowercase hex digits per byte, so a 16-byte hash gives 32 characters.
                sBuilder.Append(data[i].ToString("x2"));
            }

            // Return the hexadecimal string.  
            return sBuilder.ToString();
        }
        /// <summary>
        /// 验证
        /// </summary>
        /// <param name="input"></param>
        /// <param name="hash"></param>
        /// <returns></returns>
        public static bool verifyMd5Hash(string input, string hash)
        {
            // Hash the input.  
            string hashOfInput = getMd5Hash(input);

            // Create a StringComparer an comare the hashes.  
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;

            // Case is ignored, so a hash stored in uppercase hex still matches.
            if (0 == comparer.Compare(hashOfInput, hash))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
