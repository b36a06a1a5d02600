/*
 * Answers SDK calls locally, without contacting any service, on platforms other than Android and
 * iOS or whenever a debug type is set. Every method that takes a callback logs a warning, then
 * reads SDK.Instance.type on each call. With suc it runs successAction and with fail it runs
 * failAction, both with defaultActionParam, while none runs neither. ExitApp logs and calls
 * Application.Quit.
 */
using UnityEngine;


sealed class Other : ISDK
{
    public void CallPay(string param, SdkCallBack sdkCallBack, string defaultActionParam)
    {
        Debug.LogWarningFormat("call method=CallPay,param={0}", param);
        // The guard checks only successAction, so a callback whose successAction is null gets no
        // call even in fail mode.
        if (sdkCallBack != null && sdkCallBack.successAction != null)
        {
            // Example: after SDK.Instance.SetDebug(SDK.Type.fail), CallPay("x", cb, "p") logs the
            // param and then calls cb.failAction("p").
            if (SDK.Instance.type == SDK.Type.suc)
            {
                sdkCallBack.successAction(defaultActionParam);
            }
            else if (SDK.Instance.type == SDK.Type.fail)
            {
                sdkCallBack.failAction(defaultActionParam);
            }
        }
    }

    public void ExitApp()
    {
        Debug.LogWarning("call method=ExitApp");
        Application.Quit();
    }

    public void Init(SdkCallBack sdkCallBack, string defaultActionParam)
    {
        Debug.LogWarning("call method=Init");

        if (sdkCallBack != null && sdkCallBack.successAction != null)
        {
            if (SDK.Instance.type == SDK.Type.suc)
            {
                sdkCallBack.successAction(defaultActionParam);
            }
            else if (SDK.Instance.type == SDK.Type.fail)
            {
                sdkCallBack.failAction(defaultActionParam);
            }
        }
    }

    public void Login(SdkCallBack sdkCallBack, string defaultActionParam)
    {
        Debug.LogWarning("call method=Login");
        if (sdkCallBack != null && sdkCallBack.successAction != null)
        {
            if (SDK.Instance.type == SDK.Type.suc)
            {

                sdkCallBack.successAction(defaultActionParam);
            }
            else if (SDK.Instance.type == SDK.Type.fail)
            {
                sdkCallBack.failAction(defaultActionParam);
            }
        }
    }

    public void Logout(SdkCallBack sdkCallBack, string defaultActionParam)
    {
        Debug.LogWarning("call method=Logout");

        if (sdkCallBack != null && sdkCallBack.successAction != null)
        {
            if (SDK.Instance.type == SDK.Type.suc)
            {
                sdkCallBack.successAction(defaultActionParam);
            }
            else if (SDK.Instance.type == SDK.Type.fail)
            {
                sdkCallBack.failAction(defaultActionParam);
            }
        }
    }

    public void U3dToSdk(int cmd, object data, SdkCallBack sdkCallBack, string defaultActionParam)
    {
        // A null data argument shows as an empty field in the formatted warning.
        Debug.LogWarningFormat("call method=U3dToSdk,cmd={0},data={1}", cmd, data);
        if (sdkCallBack != null && sdkCallBack.successAction != null)
        {
            if (SDK.Instance.type == SDK.Type.suc)
            {
                sdkCallBack.successAction(defaultActionParam);
            }
            else if (SDK.Instance.type == SDK.Type.fail)
            {
                sdkCallBack.failAction(defaultActionParam);
            }
        }
    }
}
