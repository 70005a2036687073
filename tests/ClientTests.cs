using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BrireTo;
using Xunit;

public class ClientTests
{
    private const string Refusal = "Refused by the product server stand-in.";

    public ClientTests()
    {
        Ui.Serve();
    }

    /// <summary>Runs the test with a client made for a window of this thread, as the program makes it.</summary>
    private static void WithClient(Action<Client, Form> test)
    {
        using (var window = new Form())
        {
            IntPtr handle = window.Handle;
            test(new Client(BraneVex.Module1.MQTWebToke, BraneVex.Module1.MQTWebVerion, window), window);
        }
    }

    [Fact]
    public void UserLogin_RaisesTheServerRefusalOnTheWindowThread()
    {
        WithClient((client, window) =>
        {
            DataInfo answer = null;
            Thread raisedOn = null;
            client.Event_UserLogin += (ref DataInfo info) =>
            {
                answer = info;
                raisedOn = Thread.CurrentThread;
            };
            client.UserLogin("Somebody", "secret");
            Ui.Pump(() => answer != null);
            Assert.Same(Thread.CurrentThread, raisedOn);
            Assert.False(answer.IsSucceed);
            Assert.Equal(Refusal, answer.ErrorInfo);
            DataInfo request = Ui.LastRequest(OperationType_.UserLogin);
            Assert.Equal("somebody", request.UserName);
            Assert.Equal(Basis.GetMd5("secret", 32).ToLower(), request.Password);

            DataInfo notified = client.UserLoginNotify("Somebody", "secret");
            Assert.False(notified.IsSucceed);
            Assert.Equal(Refusal, notified.ErrorInfo);
        });
    }

    [Fact]
    public void UserLoginNotify_WithNoServerGivesTheClientOwnError()
    {
        WithClient((client, window) =>
        {
            try
            {
                Ui.RestartServer(null);
                DataInfo answer = client.UserLoginNotify("somebody", "secret");
                Assert.False(answer.IsSucceed);
                Assert.False(string.IsNullOrEmpty(answer.ErrorInfo));
                Assert.NotEqual(Refusal, answer.ErrorInfo);
            }
            finally
            {
                Ui.RestartServer("1.0.0");
            }
        });
    }

    [Fact]
    public void UserSynStart_SendsTheHeartbeatWithTheAttachedInfo()
    {
        WithClient((client, window) =>
        {
            client.UserSynStart_AttachInfo = "heartbeat " + Guid.NewGuid();
            client.UserSynStart();
            Ui.Pump(() => Ui.LastRequest(OperationType_.LoginSyn)?.UserInfo == client.UserSynStart_AttachInfo);
        });
    }

    [Fact]
    public void Subtractions_AreTrueOnlyWhenTheServerAgrees()
    {
        WithClient((client, window) =>
        {
            Assert.False(client.User_MoneySubtract("Somebody", "secret", 5));
            Assert.Equal(5, Ui.LastRequest(OperationType_.SubtractMoney).Usermoney);
            Assert.False(client.User_CountSubtract("Somebody", "secret", 3));
            Assert.Equal(3, Ui.LastRequest(OperationType_.SubtractCount).UserCountControl);
        });
    }

    [Fact]
    public void MakeIsAllowUse_LeavesTheProgramRunningWhenTheAnswerIsForAnotherToken()
    {
        WithClient((client, window) =>
        {
            string token = "token-" + Guid.NewGuid();
            client.User_MakeIsAllowUse(token);
            // The server sends back the upper-cased token it got, which isn't this one.
            Ui.Pump(() => Ui.LastRequest(OperationType_.MakeAllowUse)?.UserServerSynToke == token.ToUpper());
            Thread.Sleep(500);
        });
    }

    [Fact]
    public void RegisterCode_RefusedCodeWritesNoFileAndNothingVerifies()
    {
        WithClient((client, window) =>
        {
            string registerFile = Application.StartupPath + Microsoft.VisualBasic.Strings.ChrW(2488);
            DataInfo answer = null;
            client.Event_RegisterCode += (ref DataInfo info) => answer = info;
            client.RegisterCodeAcitve("CODE-1");
            Ui.Pump(() => answer != null);
            Assert.False(answer.IsSucceed);
            Assert.Equal(client.RegisterCode_GetHddCode(), Ui.LastRequest(OperationType_.UserRegisterCode).RegisterCodeHdd);
            Assert.False(File.Exists(registerFile));
            string publicKey = Basis.GetRsaKey(1024)[1];
            Assert.False(client.RegisterCode_Verification(publicKey));
            try
            {
                client.RegisterCode_SucceedWriteFile("CODE-1", "bm90IGEgc2lnbmF0dXJl");
                Assert.False(client.RegisterCode_Verification(publicKey));
            }
            finally
            {
                File.Delete(registerFile);
            }
        });
    }

    [Fact]
    public void UserSharedInfo_RaisesTheServerRefusalOnTheGivenWindow()
    {
        WithClient((client, window) =>
        {
            DataInfo answer = null;
            Thread raisedOn = null;
            client.Event_SharedInfo += (ref DataInfo info) =>
            {
                answer = info;
                raisedOn = Thread.CurrentThread;
            };
            client.UserSharedInfo("Somebody", "secret", "shared text", window);
            Ui.Pump(() => answer != null);
            Assert.Same(Thread.CurrentThread, raisedOn);
            Assert.Equal(Refusal, answer.ErrorInfo);
            Assert.Equal("shared text", Ui.LastRequest(OperationType_.UserSharedInfo).UserInfo);
        });
    }

    [Fact]
    public void Basis_DecryptTakesOnlyDataInfoAndRsaVerifydataNeedsAValidSignature()
    {
        Assert.Null(Basis.Decrypt(""));
        Assert.Null(Basis.Decrypt(null));
        Assert.Null(Basis.Decrypt("<html>not an answer</html>"));
        var info = new DataInfo { IsSucceed = true, UserName = "somebody", Signature = "c2lnbmF0dXJl" };
        Assert.Equal("somebody", Basis.Decrypt(Basis.ToText(info)).UserName);
        Assert.False(Basis.RsaVerifydata(info, "not a key"));
        Assert.False(Basis.RsaVerifydata(info, Basis.GetRsaKey(1024)[1]));
        Assert.Equal("c2lnbmF0dXJl", info.Signature);
        Assert.Equal("900150983CD24FB0D6963F7D28E17F72", Basis.GetMd5("abc", 32));
    }
}
