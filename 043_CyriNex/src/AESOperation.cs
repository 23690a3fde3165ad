/*
 * Encrypts strings with AES in ECB mode with PKCS7 padding under one static key, returning Base64,
 * and decrypts such Base64 back to UTF-8 text. Each method builds its own RijndaelManaged with the
 * same key, mode and padding, so output from either encrypt method decrypts with either decrypt
 * method. The VI pair also assigns a caller-supplied IV before creating the transform.
 */
using System;
using System.Security.Cryptography;
using System.Text;
namespace CyriNex
{
    public class AESOperation
    {
        /// <summary>
        /// Its UTF-8 bytes become the key, so they must number 16, 24 or 32 or the Key setter
        /// throws; 16 bytes gives the 128-bit key named in the summaries.
        /// </summary>
        static string key = "1234567890123456";//密钥必须是16位
        //携带初始化向量
        public static string AESEncryptVI(string toEncrypt, string iv)
        {
            byte[] keyArray = UTF8Encoding.UTF8.GetBytes(key);//密钥
            byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(toEncrypt);//需要加密的字符
            RijndaelManaged rDel = new RijndaelManaged();
            rDel.Key = keyArray;
            rDel.Mode = CipherMode.ECB;//加密模式
            rDel.Padding = PaddingMode.PKCS7;//填充模式
            //初始化向量
            byte[] iv_byte = UTF8Encoding.UTF8.GetBytes(iv);
            // The IV setter throws unless the UTF-8 encoding of iv is exactly 16 bytes, the block
            // size.
            rDel.IV = iv_byte;
            ICryptoTransform cTransform = rDel.CreateEncryptor();//开始加密
            // PKCS7 always adds padding, so a 5-byte input becomes one 16-byte block (24 Base64
            // characters) and a 16-byte input becomes two blocks (44 characters).
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        //携带初始化向量
        public static string AESDecryptVI(string toDecrypt, string iv)
        {
            byte[] keyArray = UTF8Encoding.UTF8.GetBytes(key);//密钥
            // FromBase64String throws FormatException on text that is not valid Base64.
            byte[] toEncryptArray = Convert.FromBase64String(toDecrypt);//共加密的值
            RijndaelManaged rDel = new RijndaelManaged();
            rDel.Key = keyArray; //密钥
            rDel.Mode = CipherMode.ECB;//加密模式
            rDel.Padding = PaddingMode.PKCS7;//填充模式
            //初始化向量
            byte[] iv_byte = UTF8Encoding.UTF8.GetBytes(iv);
            rDel.IV = iv_byte;
            ICryptoTransform cTransform = rDel.CreateDecryptor();//开始解密
            // Throws CryptographicException when the padding check fails, as with a different key
            // or altered ciphertext; padding is stripped before UTF-8 decoding.
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            return UTF8Encoding.UTF8.GetString(resultArray);
        }
        /// <summary>  
        /// AES加密算法 
        /// 加密模式（ECB）
        /// 填充模式（PKCS7）
        /// 密钥长度（128位）
        /// </summary>  
        public static string Encrypt(string toEncrypt)
        {
          //AES 密钥
            byte[] keyArray = UTF8Encoding.UTF8.GetBytes(key);//密钥
            byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(toEncrypt);//需要加密的字符
            RijndaelManaged rDel = new RijndaelManaged();
            rDel.Key = keyArray;
            rDel.Mode = CipherMode.ECB;//加密模式
            rDel.Padding = PaddingMode.PKCS7;//填充模式
            ICryptoTransform cTransform = rDel.CreateEncryptor();//开始加密
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }
        /// <summary>  
        /// AES解密字符串  
        /// </summary>  
        /// <param name="toDecrypt">AES密钥 加密后的字符串</param>  
        public static string Decrypt(string toDecrypt)
        {
            //AES 密钥
            byte[] keyArray = UTF8Encoding.UTF8.GetBytes(key);//密钥
            byte[] toEncryptArray = Convert.FromBase64String(toDecrypt);//共加密的值
            RijndaelManaged rDel = new RijndaelManaged();
            rDel.Key = keyArray; //密钥
            rDel.Mode = CipherMode.ECB;//加密模式
            rDel.Padding = PaddingMode.PKCS7;//填充模式
            ICryptoTransform cTransform = rDel.CreateDecryptor();//开始解密
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            return UTF8Encoding.UTF8.GetString(resultArray);
        }
    }
}
