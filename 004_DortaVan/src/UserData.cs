/*
 * Process-wide static session state with no logic of its own. DuoYouManage reads userData.userId,
 * so userData must be filled in before those calls.
 */
using MessageProtocol.Receive;
using static ProtocolCommand;
using UnityEngine.SceneManagement;

public static class UserData
{
    //获取用户信息
    public static UserLoginData userLoginData;

    public static MessageProtocol.Receive.UserData userData;

    public static InspectorUserInfo[] userInspector;

    public static double Currency = 0;

    public static float luckyNum;//幸运值
    public static int openChestNum;//开盲盒次数

    public static string InviteCode = "123456";
    public static string wxCode = "";
}
