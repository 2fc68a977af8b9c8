/*
 * Encrypt draws a fresh salt and IV on each call, so the same text and passphrase give different
 * output each time, and Decrypt reads both back from the front of the data. Both sides derive the
 * key through crearAes, so TamanoSal, Iteraciones and the key size must stay as they are or stored
 * values stop decrypting.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Sistema_Presupuesto
{
    // Cifrado simetrico (AES-256, clave derivada con PBKDF2) de los valores de miconexion.sys.
    // El texto cifrado es Base64 de: sal (16) + vector de inicio (16) + datos.
    internal static class ClsStringCipher
    {
        private const int TamanoSal = 16;
        private const int Iteraciones = 1000;

        public static string Encrypt(string plainText, string passPhrase)
        {
            byte[] sal = new byte[TamanoSal];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create()) rng.GetBytes(sal);
            using (Aes aes = crearAes(passPhrase, sal))
            {
                aes.GenerateIV();
                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(sal, 0, sal.Length);
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] datos = Encoding.UTF8.GetBytes(plainText ?? "");
                        cs.Write(datos, 0, datos.Length);
                        // Writes the last PKCS7-padded block: 5 bytes of text become 16, so the
                        // output is 16+16+16 = 48 bytes, or 64 Base64 characters.
                        cs.FlushFinalBlock();
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        public static string Decrypt(string cipherText, string passPhrase)
        {
            // Null becomes empty, and data shorter than 32 bytes makes the MemoryStream length
            // negative, which throws.
            byte[] todo = Convert.FromBase64String(cipherText ?? "");
            byte[] sal = todo.Take(TamanoSal).ToArray();
            using (Aes aes = crearAes(passPhrase, sal))
            {
                // BlockSize is 128 for AES, so the IV is 16 bytes.
                int tamIV = aes.BlockSize / 8;
                aes.IV = todo.Skip(TamanoSal).Take(tamIV).ToArray();
                using (MemoryStream ms = new MemoryStream(todo, TamanoSal + tamIV, todo.Length - TamanoSal - tamIV))
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (StreamReader sr = new StreamReader(cs, Encoding.UTF8))
                {
                    return sr.ReadToEnd();
                }
            }
        }

        private static Aes crearAes(string passPhrase, byte[] sal)
        {
            Aes aes = Aes.Create();
            aes.KeySize = 256;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            // The same passphrase and salt always derive the same 32-byte key, which is how
            // Decrypt rebuilds it from the stored salt.
            using (Rfc2898DeriveBytes clave = new Rfc2898DeriveBytes(passPhrase ?? "", sal, Iteraciones))
            {
                aes.Key = clave.GetBytes(32);
            }
            return aes;
        }
    }
}
