using System;
using System.Configuration;
using System.Net;
using System.Text;

namespace BrireTo
{
	public partial class Client
	{
		/// <summary>
		/// Posts the request to the product server whose address the program's .config holds
		/// (appSettings ProductServer), both ways encrypted with the transport key, and gives the
		/// answer's text, or "" when there is none.
		/// </summary>
		private string SendRequest(DataInfo request)
		{
			try
			{
				using (var web = new WebClient { Encoding = Encoding.UTF8 })
				{
					string answer = web.UploadString(ConfigurationManager.AppSettings["ProductServer"], Basis.AesEncrypt(Basis.ToText(request), _transportKey));
					return Basis.AesDecrypt(answer, _transportKey);
				}
			}
			catch (Exception ex)
			{
				Module1.MLog(ex.Message);
				return "";
			}
		}
	}
}
