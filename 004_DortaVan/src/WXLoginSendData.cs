using UnityEngine;

/// <summary>
/// Body posted to the server when logging in with a chat-app code.
/// </summary>
public class WXLoginSendData
{
    /// <summary>
    /// 微信登录返回的 code
    /// </summary>
    public string code;

    /// <summary>
    /// 邀请人 id
    /// </summary>
    public string invitationUserId;
}
