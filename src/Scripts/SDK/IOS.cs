/*
 * Bridges ISDK calls to native iOS functions and routes their asynchronous replies back to the
 * caller's SdkCallBack. Each call that has a callback registers it under a unique key, then passes
 * the key plus the static onSuccess and onFail delegates to native code. The native side later
 * invokes one of them with that key. The handler looks up the key, runs the matching action and
 * removes the entry, all under callBackLock, so each registered callback fires at most once and a
 * repeated or unknown key is ignored.
 */
using AOT;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

sealed class IOS : ISDK
{

    internal delegate void OnSuccess(string key, string param);

    internal delegate void OnFail(string key, string param);

    /// <summary>
    /// SDK初始化
    /// </summary>
    [DllImport("__Internal", EntryPoint = "lynInit")]
    static extern void lynInit(string key, OnSuccess os, OnFail of);

    /// <summary>
    /// 登录
    /// </summary>
    [DllImport("__Internal", EntryPoint = "lynLogin")]
    static extern void lynLogin(string key, OnSuccess os, OnFail of);

    /// <summary>
    /// 充值
    /// </summary>
    [DllImport("__Internal", EntryPoint = "lynCallPay")]
    static extern void lynCallPay(string param, string key, OnSuccess os, OnFail of);

    /// <summary>
    /// 登出
    /// </summary>
    [DllImport("__Internal", EntryPoint = "lynLogout")]
    static extern void lynLogout(string key, OnSuccess os, OnFail of);

    /// <summary>
    /// 退出
    /// </summary>
    [DllImport("__Internal", EntryPoint = "lynExitApp")]
    static extern void lynExitApp();

    /// <summary>
    /// U3d发送消息到SDK
    /// </summary>
    /// <param name="cmd"> cmd为命令字</param>
    /// <param name="data"> data为 需要发送的信息</param>
    [DllImport("__Internal", EntryPoint = "lynU3dToSdk")]
    static extern void lynU3dToSdk(int cmd, string data, string key, OnSuccess os, OnFail of);



    /// <summary>
    /// MonoPInvokeCallback lets native code call this static method under AOT compilation, where
    /// only static methods marked this way can be handed out as native function pointers.
    /// </summary>
    [MonoPInvokeCallback(typeof(OnSuccess))]
    static void onSuccess(string key, string param)
    {
        lock (callBackLock)
        {
            if (callBack.ContainsKey(key))
            {
                SdkCallBack sdkCallBack = callBack[key];
                if (sdkCallBack != null && sdkCallBack.successAction != null) sdkCallBack.successAction(param);
                // Removing the entry after the call keeps the dictionary from growing and makes a
                // later onFail for the same key do nothing.
                callBack.Remove(key);
            }
        }
    }

    [MonoPInvokeCallback(typeof(OnFail))]
    static void onFail(string key, string param)
    {
        lock (callBackLock)
        {
            if (callBack.ContainsKey(key))
            {
                SdkCallBack sdkCallBack = callBack[key];
                if (sdkCallBack != null && sdkCallBack.failAction != null) sdkCallBack.failAction(param);
                callBack.Remove(key);
            }
        }
    }

    private static readonly Dictionary<string, SdkCallBack> callBack = new Dictionary<string, SdkCallBack>();
    private static object callBackLock = new object();
    /// <summary>
    /// Builds the key as the operation name, an underscore and a fresh GUID, for example "Login_"
    /// followed by 36 GUID characters. This way two pending calls of the same operation do not
    /// overwrite each other's entry.
    /// </summary>
    private string AddCallBack(string key, SdkCallBack sdkCallBack)
    {
        lock (callBackLock)
        {
            key = string.Format("{0}_{1}", key, Guid.NewGuid().ToString());
            callBack[key] = sdkCallBack;
            return key;
        }
    }

    public void CallPay(string param, SdkCallBack sdkCallBack, string defaultActionParam)
    {
        // Without a callback nothing is registered, and native code receives null for the key and
        // for both delegates, so no reply can reach C#.
        if (sdkCallBack == null)
        {
            lynCallPay(param, null, null, null);
        }
        else
        {
            var key = AddCallBack("CallPay", sdkCallBack);
            lynCallPay(param, key, onSuccess, onFail);
        }
    }


    public void ExitApp()
    {
        lynExitApp();
    }


    public void Init(SdkCallBack sdkCallBack, string defaultActionParam)
    {
        if (sdkCallBack == null)
        {
            lynInit(null, null, null);
        }
        else
        {
            var key = AddCallBack("Init", sdkCallBack);
            lynInit(key, onSuccess, onFail);
        }
    }


    public void Login(SdkCallBack sdkCallBack, string defaultActionParam)
    {
        if (sdkCallBack == null)
        {
            lynLogin(null, null, null);
        }
        else
        {
            var key = AddCallBack("Login", sdkCallBack);
            lynLogin(key, onSuccess, onFail);
        }
    }


    public void Logout(SdkCallBack sdkCallBack, string defaultActionParam)
    {
        if (sdkCallBack == null)
        {
            lynLogout(null, null, null);
        }
        else
        {
            var key = AddCallBack("Logout", sdkCallBack);
            lynLogout(key, onSuccess, onFail);
        }
    }

    public void U3dToSdk(int cmd, object data, SdkCallBack sdkCallBack, string defaultActionParam)
    {
        if (sdkCallBack == null)
        {
            // A null data object is sent as an empty string, and anything else is sent as its
            // ToString() result.
            lynU3dToSdk(cmd, data == null ? "" : data.ToString(), null, null, null);
        }
        else
        {
            var key = AddCallBack("U3dToSdk", sdkCallBack);
            lynU3dToSdk(cmd, data == null ? "" : data.ToString(), key, onSuccess, onFail);
        }
    }
}
