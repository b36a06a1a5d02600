/*
 * Implements ISDK for Android as a logging layer. Init, Login, CallPay, Logout and ExitApp only
 * write a Debug.Log line and never invoke the supplied callback. U3dToSdk packs the command and
 * data into a dictionary and reports success. AndroidCallBack is a separate AndroidJavaProxy that
 * lets Java code call back into two C# delegates.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

/// <summary>
/// Common contract for Android, IOS, Other and SDK, where SDK forwards each call to whichever
/// implementation it picks for the platform.
/// </summary>
public interface ISDK
{
    void Init(SdkCallBack sdkCallBack, string defaultActionParam);
    void Login(SdkCallBack sdkCallBack, string defaultActionParam);
    void CallPay(string param, SdkCallBack sdkCallBack, string defaultActionParam);
    void Logout(SdkCallBack sdkCallBack, string defaultActionParam);
    void ExitApp();
     void U3dToSdk(int cmd, object data, SdkCallBack sdkCallBack, string defaultActionParam);
}


sealed class Android : ISDK
{
    private AndroidJavaClass lynSdk;
    private string JAVA_CLASS = "com.syverel.alone.Unity";
    private string[] defaultParam = new string[] { "0" };

    public Android()
    {
    }


    public void CallPay(string param, SdkCallBack sdkCallBack, string defaultActionParam)
    {
        Debug.Log("killer Android CallPay param:" + param + "  defaultAction:" + defaultActionParam);
    }


    public void ExitApp()
    {
        Debug.Log("killer Android ExitApp");
    }


    public void Init(SdkCallBack sdkCallBack, string defaultActionParam)
    {
        Debug.Log("killer Android Init:" + defaultActionParam);
    }


    public void Login(SdkCallBack sdkCallBack, string defaultActionParam)
    {
        Debug.Log("killer Android Login:" + defaultActionParam);
    }


    public void Logout(SdkCallBack sdkCallBack, string defaultActionParam)
    {
        Debug.Log("killer Android Logout:" + defaultActionParam);
    }

    public void U3dToSdk(int cmd, object data, SdkCallBack sdkCallBack, string defaultActionParam)
    {
        Dictionary<string, object> dic = new Dictionary<string, object>(2);
        dic["cmd"] = cmd;
        dic["data"] = data;
        // Success is reported at once with the fixed string "true". defaultActionParam is only
        // logged, and failAction is never called here.
        if (sdkCallBack != null) sdkCallBack.successAction("true");
        Debug.Log("killer Android U3dToSdk:" + defaultActionParam);
    }
}

/// <summary>
/// Java code holding this proxy calls onSuccess or onFail by name with a string, and each forwards
/// it to the matching delegate. A null delegate makes that call a no-op.
/// </summary>
class AndroidCallBack : AndroidJavaProxy
{
    readonly System.Action<string> suc;
    readonly System.Action<string> fail;

    public AndroidCallBack(System.Action<string> suc, System.Action<string> fail)
        : base("org.roid.player.PlayerMainActivity")
    {
        this.suc = suc;
        this.fail = fail;
    }

    public void onSuccess(string param)
    {
        suc?.Invoke(param);
    }

    public void onFail(string param)
    {
        fail?.Invoke(param);
    }

}
