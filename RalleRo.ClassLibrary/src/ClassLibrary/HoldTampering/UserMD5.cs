using System;
using System.Text;
using System.Security.Cryptography;
namespace RalleRo.ClassLibrary.HoldTampering
{
    /// <summary>
    /// 该类用于加密系统参数，使一些用户参数不能轻易修改
    /// </summary>
    public class UserMD5
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public UserMD5()
        {
            
        }




        /// <summary>
        /// 获取大写的MD5签名结果
        /// </summary>
        /// <param name="ConvertString">要加密的字符串</param>
        /// <returns>16位的MD5的加密字符串</returns>
        public static string GetMd5UStr16(string ConvertString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            string t2 = BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.Default.GetBytes(ConvertString)), 4, 8);
            t2 = t2.Replace("-", "");
            return t2;
        }

        /// <summary>
        /// 获取小写的MD5签名结果
        /// </summary>
        /// <param name="ConvertString">要加密的字符串</param>
        /// <returns>16位的MD5的加密字符串</returns>
        public static string GetMd5LStr16(string ConvertString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();

            byte[] md5Bytes = md5.ComputeHash(System.Text.Encoding.Default.GetBytes(ConvertString));
            string t1 = BitConverter.ToString(md5Bytes, 4, 8);
            t1 = t1.Replace("-", "");
            return t1.ToLower();
        }

    }
}
