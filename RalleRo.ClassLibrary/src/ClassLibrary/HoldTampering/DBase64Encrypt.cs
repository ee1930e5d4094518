/*
 * Encrypts and decrypts with Triple DES in ECB mode and carries ciphertext as Base64 text. String
 * overloads turn text into bytes with Encoding.Default, derive the cipher key by hashing the key
 * text with MD5, and call the byte-array Encrypt or Decrypt; overloads without a key argument use
 * the class's built-in key.
 */
using System;
using System.Text;
using System.Security;
using System.Security.Cryptography;
namespace RalleRo.ClassLibrary.HoldTampering
{
    /// <summary>
    /// 用于数据加密传输安全
    /// </summary>
    public class DBase64Encrypt
    {
        public DBase64Encrypt() { }

        /// <summary>
        /// Shared by every overload that takes no key, so their output decrypts only through those
        /// overloads or by passing this same text.
        /// </summary>
        private static string key = "#$$$##$@$#%#@";
        /// <summary>
        /// 加密，使用唯一的键
        /// </summary>
        /// <param name="original"></param>
        /// <returns></returns>
        public static string Encrypt(string original)
        {
            return Encrypt(original, key);
        }

        /// <summary>
        /// 解密，使用唯一的键
        /// </summary>
        /// <param name="original"></param>
        /// <returns></returns>
        public static string Decrypt(string original)
        {
            // Decoding assumes the plaintext was encoded with Encoding.Default; text encrypted on
            // a machine with another default code page may not round-trip.
            return Decrypt(original, key, Encoding.Default);
        }
        public static string Encrypt(string original, string key)
        {
            byte[] buff = Encoding.Default.GetBytes(original);
            byte[] kb = Encoding.Default.GetBytes(key);
            return Convert.ToBase64String(Encrypt(buff, kb));
        }
        public static string Decrypt(string original, string key)
        {
            return Decrypt(original, key, Encoding.Default);
        }

        /// <summary>
        /// Only the output decoding uses encoding; the key text is still converted with
        /// Encoding.Default, as in Encrypt.
        /// </summary>
        public static string Decrypt(string encrypted, string key, Encoding encoding)
        {
            byte[] buff = Convert.FromBase64String(encrypted);
            byte[] kb = Encoding.Default.GetBytes(key);
            return encoding.GetString(Decrypt(buff, kb));
        }

        public static byte[] Decrypt(byte[] encrypted)
        {
            byte[] kb = Encoding.Default.GetBytes(key);
            return Decrypt(encrypted, kb);
        }


        public static byte[] Encrypt(byte[] original)
        {
            byte[] kb = Encoding.Default.GetBytes(key);
            return Encrypt(original, kb);
        }

        /// <summary>
        /// 根据原始Byte数据生成MD5码
        /// </summary>
        /// <param name="original"></param>
        /// <returns></returns>
        public static byte[] MakeMD5(byte[] original)
        {
            MD5CryptoServiceProvider _md = new MD5CryptoServiceProvider();
            byte[] keyhash = _md.ComputeHash(original);
            return keyhash;
        }

        public static byte[] Encrypt(byte[] original, byte[] key)
        {
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            // MD5 always yields 16 bytes, a valid two-key Triple DES length, so key text of any
            // length maps to a usable key.
            tdes.Key = MakeMD5(key);
            tdes.Mode = CipherMode.ECB;
            // Default PKCS7 padding rounds up to 8-byte blocks: 5 input bytes give 8 output bytes,
            // or 12 Base64 characters, and 8 input bytes give 16.
            return tdes.CreateEncryptor().TransformFinalBlock(original, 0, original.Length);
        }
        /// <summary>
        /// 解密数据
        /// </summary>
        /// <param name="encrypted"></param>
        /// <returns></returns>
        public static byte[] Decrypt(byte[] encrypted, byte[] key)
        {
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = MakeMD5(key);
            tdes.Mode = CipherMode.ECB;
            // Must use the same MD5-derived key and ECB mode as Encrypt; ECB uses no IV, so none
            // has to be shared.
            return tdes.CreateDecryptor().TransformFinalBlock(encrypted, 0, encrypted.Length);
        }
    }
}
