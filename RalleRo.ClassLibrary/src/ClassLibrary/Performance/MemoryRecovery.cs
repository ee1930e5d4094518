using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
namespace RalleRo.ClassLibrary.Performance
{
    /// <summary>
    /// 内存回收类
    /// 
    /// </summary>
    public class MemoryRecovery
    {
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        public static extern int SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        /// <summary>
        /// 构造
        /// </summary>
        public MemoryRecovery()
        {
        }

        /// <summary>
        /// 清理内存
        /// 
        /// </summary>
        public static void ClearMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
        }
    }
}
