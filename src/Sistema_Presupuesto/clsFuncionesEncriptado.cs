/*
 * Encrypts and decrypts text with Triple DES in ECB mode and carries the ciphertext as Base64. The
 * key is the MD5 hash of the myKey string encoded as UTF-16. Both methods derive the same key on
 * each call, so Desencriptar reverses Encriptar.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Sistema_Presupuesto
{
	internal class clsFuncionesEncriptado
	{
		private TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();

		private MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();

		private string myKey = "12345";

		public string Encriptar(string texto)
		{
			string result = null;
			if (string.IsNullOrEmpty(texto.Trim()))
			{
				result = "";
			}
			else
			{
				des.Key = hashmd5.ComputeHash(new UnicodeEncoding().GetBytes(myKey));
				des.Mode = CipherMode.ECB;
				ICryptoTransform cryptoTransform = des.CreateEncryptor();
				// The text is read as ASCII, so any character outside ASCII becomes '?' and does
				// not survive the round trip. Blank or whitespace-only input returns "" without
				// encrypting.
				byte[] bytes = Encoding.ASCII.GetBytes(texto);
				result = Convert.ToBase64String(cryptoTransform.TransformFinalBlock(bytes, 0, bytes.Length));
			}
			return result;
		}

		public string Desencriptar(string texto)
		{
			string result = null;
			if (string.IsNullOrEmpty(texto.Trim()))
			{
				result = "";
			}
			else
			{
				des.Key = hashmd5.ComputeHash(new UnicodeEncoding().GetBytes(myKey));
				des.Mode = CipherMode.ECB;
				ICryptoTransform cryptoTransform = des.CreateDecryptor();
				byte[] inputBuffer = Convert.FromBase64String(texto);
				result = Encoding.ASCII.GetString(cryptoTransform.TransformFinalBlock(inputBuffer, 0, inputBuffer.Length));
			}
			return result;
		}
	}
}
