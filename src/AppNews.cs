/*
 * Keeps fixed application metadata and a settable configuration directory in static fields, and
 * moves them to and from a Windows INI file through the kernel32 profile-string functions. Wirete
 * writes all five values under the AppConfig section of the given file, and Red reads any single
 * key back from that section. AppDiv is the only writable value, so it must be set before Wirete
 * for that directory to be saved.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace Belrorex
{
    /// <summary>
    /// App配置参数管理
    /// </summary>
    public static class AppNews
    {
        /// <summary>
        /// 读取app软件配置文件信息
        /// </summary>
        private static double edition = 2.2;//软件版本
        private static string author = "王小明";//软件作者
        private static string officialurl = "http://www.softwaresite.example";//软件官网
        private static string appname = "网站监控工具";//软件名称
        /// <summary>
        /// Starts empty, so a write made before AppDiv is set stores an empty appdiv entry.
        /// </summary>
        private static string appdiv = "";//软件配置目录
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        public static double Edition
        {
            get { return edition; }
        }
        public static string Author
        {
            get
            {
                return author;
            }
        }
        public static string OfficialUrl
        {
            get
            {
                return officialurl;
            }
        }
        public static string AppName
        {
            get
            {
                return appname;
            }
        }
        public static string AppDiv
        {
            get
            {
                return appdiv;
            }
            set
            {
                appdiv = value;
            }
        }
        /// <summary>
        /// 写入文件
        /// </summary>
        /// <param name="FileDiv">目录</param>
        /// <returns></returns>
        public static bool Wirete(string FileDiv)
        {
            try
            {
                // The version is formatted with the current culture, so its decimal separator
                // follows machine settings. The API return values are not checked, so true only
                // means no exception was thrown.
                WritePrivateProfileString("AppConfig", "edition", edition.ToString(), FileDiv);
                WritePrivateProfileString("AppConfig", "author", author, FileDiv);
                WritePrivateProfileString("AppConfig", "officialurl", officialurl, FileDiv);
                WritePrivateProfileString("AppConfig", "appname", appname, FileDiv);
                WritePrivateProfileString("AppConfig", "appdiv", appdiv, FileDiv);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 读取数据
        /// </summary>
        /// <param name="FileDiv">文件目录</param>
        /// <param name="name">需要读取的标识</param>
        /// <returns></returns>
        public static string Red(string FileDiv, string name)
        {
            try
            {
                StringBuilder str = new StringBuilder(255);
                // A key absent from the section yields the empty default, and longer values are
                // cut to fit the 255-character buffer including its terminator.
                GetPrivateProfileString("AppConfig", name, "", str, 255, FileDiv);
                return str.ToString();//读取成功返回
            }
            catch (System.Exception e)
            {
                // On failure the exception text comes back in place of a value.
                return e.Message;//读取失败返回
            }
        }
    }
}
