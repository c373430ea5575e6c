/// <summary>
/// Local message id strings, each equal to its constant's name, such as the HUD currency update.
/// </summary>
public static class LocalMsgEnum
{
    public const string AutoConnectAgain = "AutoConnectAgain";

    public const string RealNameSuccess = "RealNameSuccess";

    /// <summary>
    /// hud更新货币
    /// </summary>
    public const string CurrencyUpdate = "CurrencyUpdate";

    public const string WorkShopAdUpdate = "WorkShopAdUpdate";
}
