using System;
using System.Security.Cryptography;
using System.Text;

namespace BrireTo.Lh.Security
{
	public static class RSA
	{
		/// <summary>True when the base64 signature is the SHA-1 RSA signature of the text's UTF-8 bytes under the XML public key.</summary>
		public static bool verifydata(string publicKey, string text, string signature)
		{
			try
			{
				using (var rsa = new RSACryptoServiceProvider())
				{
					rsa.FromXmlString(publicKey);
					return rsa.VerifyData(Encoding.UTF8.GetBytes(text), "SHA1", Convert.FromBase64String(signature ?? ""));
				}
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
