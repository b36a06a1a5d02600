using System;
using UnityEngine;

/// <summary>
/// The host's part: picks the platform and debug mode, calls each job of SDK.Instance and prints each answer.
/// Arguments: platform, debug mode, pay order, command number, data.
/// </summary>
class Program
{
    static SdkCallBack Print(string call)
    {
        return new SdkCallBack(param => Console.WriteLine(call + " success: " + param),
            param => Console.WriteLine(call + " fail: " + param));
    }

    static void Main(string[] args)
    {
        // Enum.Parse is case-sensitive and throws on a name that is not a member; args must hold
        // all five items.
        Application.platform = Enum.Parse<RuntimePlatform>(args[0]);
        // Subscribed before ExitApp, which raises quitting, so "quit" gets printed.
        Application.quitting += () => Console.WriteLine("quit");
        SDK.Instance.SetDebug(Enum.Parse<SDK.Type>(args[1]));

        SDK.Instance.Init(Print("Init"), "init");
        SDK.Instance.Login(Print("Login"), "login");
        // The pay order doubles as the action param.
        SDK.Instance.CallPay(args[2], Print("CallPay"), args[2]);
        SDK.Instance.U3dToSdk(int.Parse(args[3]), args[4], Print("U3dToSdk"), args[4]);
        SDK.Instance.Logout(Print("Logout"), "logout");
        SDK.Instance.ExitApp();
    }
}
