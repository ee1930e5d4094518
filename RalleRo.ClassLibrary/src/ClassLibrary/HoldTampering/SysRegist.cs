using System;
using System.Windows.Forms;
using System.IO;
using RalleRo.Core;
namespace RalleRo.ClassLibrary.HoldTampering
{
    /// <summary>
    /// 系统注册文件类
    /// </summary>
    public class SysRegist
    {
        /// <summary>
        /// 单态模式全局单态对象
        /// </summary>
        private static object Static_obj = new object();
        /// <summary>
        /// 单态模式写文件锁
        /// </summary>
        private static object Write_obj = new object();
        /// <summary>
        /// 注册文件路径
        /// </summary>
        private static string SysRegistFolderPath = System.Windows.Forms.Application.StartupPath + "\\" + GlobalVars.AppFolder + "\\SysRegistData";
        /// <summary>
        /// 写锁
        /// </summary>
        static System.Threading.ReaderWriterLock rwl = new System.Threading.ReaderWriterLock();

        /// <summary>
        /// 系统注册随机字符串
        /// </summary>
        private static string SysRegistString = string.Empty;

        private SysRegist()
        {
        }

        public static RegisterInfo GetSysRegistStr()
        {
            if (string.IsNullOrEmpty(SysRegistString))
            {
                lock (Static_obj)
                {
                    if (string.IsNullOrEmpty(SysRegistString))
                    {
                        SysRegistString = ReadTxt("DataNo");
                    }
                }
            }
            RegisterInfo regInfo = null;
            if (SysRegistString.Length > 0)
            {
                regInfo = new RegisterInfo();
                string[] strArr = SysRegistString.Split('|');
                if (strArr.Length >= 1)
                {
                    regInfo.RegistCode = strArr[0];
                }
                if (strArr.Length >= 2)
                {
                    regInfo.OperatDate = strArr[1];
                }
                if (strArr.Length >= 3)
                {
                    regInfo.OperatKey = strArr[2];
                }
                
            }
            return regInfo;
        }
        /// <summary>
        /// 读文件
        /// </summary>
        /// <param name="txtTitle"></param>
        /// <returns></returns>
        private static string ReadTxt(string txtTitle)
        {
            string afterMulty = string.Empty;
            try
            {
                rwl.AcquireReaderLock(1000);
                string TxtPath = SysRegistFolderPath + txtTitle + ".txt";
                if (System.IO.File.Exists(TxtPath))
                {
                    afterMulty = System.IO.File.ReadAllText(TxtPath);
                }
                else
                {
                    WriteTxt(txtTitle, string.Empty);
                }
            }
            catch (System.Exception err)
            {
                LogTool.WriteSysLog(err.ToString());
            }
            rwl.ReleaseReaderLock();
            return afterMulty;
        }
        /// <summary>
        /// 写文件
        /// </summary>
        /// <param name="txtTitle"></param>
        /// <param name="afterMulty"></param>
        private static void WriteTxt(string txtTitle, string afterMulty)
        {
            System.IO.File.WriteAllText(SysRegistFolderPath + txtTitle + ".txt", afterMulty);
        }
        /// <summary>
        /// 设置系统注册数据
        /// </summary>
        /// <param name="key"></param>
        public static void WriteTxt(string key)
        {
            System.IO.File.WriteAllText(SysRegistFolderPath + "SkeyNo.txt", key);
        }

        
    }
}
