/*
 * Checks the Android and IOS backends directly, without SDK.Instance or its debug type, building
 * each one and reading its answer through Answer.Of.
 */
using Xunit;

public class BackendTests
{
    [Fact]
    public void AndroidAnswersOnlyU3dToSdk()
    {
        var android = new Android();
        Assert.Equal("success: true", Answer.Of(callBack => android.U3dToSdk(5, "y", callBack, "y")));
        // Android leaves Login unanswered, so Answer.Of returns null.
        Assert.Null(Answer.Of(callBack => android.Login(callBack, "login")));
    }

    [Fact]
    public void IOSAnswersEachCallUnderItsKey()
    {
        var ios = new IOS();
        Assert.Equal("success: ", Answer.Of(callBack => ios.Login(callBack, "login")));
        Assert.Equal("fail: order-42", Answer.Of(callBack => ios.CallPay("order-42", callBack, "order-42")));
        // IOS answers U3dToSdk with its data, hello, not its last argument.
        Assert.Equal("success: hello", Answer.Of(callBack => ios.U3dToSdk(7, "hello", callBack, "data")));
    }

    [Fact]
    public void IOSNullSdkCallBackGivesNoAnswerAndNoError()
    {
        var ios = new IOS();
        ios.CallPay("order-42", null, "order-42");
        ios.U3dToSdk(7, "hello", null, "data");
    }
}
