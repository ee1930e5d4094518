using System;
using System.Windows.Forms;
using System.IO;
using RalleRo.Config;
namespace RalleRo.ClassLibrary.HoldTampering
{
    public class SysSecret
    {
        /// <summary>
        /// 构建函数为私有属性
        /// </summary>
        private SysSecret()
        {
        }

        /// <summary>
        /// 单态锁
        /// </summary>
        private static object Static_obj = new object();
        /// <summary>
        /// 写操作锁
        /// </summary>
        private static object Write_obj = new object();

        /// <summary>
        /// 写文件路径
        /// </summary>
        private static string SysMultyFolderPath = System.Windows.Forms.Application.StartupPath + "\\" + GlobalVars.AppFolder + "\\SysRegistData";
        /// <summary>
        /// 写锁
        /// </summary>
        static System.Threading.ReaderWriterLock rwl = new System.Threading.ReaderWriterLock();

        /// <summary>
        /// 系统秘钥MD5
        /// </summary>
        private static string SysMultyMD5 = string.Empty;

        

        /// <summary>
        /// 获取MD5签名
        /// </summary>
        /// <returns></returns>
        public static string GetSysSecretkey()
        {
            if (string.IsNullOrEmpty(SysMultyMD5))
            {
                lock (Static_obj)
                {
                    if (string.IsNullOrEmpty(SysMultyMD5))
                    {
                        SysMultyMD5 = ReadTxt("OTempNo");
                    }
                }
            }
            return SysMultyMD5;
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
                string TxtPath = SysMultyFolderPath + txtTitle + ".txt";
                if (System.IO.File.Exists(TxtPath))
                {
                    afterMulty = System.IO.File.ReadAllText(TxtPath);
                }
                if (string.IsNullOrEmpty(afterMulty.Trim()))
                {
                    afterMulty = CreateSysSecret();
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
        /// 创建秘籍
        /// </summary>
        public static string CreateSysSecret()
        {
            string key = System.Guid.NewGuid().ToString();
            WriteTxt("OTempNo", key);
            return key;
        }
        /// <summary>
        /// 写文件
        /// </summary>
        /// <param name="txtTitle"></param>
        /// <param name="afterMulty"></param>
        private static void WriteTxt(string txtTitle, string afterMulty)
        {
            System.IO.File.WriteAllText(SysMultyFolderPath + txtTitle + ".txt", afterMulty);
        }
    }
}
