/*
 * Decrypts Base64 DES ciphertext into a UTF-16 string using a fixed ASCII key and IV, and turns
 * any failure into one generic exception.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Zalvovik.Zalrilin.Cryptography.DatabaseConnectionDecrypt
{
    public class DatabaseConnectionDecrypt
    {
        /// <summary>
        /// 解密
        /// </summary>
        public static string Decrypt(string cipherText)
        {
            try
            {
                Byte[] buffer = Convert.FromBase64String(cipherText);

                using (DESCryptoServiceProvider desc = new DESCryptoServiceProvider())
                {
                    const string decryptColumn = "<DES_IV>";
                    const string decryptKey = "<DESKEY>";

                    // DES needs an 8-byte key and IV, and ASCII gives one byte per character, so
                    // each constant must be exactly eight characters.
                    desc.Key = Encoding.ASCII.GetBytes(decryptKey);
                    desc.IV = Encoding.ASCII.GetBytes(decryptColumn);

                    MemoryStream ms = new MemoryStream(); 

                    using (CryptoStream cs = new CryptoStream(ms, desc.CreateDecryptor(), CryptoStreamMode.Write))
					{
						cs.Write(buffer, 0, buffer.Length);
						// This writes the last block and removes padding; without it, ms lacks the
						// tail.
						cs.FlushFinalBlock();
						cs.Close();
					}
					
					// The result is read as UTF-16LE bytes.
					string plainText = Encoding.Unicode.GetString(ms.ToArray());
                    ms.Close();
                    return plainText;
                }
            }
            catch
            {
                // Bad Base64, key or padding all end here, with no inner exception.
                throw new Exception("数据库连接字符串解密失败！");
            }
        }
    }
}
