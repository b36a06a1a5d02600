using System;

static class Answer
{
    /// <summary>
    /// Makes the call with an SdkCallBack of its own and returns its answer: "success: param", "fail: param", or null for none.
    /// </summary>
    public static string Of(Action<SdkCallBack> call)
    {
        // Stays null if neither delegate runs before call returns; a second answer would overwrite
        // the first.
        string answer = null;
        call(new SdkCallBack(param => answer = "success: " + param, param => answer = "fail: " + param));
        return answer;
    }
}
