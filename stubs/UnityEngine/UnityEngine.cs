// Stands in for the Unity engine, which hosts the SDK scripts: only the members that src/Scripts calls.
// The host (the example, or a test) sets Application.platform and listens to Application.quitting.
using System;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        Android, IPhonePlayer, LinuxPlayer
    }

    public static class Application
    {
        /// <summary>
        /// Settable here, unlike Unity, where platform is read-only.
        /// </summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;

        public static event Action quitting;

        public static void Quit()
        {
            quitting?.Invoke();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarningFormat(string format, params object[] args)
        {
            Console.WriteLine(format, args);
        }
    }

    public class AndroidJavaClass
    {
    }

    public class AndroidJavaProxy
    {
        public AndroidJavaProxy(string javaInterface)
        {
        }
    }
}

namespace AOT
{
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }
}
