/*
 * Encrypts and decrypts strings with TripleDES. The constructor derives the key and IV by hashing
 * fixed strings with SHA-1 and cutting or padding each hash to the size the algorithm needs.
 * Encrypt turns UTF-16 text into Base64 ciphertext, and Decrypt reverses it, so both must use the
 * same class. Both log any failure and return an empty string.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Framework.Utility
{
	public class Crypt
    {
        private TripleDESCryptoServiceProvider TripleDes = new TripleDESCryptoServiceProvider();

        public Crypt()
        {
            // The default 192-bit key needs 24 bytes, so the 20-byte hash gets 4 zero bytes. The
            // 64-bit block makes the IV the first 8 hash bytes.
            TripleDes.Key = TruncateHash("<crypt-key>", TripleDes.KeySize / 8);
            TripleDes.IV = TruncateHash("", TripleDes.BlockSize / 8);
        }

        /// <summary>
        /// Copies min(hash length, length) bytes into a zeroed array of the requested size. For
        /// example, 24 gives 20 hash bytes plus 4 zeros, and 8 gives the first 8 hash bytes.
        /// </summary>
        private byte[] TruncateHash(string key, int length)
        {

            SHA1CryptoServiceProvider Sha1 = new SHA1CryptoServiceProvider();

            //Hash the key.
            byte[] keyBytes = System.Text.Encoding.Unicode.GetBytes(key);
            byte[] hash = Sha1.ComputeHash(keyBytes);

            //Truncate or pad the hash.
            byte[] bpl = new byte[length];
            if (hash.Length < bpl.Length)
            {
                for (int i = 0; i < hash.Length; i++)
                {
                    bpl[i] = hash[i];
                }
            }
            else
            {
                for (int i = 0; i < bpl.Length; i++)
                {
                    bpl[i] = hash[i];
                }
            }

            return bpl;
        }

        /// <summary>
        /// 对内容进行加密,利用3DESCryptoServiceProvider
        /// </summary>
        /// <param name="plaintext">加密前字符串</param>
        public string Encrypt(string plaintext)
        {
            try
            {
                byte[] plaintextBytes = Encoding.Unicode.GetBytes(plaintext);
                MemoryStream ms = new MemoryStream();
                CryptoStream encStream = new CryptoStream(ms, TripleDes.CreateEncryptor(), CryptoStreamMode.Write);
                encStream.Write(plaintextBytes, 0, plaintextBytes.Length);
                // Writes the final padded block. Without it the last block would be missing from
                // ms, and Decrypt would fail.
                encStream.FlushFinalBlock();
                //返回加密后字符串
                return Convert.ToBase64String(ms.ToArray());
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
            }

            // Encrypting an empty string still yields one padded block, so an empty result means a
            // failure.
            return "";
            
        }

        /// <summary>
        /// 对内容进行解密,利用3DESCryptoServiceProvider
        /// </summary>
        /// <param name="encryptedtext">解密前内容</param>
        public string Decrypt(string encryptedtext)
        {
            try
            {
                // Null or empty input returns empty without decrypting.
                if (String.IsNullOrEmpty(encryptedtext))
                {
                    return String.Empty;
                }
                // Bad Base64, a wrong key or bad padding throws; the exception is caught, logged
                // and turned into an empty result.
                byte[] encryptedBytes = Convert.FromBase64String(encryptedtext);
                MemoryStream ms = new MemoryStream();
                CryptoStream decStream = new CryptoStream(ms, TripleDes.CreateDecryptor(), CryptoStreamMode.Write);
                decStream.Write(encryptedBytes, 0, encryptedBytes.Length);
                decStream.FlushFinalBlock();
                //返回解密后字符串
                return System.Text.Encoding.Unicode.GetString(ms.ToArray());
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
            }
            return "";
            
        }
    }

}
