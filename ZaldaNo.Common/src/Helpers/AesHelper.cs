/*
 * Encrypts and decrypts strings with AES, using a key and IV given as Base64 to the constructor.
 * Every call reuses that same key and IV, so Decrypt restores Encrypt's Base64 output only under
 * the same pair.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace ZaldaNo.Common.Helpers
{
	public class AesHelper
	{
		private byte[] Key { get; set; }
		private byte[] IV { get; set; }

		public AesHelper(string key, string iv)
		{
			// Invalid Base64 throws FormatException here, at construction time.
			Key = Convert.FromBase64String(key);
			IV = Convert.FromBase64String(iv);
		}
		public string Encrypt(string plainText)
		{
			byte[] encrypted;
			using (var aesManaged = new AesManaged())
			{
				var encryptor = aesManaged.CreateEncryptor(Key, IV);
				using (var aesStream = new MemoryStream())
				{
					using (var cryptoStream = new CryptoStream(aesStream, encryptor, CryptoStreamMode.Write))
					{
						using (var streamWriter = new StreamWriter(cryptoStream))
						{
							streamWriter.Write(plainText);
						}

						// Disposing the writer first flushes the final padded block through the
						// crypto stream; reading the buffer before that would give short
						// ciphertext.
						encrypted = aesStream.ToArray();
					}
				}
			}

			return Convert.ToBase64String(encrypted);
		}
		public string Decrypt(string encrypted)
		{
			string plainText = null;
			byte[] data = Convert.FromBase64String(encrypted);
			using (var aesManaged = new AesManaged())
			{
				var decryptor = aesManaged.CreateDecryptor(Key, IV);
				using (var aesStream = new MemoryStream(data))
				{
					using (var cryptoStream = new CryptoStream(aesStream, decryptor, CryptoStreamMode.Read))
					{
						using (var streamReader = new StreamReader(cryptoStream))
						{
							plainText = streamReader.ReadToEnd();
						}
					}
				}
			}

			return plainText;
		}
	}
}
