/// <summary>
/// Guide steps in numeric order, from None through GuideOver.
/// </summary>
public enum GuideType
{
    None = 0,

    /// <summary>
    /// 游戏开始界面
    /// </summary>
    GameStart = 1,

    /// <summary>
    /// 任务界面引导
    /// </summary>
    ClickTask = 2,

    NewHandTask = 3,

    NewHandTaskSuccess = 4,

    /// <summary>
    /// 失败界面
    /// </summary>
    NewHandTaskFail = 5,

    /// <summary>
    /// 点击广告界面
    /// </summary>
    ClickAD = 6,

    ClickChest = 7,

    GetMenKe = 8,
    GuideOver = 9,
}
