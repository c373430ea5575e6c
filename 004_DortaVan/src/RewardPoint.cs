/// <summary>
/// Identifies the source of a reward; None marks an unset value and Other covers unlisted sources.
/// </summary>
public enum RewardPoint
{
    None,
    /// <summary>
    /// 签到引导
    /// </summary>
    Sign,
    /// <summary>
    /// 领卢
    /// </summary>
    LingLu,
    /// <summary>
    /// 体力弹
    /// </summary>
    TiLiDan,
    /// <summary>
    /// 指部鸟
    /// </summary>
    ZhiBuNiao,
    /// <summary>
    /// 墨道旅
    /// </summary>
    MoDaoLv,
    /// <summary>
    /// 图谱书
    /// </summary>
    TuBoShu,

    Other,
}
