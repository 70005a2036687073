using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace BrireTo
{
	public static class Basis
	{
		private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(DataInfo));

		/// <summary>A new RSA key pair as XML: { private key, public key }.</summary>
		public static string[] GetRsaKey(int bits)
		{
			using (var rsa = new RSACryptoServiceProvider(bits))
			{
				return new[] { rsa.ToXmlString(true), rsa.ToXmlString(false) };
			}
		}

		/// <summary>The hex MD5 of the text's UTF-8 bytes; 16 gives its middle 16 digits.</summary>
		public static string GetMd5(string text, int length)
		{
			using (var md5 = MD5.Create())
			{
				string hex = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "");
				return hex.Substring((32 - length) / 2, length);
			}
		}

		public static string ToText(DataInfo info)
		{
			using (var writer = new StringWriter())
			{
				Serializer.Serialize(writer, info);
				return writer.ToString();
			}
		}

		/// <summary>The server's DataInfo from an answer's text; null when there is none or it isn't one.</summary>
		public static DataInfo Decrypt(string answer)
		{
			if (string.IsNullOrWhiteSpace(answer))
			{
				return null;
			}
			try
			{
				// The client's system info holds control characters, which the XML escapes.
				using (XmlReader reader = XmlReader.Create(new StringReader(answer), new XmlReaderSettings { CheckCharacters = false }))
				{
					return (DataInfo)Serializer.Deserialize(reader);
				}
			}
			catch (InvalidOperationException)
			{
				return null;
			}
		}

		/// <summary>True only when the info's Signature verifies, with that RSA public key, over the info's other fields.</summary>
		public static bool RsaVerifydata(DataInfo info, string publicKey)
		{
			string signature = info.Signature;
			info.Signature = null;
			try
			{
				return Lh.Security.RSA.verifydata(publicKey, ToText(info), signature);
			}
			finally
			{
				info.Signature = signature;
			}
		}

		/// <summary>AES-256 with a key made from the text key; the result is base64 of IV and cipher text.</summary>
		public static string AesEncrypt(string text, string key)
		{
			using (Aes aes = MakeAes(key))
			using (ICryptoTransform encryptor = aes.CreateEncryptor())
			{
				byte[] plain = Encoding.UTF8.GetBytes(text);
				byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
				byte[] all = new byte[aes.IV.Length + cipher.Length];
				aes.IV.CopyTo(all, 0);
				cipher.CopyTo(all, aes.IV.Length);
				return Convert.ToBase64String(all);
			}
		}

		public static string AesDecrypt(string text, string key)
		{
			byte[] all = Convert.FromBase64String(text);
			using (Aes aes = MakeAes(key))
			{
				aes.IV = SubArray(all, 0, 16);
				using (ICryptoTransform decryptor = aes.CreateDecryptor())
				{
					return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(all, 16, all.Length - 16));
				}
			}
		}

		private static Aes MakeAes(string key)
		{
			Aes aes = Aes.Create();
			using (var sha = SHA256.Create())
			{
				aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
			}
			return aes;
		}

		private static byte[] SubArray(byte[] bytes, int start, int length)
		{
			byte[] part = new byte[length];
			Array.Copy(bytes, start, part, 0, length);
			return part;
		}
	}
}
