/*
 * Implements a client for a remote account and licensing service. Each public operation builds a
 * DataInfo request, sends it with SendRequest, decodes the reply with Basis.Decrypt and acts on
 * flags the server sets: a message box, killing the current process, or storing a sync token.
 * Login, register-code activation and shared-info calls run on worker threads. They hand their
 * result to the UI thread through a WPF window or WinForms form, then raise a public event. On the
 * login and register-code paths, a reply claiming success is first checked with
 * Basis.RsaVerifydata, and a failed check shows a message and kills the process. A successful
 * login stores the token that the polling loop started by UserSynStart keeps sending, so until a
 * login succeeds that loop sends the empty initial token.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
namespace BrireTo
{
	public partial class Client
	{
		/// <summary>
		/// Event delegates take the reply by ref, so a handler receives the decoded DataInfo and
		/// may replace the reference it holds.
		/// </summary>
		public delegate void Event_UserLoginEventHandler(ref DataInfo UserInfo);
		public delegate void Event_RegisterCodeEventHandler(ref DataInfo UserInfo);
		public delegate void Event_SharedInfoEventHandler(ref DataInfo UserInfo);

		private string _transportKey;
		/// <summary>
		/// Hard-coded key handed to Basis.RsaVerifydata when checking replies on the login,
		/// register-code and sync paths.
		/// </summary>
		private string _serverPublicKey;
		/// <summary>
		/// Filled per instance by every constructor from Basis.GetRsaKey(2048); the public half
		/// travels in the RsaPublic field of login requests.
		/// </summary>
		private string _rsaPrivateKey;
		private string _rsaPublicKey;
		private string _applicationToken;
		private string _applicationVersion;
		/// <summary>
		/// The matching constructor sets at most one of the two windows. Workers use whichever is
		/// non-null to run result callbacks on its UI thread. With neither set, as after the
		/// parameterless constructor, login and register-code results are never delivered.
		/// </summary>
		private System.Windows.Window _wpfWindow;
		private System.Windows.Forms.Form _formWindow;
		/// <summary>
		/// Holds the in-flight login worker so that a new UserLogin call can abort it before
		/// starting another.
		/// </summary>
		private Thread _loginThread;
		/// <summary>
		/// Set from UserServerSynToke on each successful login and read by every sync-loop
		/// iteration; it stays empty until a login succeeds.
		/// </summary>
		private string _userSyncToken;

	    [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public event Event_UserLoginEventHandler Event_UserLogin;

		/// <summary>
		/// Public and re-read on each sync iteration, so callers can change it while the loop runs;
		/// when blank or whitespace, sync requests carry no UserInfo.
		/// </summary>
		public string UserSynStart_AttachInfo;
		private Thread _registerThread;

		[field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public event Event_RegisterCodeEventHandler Event_RegisterCode;
		private Thread _sharedInfoThread;
		private string _extraInfo;

		[field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public event Event_SharedInfoEventHandler Event_SharedInfo;
		/// <summary>
		/// Per-call windows for UserSharedInfo results. They are replaced on every call and kept
		/// apart from the constructor windows.
		/// </summary>
		private System.Windows.Forms.Form _sharedFormWindow;
		private System.Windows.Window _sharedWpfWindow;

		/// <summary>
		/// Leaves token, version and both windows empty. Requests therefore carry empty application
		/// fields, and asynchronous login and register results have no window to be delivered
		/// through; an RSA key pair is still generated.
		/// </summary>
		public Client()
		{
			_transportKey = "" + Strings.ChrW(222) + Strings.ChrW(177) + Strings.ChrW(181) + Strings.ChrW(195) + Strings.ChrW(206) + Strings.ChrW(238) + Strings.ChrW(155) + Strings.ChrW(176) + Strings.ChrW(143) + Strings.ChrW(191);
			_serverPublicKey = "" + Strings.ChrW(223) + Strings.ChrW(156) + Strings.ChrW(233) + Strings.ChrW(130) + Strings.ChrW(149) + Strings.ChrW(146) + Strings.ChrW(221) + Strings.ChrW(189) + Strings.ChrW(183) + Strings.ChrW(209);
			_rsaPrivateKey = "";
			_rsaPublicKey = "";
			_applicationToken = "";
			_applicationVersion = "";
			_wpfWindow = null;
			_formWindow = null;
			_loginThread = null;
			_userSyncToken = "";
			UserSynStart_AttachInfo = "";
			_registerThread = null;
			_sharedInfoThread = null;
			_extraInfo = "";
			_sharedFormWindow = null;
			_sharedWpfWindow = null;

			// GetRsaKey returns the private key at index 0 and the public key at index 1.
			string[] rsaKey = Basis.GetRsaKey(2048);
			_rsaPrivateKey = rsaKey[0];
			_rsaPublicKey = rsaKey[1];
		}

		/// <summary>
		/// Ties results of UserLogin and RegisterCodeAcitve to a WPF window whose Dispatcher runs
		/// the result callbacks.
		/// </summary>
		public Client(string ApplicationToke, string ApplicationVersion, System.Windows.Window VWpfOrFormWindows)
		{
			_transportKey = "" + Strings.ChrW(222) + Strings.ChrW(177) + Strings.ChrW(181) + Strings.ChrW(195) + Strings.ChrW(206) + Strings.ChrW(238) + Strings.ChrW(155) + Strings.ChrW(176) + Strings.ChrW(143) + Strings.ChrW(191);
			_serverPublicKey = "" + Strings.ChrW(223) + Strings.ChrW(156) + Strings.ChrW(233) + Strings.ChrW(130) + Strings.ChrW(149) + Strings.ChrW(146) + Strings.ChrW(221) + Strings.ChrW(189) + Strings.ChrW(183) + Strings.ChrW(209);
			_rsaPrivateKey = "";
			_rsaPublicKey = "";
			_applicationToken = "";
			_applicationVersion = "";
			_wpfWindow = null;
			_formWindow = null;
			_loginThread = null;
			_userSyncToken = "";
			UserSynStart_AttachInfo = "";
			_registerThread = null;
			_sharedInfoThread = null;
			_extraInfo = "";
			_sharedFormWindow = null;
			_sharedWpfWindow = null;
			_applicationToken = ApplicationToke;
			_applicationVersion = ApplicationVersion;
			_wpfWindow = VWpfOrFormWindows;

			string[] rsaKey = Basis.GetRsaKey(2048);
			_rsaPrivateKey = rsaKey[0];
			_rsaPublicKey = rsaKey[1];
		}
		/// <summary>
		/// WinForms variant: results are passed back with Form.Invoke, which needs the form's
		/// window handle to exist by the time a worker finishes.
		/// </summary>
		public Client(string ApplicationToke, string ApplicationVersion, System.Windows.Forms.Form VWpfOrFormWindows)
		{
			_transportKey = "" + Strings.ChrW(222) + Strings.ChrW(177) + Strings.ChrW(181) + Strings.ChrW(195) + Strings.ChrW(206) + Strings.ChrW(238) + Strings.ChrW(155) + Strings.ChrW(176) + Strings.ChrW(143) + Strings.ChrW(191);
			_serverPublicKey = "" + Strings.ChrW(223) + Strings.ChrW(156) + Strings.ChrW(233) + Strings.ChrW(130) + Strings.ChrW(149) + Strings.ChrW(146) + Strings.ChrW(221) + Strings.ChrW(189) + Strings.ChrW(183) + Strings.ChrW(209);
			_rsaPrivateKey = "";
			_rsaPublicKey = "";
			_applicationToken = "";
			_applicationVersion = "";
			_wpfWindow = null;
			_formWindow = null;
			_loginThread = null;
			_userSyncToken = "";
			UserSynStart_AttachInfo = "";
			_registerThread = null;
			_sharedInfoThread = null;
			_extraInfo = "";
			_sharedFormWindow = null;
			_sharedWpfWindow = null;
			_applicationToken = ApplicationToke;
			_applicationVersion = ApplicationVersion;
			_formWindow = VWpfOrFormWindows;

			string[] rsaKey = Basis.GetRsaKey(2048);
			_rsaPrivateKey = rsaKey[0];
			_rsaPublicKey = rsaKey[1];
		}

		/// <summary>
		/// Starts an asynchronous login. The outcome comes back through OnUserLoginResult on the UI
		/// thread, which then raises Event_UserLogin.
		/// </summary>
		public void UserLogin(string UserName, string Password)
		{
			DataInfo request = new DataInfo();

			request.Operation = OperationType_.UserLogin;
			request.ApplicationToke = _applicationToken;
			request.RsaPublic = _rsaPublicKey;
			request.Version = _applicationVersion;
			// User names are lower-cased and passwords are sent as the lower-cased value of
			// Basis.GetMd5(Password, 32), as in most other account calls; "Alice" is sent as
			// "alice".
			request.UserName = UserName.ToLower();
			request.Password = Basis.GetMd5(Password, 32).ToLower();
			request.UserInfo = GetSystemInfo();

			// Aborts any earlier login worker so that only the latest request is pursued.
			if (! (_loginThread == null)) { _loginThread.Abort(); }


			// The request, including GetSystemInfo, is built on the caller's thread and passed as
			// the thread start argument, so the worker gets its own finished request.
			_loginThread = new Thread(new ParameterizedThreadStart(state => UserLoginWorker((DataInfo)state)));
			_loginThread.IsBackground = true;
			_loginThread.Start(request);
		}

		/// <summary>
		/// Runs on the login thread. A blank or undecryptable response is replaced with a failed
		/// DataInfo holding a fixed error text, so the UI callback always receives a non-null
		/// result.
		/// </summary>
		private void UserLoginWorker(DataInfo request)
		{
			DelegateUserLogin callback = new DelegateUserLogin(OnUserLoginResult);
			string response = SendRequest(request);
			DataInfo result = Basis.Decrypt(response);


			if (String.IsNullOrWhiteSpace(response) || result == null)
			{
				result = new DataInfo();
				result.IsSucceed = false;
				result.ErrorInfo = "" + Strings.ChrW(3622) + Strings.ChrW(1320) + Strings.ChrW(2647) + Strings.ChrW(987) + Strings.ChrW(267) + Strings.ChrW(2174) + Strings.ChrW(2327) + Strings.ChrW(988) + Strings.ChrW(2303) + Strings.ChrW(2415) + Strings.ChrW(3304) + Strings.ChrW(1593) + Strings.ChrW(2726) + Strings.ChrW(2318) + Strings.ChrW(3219) + Strings.ChrW(4) + Strings.ChrW(2089) + Strings.ChrW(710) + Strings.ChrW(3452) + Strings.ChrW(3317) + Strings.ChrW(3540) + Strings.ChrW(2311) + Strings.ChrW(2363) + Strings.ChrW(2531) + Strings.ChrW(3380) + Strings.ChrW(1430) + Strings.ChrW(3707) + Strings.ChrW(2375) + Strings.ChrW(2352) + Strings.ChrW(335) + Strings.ChrW(1521) + Strings.ChrW(651) + Strings.ChrW(3561) + Strings.ChrW(2887) + Strings.ChrW(1164) + Strings.ChrW(2694) + Strings.ChrW(2106) + Strings.ChrW(3425) + Strings.ChrW(405) + Strings.ChrW(3677) + Strings.ChrW(392) + Strings.ChrW(2057) + Strings.ChrW(3321) + Strings.ChrW(2648) + Strings.ChrW(4000) + Strings.ChrW(2496) + Strings.ChrW(2064) + Strings.ChrW(3217) + Strings.ChrW(1018) + Strings.ChrW(2048) + Strings.ChrW(866) + Strings.ChrW(1847) + Strings.ChrW(2543) + Strings.ChrW(594) + Strings.ChrW(2898) + Strings.ChrW(2970);
			}


			// Invoke blocks this worker until the UI thread has run the callback; the constructors
			// only ever set one of the two windows, so the callback runs once.
			if (! (_wpfWindow == null))
			{
				_wpfWindow.Dispatcher.Invoke(callback, new object[] {result});
			}
			if (! (_formWindow == null))
			{
				_formWindow.Invoke(callback, new object[] {result});
			}
		}

		/// <summary>
		/// Order matters. The signature check comes first, so an unverified success cannot trigger
		/// dialogs, token storage or events. The server's dialog follows, then a requested kill,
		/// and only after those the token update and event.
		/// </summary>
		private void OnUserLoginResult(ref DataInfo result)
		{
			// Only replies claiming success are verified; failures pass through unchecked so their
			// error text can still reach the handler.
			if (result.IsSucceed && !Basis.RsaVerifydata(result, _serverPublicKey))
			{
				Interaction.MsgBox("" + Strings.ChrW(3272) + Strings.ChrW(1671) + Strings.ChrW(2184) + Strings.ChrW(444) + Strings.ChrW(3879) + Strings.ChrW(3233) + Strings.ChrW(400) + Strings.ChrW(2581) + Strings.ChrW(3221) + Strings.ChrW(2073) + Strings.ChrW(2116) + Strings.ChrW(484) + Strings.ChrW(3191) + Strings.ChrW(504) + Strings.ChrW(3223) + Strings.ChrW(1530) + Strings.ChrW(533) + Strings.ChrW(3281) + Strings.ChrW(3469) + Strings.ChrW(349) + Strings.ChrW(2113) + Strings.ChrW(2510) + Strings.ChrW(2055) + Strings.ChrW(3471) + Strings.ChrW(3), MsgBoxStyle.OkOnly, "");
				Process.GetCurrentProcess().Kill();
				return;
			}

			if (result.IsShowDialog)
			{
				Interaction.MsgBox(result.IsShowDialog_Info, MsgBoxStyle.OkOnly, "");
			}

			if (result.IsKillApplication)
			{
				Process.GetCurrentProcess().Kill();
				return;
			}

			if (result.IsSucceed)
			{
				// Only a successful reply replaces the token; a failed login keeps whatever token
				// an earlier login stored.
				_userSyncToken = result.UserServerSynToke;
			}

			// Copying the event to a local before the null check avoids a race with handlers being
			// removed between check and call.
			Event_UserLoginEventHandler handler = Event_UserLogin;
			if (handler != null)
			{
				handler(ref result);
			}
		}

		/// <summary>
		/// Synchronous counterpart of UserLogin: it blocks the caller for the whole round trip and
		/// returns the reply instead of raising Event_UserLogin. The same verify, dialog, kill and
		/// token steps apply.
		/// </summary>
		public DataInfo UserLoginNotify(string UserName, string Password, bool IsShowDialog = true)
		{
			// The same variable first holds the request and is then replaced by the decrypted
			// reply.
			DataInfo result = new DataInfo();

			result.Operation = OperationType_.UserLogin;
			result.ApplicationToke = _applicationToken;
			result.RsaPublic = _rsaPublicKey;
			result.Version = _applicationVersion;
			result.UserName = UserName.ToLower();
			result.Password = Basis.GetMd5(Password, 32).ToLower();
			result.UserInfo = GetSystemInfo();

			string response = SendRequest(result);
			result = Basis.Decrypt(response);
			if (String.IsNullOrWhiteSpace(response) || result == null)
			{
				result = new DataInfo();
				result.IsSucceed = false;
				result.ErrorInfo = "" + Strings.ChrW(3622) + Strings.ChrW(1320) + Strings.ChrW(2647) + Strings.ChrW(987) + Strings.ChrW(267) + Strings.ChrW(2174) + Strings.ChrW(2327) + Strings.ChrW(988) + Strings.ChrW(2303) + Strings.ChrW(2415) + Strings.ChrW(3304) + Strings.ChrW(1593) + Strings.ChrW(2726) + Strings.ChrW(2318) + Strings.ChrW(3219) + Strings.ChrW(4) + Strings.ChrW(2089) + Strings.ChrW(710) + Strings.ChrW(3452) + Strings.ChrW(3317) + Strings.ChrW(3540) + Strings.ChrW(2311) + Strings.ChrW(2363) + Strings.ChrW(2531) + Strings.ChrW(3380) + Strings.ChrW(1430) + Strings.ChrW(3707) + Strings.ChrW(2375) + Strings.ChrW(2352) + Strings.ChrW(335) + Strings.ChrW(1521) + Strings.ChrW(651) + Strings.ChrW(3561) + Strings.ChrW(2887) + Strings.ChrW(1164) + Strings.ChrW(2694) + Strings.ChrW(2106) + Strings.ChrW(3425) + Strings.ChrW(405) + Strings.ChrW(3677) + Strings.ChrW(392) + Strings.ChrW(2057) + Strings.ChrW(3321) + Strings.ChrW(2648) + Strings.ChrW(4000) + Strings.ChrW(2496) + Strings.ChrW(2064) + Strings.ChrW(3217) + Strings.ChrW(1018) + Strings.ChrW(2048) + Strings.ChrW(866) + Strings.ChrW(1847) + Strings.ChrW(2543) + Strings.ChrW(594) + Strings.ChrW(2898) + Strings.ChrW(2970);
			}


			if (result.IsSucceed && !Basis.RsaVerifydata(result, _serverPublicKey))
			{
				Interaction.MsgBox("" + Strings.ChrW(3272) + Strings.ChrW(1671) + Strings.ChrW(2184) + Strings.ChrW(444) + Strings.ChrW(3879) + Strings.ChrW(3233) + Strings.ChrW(400) + Strings.ChrW(2581) + Strings.ChrW(3221) + Strings.ChrW(2073) + Strings.ChrW(2116) + Strings.ChrW(484) + Strings.ChrW(3191) + Strings.ChrW(504) + Strings.ChrW(3223) + Strings.ChrW(1530) + Strings.ChrW(533) + Strings.ChrW(3281) + Strings.ChrW(3469) + Strings.ChrW(349) + Strings.ChrW(2113) + Strings.ChrW(2510) + Strings.ChrW(2055) + Strings.ChrW(3471) + Strings.ChrW(3), MsgBoxStyle.OkOnly, "");
				Process.GetCurrentProcess().Kill();
				// Null is returned only on paths that have just called Kill; otherwise callers get
				// a DataInfo, which after a transport failure has IsSucceed false.
				return null;
			}

			// The IsShowDialog argument lets a caller suppress the server's message box, while a
			// kill request is still honoured.
			if (IsShowDialog && result.IsShowDialog)
			{
				Interaction.MsgBox(result.IsShowDialog_Info, MsgBoxStyle.OkOnly, "");
			}

			if (result.IsKillApplication)
			{
				Process.GetCurrentProcess().Kill();
				return null;
			}

			if (result.IsSucceed)
			{
				_userSyncToken = result.UserServerSynToke;
			}

			return result;
		}

		/// <summary>
		/// Starts the polling loop on a new background thread. The thread is not stored, so calling
		/// this twice runs two independent loops.
		/// </summary>
		public void UserSynStart()
		{
			Thread syncThread = new Thread(UserSynLoop);
			syncThread.IsBackground = true;
			syncThread.Start();
		}

		/// <summary>
		/// Polls the server with the stored login token. The first request waits 1 second; later
		/// waits come from the reply's UserDataId. For example, 30000 gives 30-second polls, while
		/// any value below 1000, such as 0 or 500, falls back to 120000 ms (2 minutes).
		/// </summary>
		private void UserSynLoop()
		{
			try
			{
				int interval = 1 * 1000;
				while (true)
				{
					System.Threading.Thread.Sleep(interval);

					DataInfo request = new DataInfo();
					request.Operation = OperationType_.LoginSyn;
					// Sends whatever token the last successful login stored, which is the empty
					// string before any login.
					request.UserServerSynToke = _userSyncToken;

					if (! (string.IsNullOrWhiteSpace(UserSynStart_AttachInfo)))
					{
						request.UserInfo = UserSynStart_AttachInfo;
					}

					try
					{
						string response = SendRequest(request);
						DataInfo result = Basis.Decrypt(response);
						// An undecryptable reply is skipped, and the loop keeps the previous
						// interval.
						if (result == null)
						{
							continue;
						}

						// Unlike the login path, the dialog and kill flags here are acted on
						// before the signature check.
						if (result.IsShowDialog)
						{
							Interaction.MsgBox(result.IsShowDialog_Info, MsgBoxStyle.OkOnly, "");
						}



						if (result.IsKillApplication)
						{
							Process.GetCurrentProcess().Kill();
							break;
						}

						if (result.IsSucceed && !Basis.RsaVerifydata(result, _serverPublicKey))
						{
							Interaction.MsgBox("" + Strings.ChrW(3272) + Strings.ChrW(1671) + Strings.ChrW(2184) + Strings.ChrW(444) + Strings.ChrW(3879) + Strings.ChrW(3233) + Strings.ChrW(400) + Strings.ChrW(2581) + Strings.ChrW(3221) + Strings.ChrW(2073) + Strings.ChrW(2116) + Strings.ChrW(484) + Strings.ChrW(3191) + Strings.ChrW(504) + Strings.ChrW(3223) + Strings.ChrW(1530) + Strings.ChrW(533) + Strings.ChrW(3281) + Strings.ChrW(3469) + Strings.ChrW(349) + Strings.ChrW(2113) + Strings.ChrW(2510) + Strings.ChrW(2055) + Strings.ChrW(3471) + Strings.ChrW(3), MsgBoxStyle.OkOnly, "");
							Process.GetCurrentProcess().Kill();
							break;
						}


						// UserDataId from the reply is used as the next delay in milliseconds.
						interval = result.UserDataId;
						if (interval < 1000)
						{
							interval = 120000;
						}
					}
					catch (Exception ex)
					{
						// A failure inside one iteration is written to the console, and the loop
						// carries on with the interval unchanged.
						Console.WriteLine("" + Strings.ChrW(3766) + Strings.ChrW(664) + Strings.ChrW(2331) + Strings.ChrW(188) + Strings.ChrW(2284) + Strings.ChrW(666) + Strings.ChrW(2772) + Strings.ChrW(3240) + Strings.ChrW(226) + Strings.ChrW(615) + Strings.ChrW(2298) + Strings.ChrW(2632) + Strings.ChrW(2565) + Strings.ChrW(210) + Strings.ChrW(2777) + Strings.ChrW(772) + Strings.ChrW(2828) + Strings.ChrW(3217) + Strings.ChrW(111) + Strings.ChrW(3546) + Strings.ChrW(2032) + Strings.ChrW(2741) + Strings.ChrW(2029) + Strings.ChrW(3132) + Strings.ChrW(3147) + Strings.ChrW(2631) + Strings.ChrW(2491) + Strings.ChrW(287) + Strings.ChrW(3639) + Strings.ChrW(2650) + Strings.ChrW(3074) + Strings.ChrW(3725) + Strings.ChrW(370) + Strings.ChrW(1505) + Strings.ChrW(2238) + Strings.ChrW(2051) + Strings.ChrW(2116) + Strings.ChrW(2101) + Strings.ChrW(999) + Strings.ChrW(2704) + Strings.ChrW(2286) + ex.Message);
					}
				}
			}
			catch (ThreadAbortException)
			{
			}
			catch (Exception ex)
			{
				// Reached only if something outside the per-iteration try throws, such as
				// Thread.Sleep being interrupted; the loop then ends.
				Console.WriteLine("" + Strings.ChrW(3876) + Strings.ChrW(2627) + Strings.ChrW(2782) + Strings.ChrW(336) + Strings.ChrW(1858) + Strings.ChrW(261) + Strings.ChrW(3004) + Strings.ChrW(2287) + Strings.ChrW(3199) + Strings.ChrW(2025) + Strings.ChrW(1467) + Strings.ChrW(3711) + Strings.ChrW(2106) + Strings.ChrW(3403) + Strings.ChrW(552) + Strings.ChrW(2435) + Strings.ChrW(1872) + Strings.ChrW(2588) + Strings.ChrW(3373) + Strings.ChrW(1556) + Strings.ChrW(2264) + Strings.ChrW(3710) + Strings.ChrW(524) + Strings.ChrW(3536) + Strings.ChrW(3238) + Strings.ChrW(2021) + Strings.ChrW(951) + Strings.ChrW(3084) + Strings.ChrW(3253) + Strings.ChrW(346) + ex.Message);
			}
		}

		/// <summary>
		/// Synchronous request with the amount in Usermoney. Returns true only when the reply
		/// decrypts and reports success, so any transport or decode failure reads as false.
		/// </summary>
		public bool User_MoneySubtract(string UserName, string UserPassword, int VCount)
		{
			DataInfo request = new DataInfo();

			request.Operation = OperationType_.SubtractMoney;
			request.UserName = UserName.ToLower();
			request.Password = Basis.GetMd5(UserPassword, 32).ToLower();
			request.Usermoney = VCount;

			string response = SendRequest(request);

			DataInfo result = Basis.Decrypt(response);
			if (!(result == null) && result.IsSucceed)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Same shape as User_MoneySubtract, except the amount goes in UserCountControl with the
		/// SubtractCount operation.
		/// </summary>
		public bool User_CountSubtract(string UserName, string UserPassword, int VCount)
		{
			DataInfo request = new DataInfo();

			request.Operation = OperationType_.SubtractCount;
			request.UserName = UserName.ToLower();
			request.Password = Basis.GetMd5(UserPassword, 32).ToLower();
			request.UserCountControl = VCount;

			string response = SendRequest(request);

			DataInfo result = Basis.Decrypt(response);
			if (!(result == null) && result.IsSucceed)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Fire-and-forget check on a background thread. Nothing is returned; the only visible
		/// outcome is a process kill when the server rejects the token.
		/// </summary>
		public void User_MakeIsAllowUse(string Toke)
		{
			Thread allowUseThread = new Thread(new ParameterizedThreadStart(state => MakeIsAllowUseWorker((string)state)));
			allowUseThread.IsBackground = true;
			allowUseThread.Start(Toke);
		}

		private void MakeIsAllowUseWorker(string Toke)
		{
			try
			{
				DataInfo request = new DataInfo();

				request.Operation = OperationType_.MakeAllowUse;
				// The token is sent upper-cased, but the kill condition below compares the reply
				// with the argument as it was passed in.
				request.UserServerSynToke = Toke.ToUpper();
				request.UserInfo = GetSystemInfo();

				string response = SendRequest(request);

				DataInfo result = Basis.Decrypt(response);
				// The process is killed only when all three hold: a reply decrypted, it reports
				// failure, and it echoes the same token. A failed or unreadable request leaves the
				// application running.
				if (!(result == null) && !result.IsSucceed && result.UserServerSynToke == Toke)
				{
					Process.GetCurrentProcess().Kill();
				}


			}
			catch (Exception ex)
			{
				// Errors are logged through Module1.MLog and otherwise ignored.
				Module1.MLog("" + Strings.ChrW(3159) + Strings.ChrW(173) + Strings.ChrW(1859) + Strings.ChrW(339) + Strings.ChrW(574) + Strings.ChrW(2401) + Strings.ChrW(1625) + Strings.ChrW(381) + Strings.ChrW(428) + Strings.ChrW(3580) + Strings.ChrW(2896) + Strings.ChrW(3673) + Strings.ChrW(3401) + Strings.ChrW(2932) + Strings.ChrW(2878) + Strings.ChrW(2083) + Strings.ChrW(3068) + Strings.ChrW(1664) + Strings.ChrW(3146) + Strings.ChrW(2479) + Strings.ChrW(2971) + Strings.ChrW(3607) + Strings.ChrW(2122) + Strings.ChrW(3182) + Strings.ChrW(1249) + Strings.ChrW(3215) + Strings.ChrW(55) + Strings.ChrW(2696) + Strings.ChrW(2988) + Strings.ChrW(3551) + Strings.ChrW(3045) + Strings.ChrW(2251) + Strings.ChrW(1274) + Strings.ChrW(1020) + Strings.ChrW(3570) + Strings.ChrW(3236) + Strings.ChrW(163) + Strings.ChrW(3455) + Strings.ChrW(3498) + Strings.ChrW(353) + ex.Message);
			}
		}

		/// <summary>
		/// Starts asynchronous activation of a register code, carrying the machine code from
		/// RegisterCode_GetHddCode and the GetSystemInfo text. A new call aborts any activation
		/// still in flight.
		/// </summary>
		public void RegisterCodeAcitve(string RegisterCode)
		{
			DataInfo request = new DataInfo();

			request.Operation = OperationType_.UserRegisterCode;
			request.ApplicationToke = _applicationToken;
			request.RegisterCodeHdd = RegisterCode_GetHddCode();
			request.RegisterCode = RegisterCode;

			request.RegisterCodeSystemInfo = GetSystemInfo();

			if (! (_registerThread == null))
			{
				_registerThread.Abort();
			}

			_registerThread = new Thread(new ParameterizedThreadStart(state => RegisterCodeWorker((DataInfo)state)));
			_registerThread.IsBackground = true;
			_registerThread.Start(request);
		}

		/// <summary>
		/// Builds one text block of labelled machine facts: OS full name, OS version, user name, UI
		/// culture, processor count, physical memory, and the first disk's model, serial, firmware
		/// and capacity. The first four values are each followed by a fixed separator.
		/// </summary>
		private string GetSystemInfo()
		{
			try
			{
				string info = "";
				string separator = "" + Strings.ChrW(3784) + Strings.ChrW(2057) + Strings.ChrW(3875) + Strings.ChrW(699) + Strings.ChrW(2437) + Strings.ChrW(2466) + Strings.ChrW(525) + Strings.ChrW(2401) + Strings.ChrW(929) + Strings.ChrW(2721) + Strings.ChrW(3672) + Strings.ChrW(2505) + Strings.ChrW(3028);
				info = info + Strings.ChrW(3833) + Strings.ChrW(3337) + Strings.ChrW(264) + Strings.ChrW(3411) + Strings.ChrW(3509) + Strings.ChrW(2747) + Strings.ChrW(3751) + Strings.ChrW(2396) + Strings.ChrW(2750) + Strings.ChrW(316) + Strings.ChrW(2880) + Strings.ChrW(3319) + Strings.ChrW(3367) + Strings.ChrW(3446) + Strings.ChrW(2381) + Strings.ChrW(3100) + Strings.ChrW(3688) + Strings.ChrW(441) + Strings.ChrW(2931) + Strings.ChrW(2878) + Strings.ChrW(3477) + Strings.ChrW(2459);
				info = info + new Microsoft.VisualBasic.Devices.ComputerInfo().OSFullName + separator;
				info = info + Strings.ChrW(3811) + Strings.ChrW(2696) + Strings.ChrW(3236) + Strings.ChrW(1824) + Strings.ChrW(2051) + Strings.ChrW(1681) + Strings.ChrW(1570) + Strings.ChrW(3407) + Strings.ChrW(2898) + Strings.ChrW(2433) + Strings.ChrW(2067) + Strings.ChrW(219) + Strings.ChrW(3198) + Strings.ChrW(2376) + Strings.ChrW(1267) + Strings.ChrW(3191) + Strings.ChrW(2552) + Strings.ChrW(1849) + Strings.ChrW(552) + Strings.ChrW(2417) + Strings.ChrW(2107) + Strings.ChrW(1935);
				info = info + System.Environment.OSVersion.VersionString + separator;
				info = info + Strings.ChrW(3807) + Strings.ChrW(3348) + Strings.ChrW(380) + Strings.ChrW(247) + Strings.ChrW(3179) + Strings.ChrW(2118) + Strings.ChrW(1694) + Strings.ChrW(3905) + Strings.ChrW(3335) + Strings.ChrW(3503) + Strings.ChrW(3711) + Strings.ChrW(3508) + Strings.ChrW(3394) + Strings.ChrW(3346) + Strings.ChrW(3457) + Strings.ChrW(799) + Strings.ChrW(2736) + Strings.ChrW(2602) + Strings.ChrW(2682) + Strings.ChrW(3426) + Strings.ChrW(3360) + Strings.ChrW(1935);
				info = info + System.Environment.UserName + separator;
				info = info + Strings.ChrW(3824) + Strings.ChrW(2923) + Strings.ChrW(3007) + Strings.ChrW(1813) + Strings.ChrW(928) + Strings.ChrW(2890) + Strings.ChrW(308) + Strings.ChrW(2275) + Strings.ChrW(4093) + Strings.ChrW(3618) + Strings.ChrW(1992) + Strings.ChrW(652) + Strings.ChrW(2429) + Strings.ChrW(3030) + Strings.ChrW(653) + Strings.ChrW(2169) + Strings.ChrW(3311) + Strings.ChrW(2927) + Strings.ChrW(394) + Strings.ChrW(2159) + Strings.ChrW(2991) + new Microsoft.VisualBasic.Devices.ComputerInfo().InstalledUICulture.ToString() + separator;
				info = info + Strings.ChrW(3836) + Strings.ChrW(2995) + Strings.ChrW(3190) + Strings.ChrW(869) + Strings.ChrW(1649) + Strings.ChrW(2702) + Strings.ChrW(26) + Strings.ChrW(2944) + Strings.ChrW(1382) + Strings.ChrW(2209) + Strings.ChrW(2909) + Strings.ChrW(1487) + Strings.ChrW(3242) + Strings.ChrW(1733) + Strings.ChrW(826) + Strings.ChrW(2253) + Strings.ChrW(2673) + Strings.ChrW(3004) + Strings.ChrW(701) + Strings.ChrW(3053) + Strings.ChrW(2360) + System.Environment.ProcessorCount.ToString() + Strings.ChrW(3800) + Strings.ChrW(2880);
				// Memory is reported in whole gigabytes rounded up; 8,459,000,000 bytes / 1024^3 ≈
				// 7.88 gives 8. Dividing by 1024d makes this floating-point rather than integer
				// division.
				info = info + Strings.ChrW(3824) + Strings.ChrW(3151) + Strings.ChrW(1897) + Strings.ChrW(2350) + Strings.ChrW(1255) + Strings.ChrW(3320) + Strings.ChrW(3571) + Strings.ChrW(822) + Strings.ChrW(3034) + Strings.ChrW(1919) + Strings.ChrW(2220) + Strings.ChrW(3105) + Strings.ChrW(3463) + Strings.ChrW(1400) + Strings.ChrW(3467) + Strings.ChrW(1563) + Strings.ChrW(2170) + Strings.ChrW(3069) + Strings.ChrW(2275) + Strings.ChrW(2927) + Strings.ChrW(2945) + Math.Ceiling(new Microsoft.VisualBasic.Devices.ComputerInfo().TotalPhysicalMemory / 1024d / 1024d / 1024d) + Strings.ChrW(2934);

				// Disk details are optional: if reading drive 0 fails, a fixed text stands in for
				// them and the rest of the info is still returned.
				try
				{
					HddCode.HardDiskInfo hddInfo = HddCode.AtapiDevice.GetHddInfo(0);
					info = info + Strings.ChrW(3886) + Strings.ChrW(1371) + Strings.ChrW(3206) + Strings.ChrW(237) + Strings.ChrW(3389) + Strings.ChrW(1178) + Strings.ChrW(1115) + Strings.ChrW(3293) + Strings.ChrW(2506) + Strings.ChrW(3209) + Strings.ChrW(2253) + Strings.ChrW(617) + Strings.ChrW(3420) + Strings.ChrW(3418) + Strings.ChrW(221) + Strings.ChrW(2362) + Strings.ChrW(2654) + Strings.ChrW(2536) + Strings.ChrW(176) + Strings.ChrW(572) + Strings.ChrW(2967) + Strings.ChrW(3212) + Strings.ChrW(3629) + Strings.ChrW(2349) + Strings.ChrW(2486) + Strings.ChrW(3182) + Strings.ChrW(3060) + Strings.ChrW(335) + Strings.ChrW(2451) + Strings.ChrW(3454) + Strings.ChrW(3371) + Strings.ChrW(100) + Strings.ChrW(3434) + Strings.ChrW(3472) + Strings.ChrW(3686) + Strings.ChrW(2408) + Strings.ChrW(2334) + Strings.ChrW(1337) + Strings.ChrW(2295) + Strings.ChrW(1681) + Strings.ChrW(4000) + Strings.ChrW(2238) + Strings.ChrW(2857) + Strings.ChrW(2721) + Strings.ChrW(1738) + Strings.ChrW(2941) + hddInfo.ModuleNumber + Strings.ChrW(3862) + hddInfo.SerialNumber + Strings.ChrW(3878) + hddInfo.Firmware + Strings.ChrW(3721) + hddInfo.Capacity.ToString() + Strings.ChrW(3410) + Strings.ChrW(2746) + Strings.ChrW(2558) + Strings.ChrW(3511) + Strings.ChrW(3483) + Strings.ChrW(791) + Strings.ChrW(2994) + Strings.ChrW(2644) + Strings.ChrW(2355) + Strings.ChrW(3477);
				}
				catch (Exception)
				{
					info = info + Strings.ChrW(3866) + Strings.ChrW(2114) + Strings.ChrW(2534) + Strings.ChrW(1455) + Strings.ChrW(1963) + Strings.ChrW(2352) + Strings.ChrW(902) + Strings.ChrW(2917) + Strings.ChrW(3197) + Strings.ChrW(2101) + Strings.ChrW(1766) + Strings.ChrW(2374) + Strings.ChrW(440) + Strings.ChrW(3330) + Strings.ChrW(288) + Strings.ChrW(3883) + Strings.ChrW(3166) + Strings.ChrW(2926) + Strings.ChrW(3009) + Strings.ChrW(3532) + Strings.ChrW(3255) + Strings.ChrW(3148) + Strings.ChrW(2918) + Strings.ChrW(2007) + Strings.ChrW(2426) + Strings.ChrW(1546) + Strings.ChrW(2059) + Strings.ChrW(2421) + Strings.ChrW(2450) + Strings.ChrW(2094) + Strings.ChrW(714);
				}
				return info;
			}
			catch (Exception ex)
			{
				// If any other field fails, the error is logged, and a fixed text plus the name of
				// the failing method is returned in place of the info.
				Module1.MLog("" + Strings.ChrW(3496) + Strings.ChrW(2400) + Strings.ChrW(2934) + Strings.ChrW(3854) + Strings.ChrW(1765) + Strings.ChrW(2023) + Strings.ChrW(1939) + Strings.ChrW(2902) + Strings.ChrW(314) + Strings.ChrW(1693) + Strings.ChrW(2458) + Strings.ChrW(893) + Strings.ChrW(2575) + Strings.ChrW(2878) + Strings.ChrW(2245) + Strings.ChrW(2245) + Strings.ChrW(3170) + Strings.ChrW(3503) + Strings.ChrW(1381) + Strings.ChrW(3803) + Strings.ChrW(2285) + Strings.ChrW(97) + Strings.ChrW(3381) + Strings.ChrW(1752) + Strings.ChrW(3653) + Strings.ChrW(898) + Strings.ChrW(3112) + Strings.ChrW(1847) + Strings.ChrW(2360) + Strings.ChrW(2594) + Strings.ChrW(554) + Strings.ChrW(1411) + Strings.ChrW(2374) + Strings.ChrW(667) + Strings.ChrW(2804) + Strings.ChrW(1487) + Strings.ChrW(480) + Strings.ChrW(2831) + Strings.ChrW(2283) + Strings.ChrW(3540) + Strings.ChrW(3149) + Strings.ChrW(1401) + Strings.ChrW(1526) + Strings.ChrW(2418) + Strings.ChrW(2897) + Strings.ChrW(3153) + ex.Message);
				return "" + Strings.ChrW(3496) + Strings.ChrW(2400) + Strings.ChrW(2934) + Strings.ChrW(3854) + Strings.ChrW(1765) + Strings.ChrW(2023) + Strings.ChrW(1939) + Strings.ChrW(2902) + Strings.ChrW(314) + Strings.ChrW(1693) + Strings.ChrW(2458) + Strings.ChrW(893) + Strings.ChrW(2575) + Strings.ChrW(2878) + Strings.ChrW(2245) + Strings.ChrW(2245) + Strings.ChrW(3170) + Strings.ChrW(3503) + Strings.ChrW(1381) + Strings.ChrW(3803) + Strings.ChrW(2285) + Strings.ChrW(97) + Strings.ChrW(3381) + Strings.ChrW(1752) + Strings.ChrW(3653) + Strings.ChrW(898) + Strings.ChrW(3112) + Strings.ChrW(1847) + Strings.ChrW(2360) + Strings.ChrW(2594) + Strings.ChrW(554) + Strings.ChrW(1411) + Strings.ChrW(2374) + Strings.ChrW(667) + Strings.ChrW(2804) + Strings.ChrW(1487) + Strings.ChrW(480) + Strings.ChrW(2831) + Strings.ChrW(2283) + Strings.ChrW(3540) + Strings.ChrW(3149) + Strings.ChrW(1401) + Strings.ChrW(1526) + Strings.ChrW(2418) + Strings.ChrW(2897) + Strings.ChrW(3153) + ex.TargetSite.Name;
			}
		}

		/// <summary>
		/// Mirrors UserLoginWorker for activation, routing the result to OnRegisterCodeResult on
		/// the UI thread.
		/// </summary>
		private void RegisterCodeWorker(DataInfo request)
		{
			DelegateRegisterCode callback = new DelegateRegisterCode(OnRegisterCodeResult);

			string response = SendRequest(request);

			DataInfo result = Basis.Decrypt(response);
			// The same fallback as the login worker gives the callback a failed result rather than
			// null.
			if (String.IsNullOrWhiteSpace(response) || result == null)
			{
				result = new DataInfo();
				result.IsSucceed = false;
				result.ErrorInfo = "" + Strings.ChrW(3622) + Strings.ChrW(1320) + Strings.ChrW(2647) + Strings.ChrW(987) + Strings.ChrW(267) + Strings.ChrW(2174) + Strings.ChrW(2327) + Strings.ChrW(988) + Strings.ChrW(2303) + Strings.ChrW(2415) + Strings.ChrW(3304) + Strings.ChrW(1593) + Strings.ChrW(2726) + Strings.ChrW(2318) + Strings.ChrW(3219) + Strings.ChrW(4) + Strings.ChrW(2089) + Strings.ChrW(710) + Strings.ChrW(3452) + Strings.ChrW(3317) + Strings.ChrW(3540) + Strings.ChrW(2311) + Strings.ChrW(2363) + Strings.ChrW(2531) + Strings.ChrW(3380) + Strings.ChrW(1430) + Strings.ChrW(3707) + Strings.ChrW(2375) + Strings.ChrW(2352) + Strings.ChrW(335) + Strings.ChrW(1521) + Strings.ChrW(651) + Strings.ChrW(3561) + Strings.ChrW(2887) + Strings.ChrW(1164) + Strings.ChrW(2694) + Strings.ChrW(2106) + Strings.ChrW(3425) + Strings.ChrW(405) + Strings.ChrW(3677) + Strings.ChrW(392) + Strings.ChrW(2057) + Strings.ChrW(3321) + Strings.ChrW(2648) + Strings.ChrW(4000) + Strings.ChrW(2496) + Strings.ChrW(2064) + Strings.ChrW(3217) + Strings.ChrW(1018) + Strings.ChrW(2048) + Strings.ChrW(866) + Strings.ChrW(1847) + Strings.ChrW(2543) + Strings.ChrW(594) + Strings.ChrW(2898) + Strings.ChrW(2970);
			}


			if (! (_wpfWindow == null))
			{
				_wpfWindow.Dispatcher.Invoke(callback, new object[] {result});
			}
			if (! (_formWindow == null))
			{
				_formWindow.Invoke(callback, new object[] {result});
			}
		}

		/// <summary>
		/// Verifies a claimed success, then honours a kill request, then writes the activation file
		/// before raising Event_RegisterCode, so handlers can call RegisterCode_Verification with
		/// the file already written. The server's dialog flag is not acted on here.
		/// </summary>
		private void OnRegisterCodeResult(ref DataInfo result)
		{
			if (result.IsSucceed && !Basis.RsaVerifydata(result, _serverPublicKey))
			{
				Interaction.MsgBox("" + Strings.ChrW(3272) + Strings.ChrW(1671) + Strings.ChrW(2184) + Strings.ChrW(444) + Strings.ChrW(3879) + Strings.ChrW(3233) + Strings.ChrW(400) + Strings.ChrW(2581) + Strings.ChrW(3221) + Strings.ChrW(2073) + Strings.ChrW(2116) + Strings.ChrW(484) + Strings.ChrW(3191) + Strings.ChrW(504) + Strings.ChrW(3223) + Strings.ChrW(1530) + Strings.ChrW(533) + Strings.ChrW(3281) + Strings.ChrW(3469) + Strings.ChrW(349) + Strings.ChrW(2113) + Strings.ChrW(2510) + Strings.ChrW(2055) + Strings.ChrW(3471) + Strings.ChrW(3), MsgBoxStyle.OkOnly, "");
				Process.GetCurrentProcess().Kill();
				return;
			}

			if (result.IsKillApplication)
			{
				Process.GetCurrentProcess().Kill();
				return;
			}

			if (result.IsSucceed)
			{
				RegisterCode_SucceedWriteFile(result.RegisterCode, result.RegisterCodeKey);
			}

			Event_RegisterCodeEventHandler handler = Event_RegisterCode;
			if (handler != null)
			{
				handler(ref result);
			}
		}

		/// <summary>
		/// Derives a machine code from drive 0's serial. Each UTF-8 byte is multiplied by 25 and
		/// formatted with a fixed format string; the pieces are concatenated and cut to 40
		/// characters. For example, a serial byte of 65 contributes the formatted form of 1625.
		/// </summary>
		public string RegisterCode_GetHddCode()
		{
			string serial = string.Empty;
			string defaultSerial = Strings.ChrW(2244).ToString();
			try
			{
				serial = HddCode.AtapiDevice.GetHddInfo(0).SerialNumber;
			}
			catch (Exception)
			{
				// A read error falls back to the default serial but leaves isDefault false, so
				// only a blank serial gets the extra prefix at the end.
				serial = defaultSerial;
			}

			bool isDefault = false;
			if (String.IsNullOrWhiteSpace(serial))
			{
				serial = defaultSerial;
				isDefault = true;
			}
			string code = "";
			byte[] bytes = System.Text.Encoding.UTF8.GetBytes(serial);
			foreach (var b in bytes)
			{
				// b is a byte, so b * 25 is computed as an int from 0 to 6375 (255 × 25) without
				// overflow.
				code = code + (b * 25).ToString(Strings.ChrW(2494).ToString());
			}
			// Keeps the code at most 40 characters however long the serial is.
			if (code.Length > 40)
			{
				code = code.Substring(0, 40);
			}
			return isDefault ? Strings.ChrW(2489) + code : code;
		}

		/// <summary>
		/// Stores token, register code and key, joined by a fixed separator character, in a file
		/// whose path is Application.StartupPath with a fixed character appended. Any earlier
		/// content is overwritten; RegisterCode_Verification reads the same path and layout.
		/// </summary>
		public void RegisterCode_SucceedWriteFile(string RegisterCode, string RegosterKey)
		{
			string content = _applicationToken + Strings.ChrW(2765) + RegisterCode + Strings.ChrW(2765) + RegosterKey;
			System.IO.File.WriteAllText(Application.StartupPath + Strings.ChrW(2488), content);
		}

		/// <summary>
		/// Checks the stored activation against this machine. The signed text is stored token +
		/// current machine code + stored register code, and parts[2] must verify against it under
		/// AppRegisterPublic. A file copied to a machine whose disk yields a different code fails.
		/// </summary>
		public bool RegisterCode_Verification(string AppRegisterPublic)
		{
			if (!System.IO.File.Exists(Application.StartupPath + Strings.ChrW(2488)))
			{
				return false;
			}

			string content = System.IO.File.ReadAllText(Application.StartupPath + Strings.ChrW(2488));
			// Empty pieces are dropped, so a file written with an empty token has only two parts
			// left and is rejected by the length check.
			string[] parts = content.Split(new[] {Strings.ChrW(2765).ToString()}, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length < 3)
			{
				return false;
			}
			// The machine code is recomputed now rather than read from the file.
			string signedText = parts[0] + RegisterCode_GetHddCode() + parts[1];
			return BrireTo.Lh.Security.RSA.verifydata(AppRegisterPublic, signedText, parts[2]);
		}

		/// <summary>
		/// Queues a fire-and-forget request on the thread pool; the caller is never told the
		/// outcome.
		/// </summary>
		public void AddProductCount()
		{
			ThreadPool.QueueUserWorkItem(new WaitCallback(state => AddProductCountWorker()));
		}

		private void AddProductCountWorker()
		{
			try
			{
				DataInfo request = new DataInfo();

				request.Operation = OperationType_.AddProductCount;
				request.ApplicationToke = _applicationToken;
				request.Version = _applicationVersion;


				// Any exception while sending or handling the reply is swallowed by the catch
				// below.
				string response = SendRequest(request);
				DataInfo result = Basis.Decrypt(response);
				// A successful reply ends the work silently; dialog and kill flags are only looked
				// at on failure.
				if (result.IsSucceed)
				{
					return;
				}


				if (result.IsShowDialog)
				{
					Interaction.MsgBox(result.IsShowDialog_Info, MsgBoxStyle.OkOnly, "");
				}

				if (result.IsKillApplication)
				{
					Process.GetCurrentProcess().Kill();
					return;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Sends Content as the request's UserInfo on a new thread. The result is delivered through
		/// whichever window argument is non-null; with neither given, Event_SharedInfo is not
		/// raised.
		/// </summary>
		public void UserSharedInfo(string UserName, string Password, string Content, System.Windows.Forms.Form VFormWindows = null, System.Windows.Window VWpfWindows = null)
		{
			DataInfo request = new DataInfo();

			request.Operation = OperationType_.UserSharedInfo;
			request.ApplicationToke = _applicationToken;
			request.Version = _applicationVersion;
			request.UserName = UserName.ToLower();

			// A password exactly 32 characters long is forwarded unchanged, so a digest from an
			// earlier GetMd5 call can be reused; any other length is hashed and lower-cased.
			if (Password.Length == 32)
			{
				request.Password = Password;
			}
			else
			{
				request.Password = Basis.GetMd5(Password, 32).ToLower();
			}

			request.UserInfo = Content;

			// Stored in fields because the worker reads them when its reply arrives, not when this
			// call is made.
			_sharedFormWindow = VFormWindows;
			_sharedWpfWindow = VWpfWindows;

			if (! (_sharedInfoThread == null))
			{
				_sharedInfoThread.Abort();
			}

			_sharedInfoThread = new Thread(new ParameterizedThreadStart(state => UserSharedInfoWorker((DataInfo)state)));
			// IsBackground is false, so this thread keeps the process alive until the request and
			// its callback finish, unlike the other workers.
			_sharedInfoThread.IsBackground = false;
			_sharedInfoThread.Start(request);
		}

		private void UserSharedInfoWorker(DataInfo request)
		{
			int startTick = Environment.TickCount;


			DelegateSharedInfo callback = new DelegateSharedInfo(OnSharedInfoResult);

			string response = SendRequest(request);

			DataInfo result = Basis.Decrypt(response);
			if (String.IsNullOrWhiteSpace(response) || result == null)
			{
				result = new DataInfo();
				result.IsSucceed = false;
				result.ErrorInfo = "" + Strings.ChrW(3622) + Strings.ChrW(1320) + Strings.ChrW(2647) + Strings.ChrW(987) + Strings.ChrW(267) + Strings.ChrW(2174) + Strings.ChrW(2327) + Strings.ChrW(988) + Strings.ChrW(2303) + Strings.ChrW(2415) + Strings.ChrW(3304) + Strings.ChrW(1593) + Strings.ChrW(2726) + Strings.ChrW(2318) + Strings.ChrW(3219) + Strings.ChrW(4) + Strings.ChrW(2089) + Strings.ChrW(710) + Strings.ChrW(3452) + Strings.ChrW(3317) + Strings.ChrW(3540) + Strings.ChrW(2311) + Strings.ChrW(2363) + Strings.ChrW(2531) + Strings.ChrW(3380) + Strings.ChrW(1430) + Strings.ChrW(3707) + Strings.ChrW(2375) + Strings.ChrW(2352) + Strings.ChrW(335) + Strings.ChrW(1521) + Strings.ChrW(651) + Strings.ChrW(3561) + Strings.ChrW(2887) + Strings.ChrW(1164) + Strings.ChrW(2694) + Strings.ChrW(2106) + Strings.ChrW(3425) + Strings.ChrW(405) + Strings.ChrW(3677) + Strings.ChrW(392) + Strings.ChrW(2057) + Strings.ChrW(3321) + Strings.ChrW(2648) + Strings.ChrW(4000) + Strings.ChrW(2496) + Strings.ChrW(2064) + Strings.ChrW(3217) + Strings.ChrW(1018) + Strings.ChrW(2048) + Strings.ChrW(866) + Strings.ChrW(1847) + Strings.ChrW(2543) + Strings.ChrW(594) + Strings.ChrW(2898) + Strings.ChrW(2970);
			}

			// Pads the round trip to at least 1.2 seconds. A reply after 300 ms sleeps 900 ms
			// more; one after 1500 ms does not wait. unchecked keeps the difference correct when
			// TickCount wraps from int.MaxValue to int.MinValue.
			int elapsed = unchecked (Environment.TickCount - startTick);
			if (elapsed <= 1200)
			{
				System.Threading.Thread.Sleep(1200 - elapsed);
			}

			if (!(_sharedWpfWindow == null))
			{
				_sharedWpfWindow.Dispatcher.Invoke(callback, new object[] {result});
			}
			if (!(_sharedFormWindow == null))
			{
				_sharedFormWindow.Invoke(callback, new object[] {result});
			}
		}

		/// <summary>
		/// No signature check on this path: the dialog is shown first, then a kill request is
		/// honoured, and only then is Event_SharedInfo raised.
		/// </summary>
		private void OnSharedInfoResult(ref DataInfo result)
		{
			if (result.IsShowDialog)
			{
				Interaction.MsgBox(result.IsShowDialog_Info, MsgBoxStyle.OkOnly, "");
			}
			if (result.IsKillApplication)
			{
				Process.GetCurrentProcess().Kill();
				return;
			}
			Event_SharedInfoEventHandler handler = Event_SharedInfo;
			if (handler != null)
			{
				handler(ref result);
			}
		}

		/// <summary>
		/// Private delegates with the same ref signature as the public events, used to pass the
		/// result methods to Dispatcher.Invoke and Form.Invoke.
		/// </summary>
		private delegate void DelegateUserLogin(ref DataInfo UserInfo);
		private delegate void DelegateRegisterCode(ref DataInfo UserInfo);
		private delegate void DelegateSharedInfo(ref DataInfo UserInfo);
	}
}
