namespace BrireTo
{
	public enum OperationType_
	{
		UserLogin,
		LoginSyn,
		SubtractMoney,
		SubtractCount,
		MakeAllowUse,
		UserRegisterCode,
		AddProductCount,
		UserSharedInfo
	}

	/// <summary>
	/// One request to the product server or one answer from it. Basis.ToText and Basis.Decrypt
	/// turn it into text and back; Signature is the server's signature of an answer, which
	/// Basis.RsaVerifydata checks.
	/// </summary>
	public class DataInfo
	{
		public OperationType_ Operation;
		public string ApplicationToke;
		public string RsaPublic;
		public string Version;
		public string UserName;
		public string Password;
		public string UserInfo;
		public bool IsSucceed;
		public string ErrorInfo;
		public bool IsShowDialog;
		public string IsShowDialog_Info;
		public bool IsKillApplication;
		public string UserServerSynToke;
		public int UserDataId;
		public int Usermoney;
		public int UserCountControl;
		public string RegisterCodeHdd;
		public string RegisterCode;
		public string RegisterCodeSystemInfo;
		public string RegisterCodeKey;
		public string Signature;
	}
}
