/*
 * Drives the Other backend through SDK.Instance: each test first sets the shared debug type and
 * then reads the answer through Answer.Of, since a type left by an earlier test would otherwise
 * decide it.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// SDK.Instance and its debug type are one per process, so every test that uses them stays in this class.
/// The stand-in's default platform gives the Other backend.
/// </summary>
public class SDKTests
{
    [Fact]
    public void SetDebugDecidesTheAnswer()
    {
        // The same Init call gives three answers here, so only the debug type picks success,
        // failure or none.
        SDK.Instance.SetDebug(SDK.Type.suc);
        Assert.Equal("success: init", Answer.Of(callBack => SDK.Instance.Init(callBack, "init")));
        SDK.Instance.SetDebug(SDK.Type.fail);
        Assert.Equal("fail: init", Answer.Of(callBack => SDK.Instance.Init(callBack, "init")));
        SDK.Instance.SetDebug(SDK.Type.none);
        Assert.Null(Answer.Of(callBack => SDK.Instance.Init(callBack, "init")));
    }

    [Fact]
    public void LoginAnswers()
    {
        SDK.Instance.SetDebug(SDK.Type.suc);
        Assert.Equal("success: login", Answer.Of(callBack => SDK.Instance.Login(callBack, "login")));
    }

    [Fact]
    public void CallPayAnswersWithItsDefaultActionParam()
    {
        SDK.Instance.SetDebug(SDK.Type.fail);
        Assert.Equal("fail: order-42", Answer.Of(callBack => SDK.Instance.CallPay("order-42", callBack, "order-42")));
    }

    [Fact]
    public void LogoutAnswers()
    {
        SDK.Instance.SetDebug(SDK.Type.fail);
        Assert.Equal("fail: logout", Answer.Of(callBack => SDK.Instance.Logout(callBack, "logout")));
    }

    [Fact]
    public void U3dToSdkAnswersWithItsDefaultActionParam()
    {
        SDK.Instance.SetDebug(SDK.Type.suc);
        // The answer carries the last argument, hello, not the data string, unlike the IOS
        // backend.
        Assert.Equal("success: hello", Answer.Of(callBack => SDK.Instance.U3dToSdk(7, "data", callBack, "hello")));
    }

    [Fact]
    public void NullSdkCallBackGivesNoAnswerAndNoError()
    {
        SDK.Instance.SetDebug(SDK.Type.suc);
        // A null SdkCallBack must neither answer nor throw; the test passes if both calls return.
        SDK.Instance.CallPay("order-42", null, "order-42");
        SDK.Instance.U3dToSdk(7, "data", null, "hello");
    }

    [Fact]
    public void ExitAppQuitsTheApplication()
    {
        var quit = false;
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        SDK.Instance.ExitApp();
        // The handler is removed before the assert so the static quitting event keeps none from
        // this test.
        Application.quitting -= onQuit;
        Assert.True(quit);
    }
}
