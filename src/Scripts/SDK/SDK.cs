/*
 * SdkCallBack carries a pair of result actions. SDK is the single public entry point, forwarding
 * every ISDK call to a backend chosen once on first use. The choice depends on the runtime
 * platform and the debug type, so SetDebug must run before the first forwarded call to affect
 * which backend is created. After that, SetDebug only changes how Other answers.
 */
using System;
using UnityEngine;

#region SDK回调事件监听类

public class SdkCallBack
{
    /// <summary>
    /// Both actions are fixed at construction, and either may be passed as null.
    /// </summary>
    public Action<string> successAction { get; }
    public Action<string> failAction { get; }

    public SdkCallBack(Action<string> successAction, Action<string> failAction)
    {
        this.failAction = failAction;
        this.successAction = successAction;
    }
}

#endregion




public sealed class SDK : ISDK
{
    public enum Type
    {
        suc, fail, none
    }
    internal Type type { get; set; } = Type.none;
    private ISDK _isdk { get; set; }
    private object _lock = new object();
    /// <summary>
    /// Double-checked locking: the outer null test skips the lock once a backend exists, and the
    /// inner test stops two threads that both saw null from creating two backends. Example: on an
    /// Android device with type suc, the first branch fails and Other is created.
    /// </summary>
    private ISDK isdk
    {
        get
        {
            if (_isdk == null)
            {
                lock (_lock)
                {
                    if (_isdk == null)
                    {
                        if (Application.platform == RuntimePlatform.Android && type == Type.none)
                        {
                            _isdk = new Android();
                        }
                        else if (Application.platform == RuntimePlatform.IPhonePlayer && type == Type.none)
                        {
                            _isdk = new IOS();
                        }
                        else
                        {
                            _isdk = new Other();
                        }
                    }
                }
            }
            return _isdk;
        }
    }

    private SDK()
    {
    }

    private static SDK _ins = null;

    public static SDK Instance
    {
        get
        {
            return _ins;
        }
    }

    static SDK()
    {
        _ins = new SDK();
    }


    public void Init(SdkCallBack sdkCallBack, string defaultActionParam)
    {
        isdk.Init(sdkCallBack, defaultActionParam);
    }

    public void SetDebug(Type type)
    {
        this.type = type;
    }

    public void Login(SdkCallBack sdkCallBack, string defaultActionParam)
    {
        isdk.Login(sdkCallBack, defaultActionParam);
    }

    public void CallPay(string param, SdkCallBack sdkCallBack, string defaultActionParam)
    {
        isdk.CallPay(param, sdkCallBack, defaultActionParam);
    }

    public void Logout(SdkCallBack sdkCallBack, string defaultActionParam)
    {
        isdk.Logout(sdkCallBack, defaultActionParam);
    }

    public void ExitApp()
    {
        isdk.ExitApp();
    }

    public void U3dToSdk(int cmd, object data, SdkCallBack sdkCallBack, string defaultActionParam)
    {
        Debug.Log("killer SDK U3dToSdk:" + cmd);
        isdk.U3dToSdk(cmd, data, sdkCallBack, defaultActionParam);
    }
}
