/// <summary>
/// Server calls by name: HTTP paths (for HttpInformationManager, joined to its address) and socket
/// message ids (for MessageSend and OnMessage; the raw ids "1109" and "1124" are written in the
/// callers). Constants, so that they serve as case labels.
/// </summary>
public class MsgEnum
{
    #region HTTP
    public const string GetLast = "/appVersion/getLast";
    public const string Login = "/user/login";
    public const string GetUserInfo = "/user/getUserInfo";
    public const string ChangeUserInfo = "/user/updateUserInfo";
    public const string DelUserInfo = "/user/delUserInfo";
    public const string ForgetPassword = "/user/forgetPassword";
    public const string FileUpload = "/common/fileUpload";
    public const string FarmItemList = "/product/farmItemList";
    #endregion

    #region WebSocket
    public const string ErrorInfo = "1100";
    public const string WebsocketLogin = "1101";
    public const string LoginOut = "1102";
    public const string GetBackPackData = "1103";
    public const string GetMachineDefs = "1104";
    public const string MachineQuery = "1105";
    public const string MachineUnlock = "1106";
    public const string MachineAddStamina = "1107";
    public const string MachineHarvest = "1108";
    public const string MachineHarvestAllByLevel = "1110";
    public const string MachineRenewal = "1111";
    public const string GetTaxesData = "1112";
    public const string ExchangeMedal = "1113";
    #endregion
}

namespace MessageProtocol
{
    /// <summary>
    /// The same names for the files that write MessageProtocol.MsgEnum.
    /// </summary>
    public class MsgEnum : global::MsgEnum
    {
    }
}
