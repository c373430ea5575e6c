using System.Collections.Generic;
using MessageProtocol.Receive;

/// <summary>
/// Game-wide state shared by the panels: which login the version check allowed, the guide step, the
/// wallpaper flags (one per wallpaper), other players' profiles by userId, and the notices.
/// </summary>
public static class GameGeneralData
{
    /// <summary>
    /// 1 when the running version is the current one, 0 when it is the remark version.
    /// </summary>
    public static int IosIsFix;
    public static GuideType guideStep = GuideType.None;
    public static int[] wallpaperCollectInfo = new int[22];
    public static int[] wallpaperSaveInfo = new int[22];
    public static Dictionary<int, OtherUserInfo> OtherUserInfo = new Dictionary<int, OtherUserInfo>();
    public static GetNoticeList[] noticeList;
}
