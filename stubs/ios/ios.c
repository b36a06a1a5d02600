/* Stands in for the native iOS SDK (sign-in and billing on a device) that IOS.cs calls through
   DllImport("__Internal"). Each call answers at once through the callback it was handed, where that
   callback is not null; every order is refused as unpaid. Built into lib__Internal.so by ios.targets. */
#include <stdlib.h>

typedef void (*LynCallBack)(const char *key, const char *param);

void lynInit(const char *key, LynCallBack os, LynCallBack of)
{
    if (os != NULL) os(key, "");
}

void lynLogin(const char *key, LynCallBack os, LynCallBack of)
{
    if (os != NULL) os(key, "");
}

void lynCallPay(const char *param, const char *key, LynCallBack os, LynCallBack of)
{
    if (of != NULL) of(key, param);
}

void lynLogout(const char *key, LynCallBack os, LynCallBack of)
{
    if (os != NULL) os(key, "");
}

void lynExitApp(void)
{
    exit(0);
}

void lynU3dToSdk(int cmd, const char *data, const char *key, LynCallBack os, LynCallBack of)
{
    if (os != NULL) os(key, data);
}
