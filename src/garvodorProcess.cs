/*
 * Prints every running process to the console, then kills each process whose name matches the
 * argument.
 */
using System;
using System.Diagnostics;
namespace Belrorex
{
    public static class garvodorProcess
    {
        /// <summary>
        /// 结束Name进程
        /// </summary>
        /// <param name="Name">进程名称</param>
        public static void PrKill(string Name)
        {
            Process[] processes = Process.GetProcesses();        ////获取进程对象
            foreach (Process p in processes)
            {
                Console.WriteLine(p.ToString());
            }

            //ProcessName进程名称，如notepad                                
            ////创建进程对象列表，以进程名称为参数获取所有相关进程对象                    
            Process[] processes2 = Process.GetProcessesByName(Name);
            // GetProcessesByName matches the name without the .exe extension.
            foreach (Process p2 in processes2) //遍历列表元素
            {
                try
                {
                    // Kill returns without waiting, so matched processes may still be exiting when
                    // PrKill returns.
                    p2.Kill(); //结束进程
                }
                catch
                {
                    //已退出或无权结束的进程跳过，继续结束其余进程
                }
            }
        }
    }
}
