/*
 * Plain data holders for three kinds of quest rows, each with a name, progress against a maximum,
 * a reward amount and a three-step claim state. The icon properties look up their sprite again on
 * every read and do not cache it.
 */
using UnityEngine;

public class QuestDataTimeLimit{
    public int id;
    public string name;
    // viewTotal viewTarget
    public float progressA;
    // claim play
    public float progressB;
    public double rewardCnt;
    internal int rewardItemId;
    /// <summary>
    /// Resolves the sprite from rewardItemId on each read, so it follows any change to that id.
    /// </summary>
    public Sprite rewardIcon => ItemData.GetImage(rewardItemId);
    /// <summary>
    /// Every time-limited quest uses the same item image, whatever its id.
    /// </summary>
    public Sprite questIcon => ItemData.GetImage(12);


    public enum QuestDataTimeLimitState{
        NotFinished,
        CanClaim,
        Claimed,
    }

    /// <summary>
    /// Moves from NotFinished to CanClaim to Claimed in the order the enum declares.
    /// </summary>
    public QuestDataTimeLimitState state;
    public float maxProgressA;
    public float maxProgressB;
}

public class QuestDataAchievement{
    public int id;
    public int questType;
    public string name;
    public float progress;
    public double rewardCnt;
    public int rewardIconId;
    public Sprite rewardIcon => ItemData.GetImage(rewardIconId);
    public Sprite questIcon => ItemData.GetImage(12);

    public enum QuestDataAchievementState{
        NotFinished,
        CanClaim,
        Claimed,
    }

    public QuestDataAchievementState state;
    public float maxProgress;
}

public class QuestDataWelfare{
    public int id;
    public string name;
    public float progress;
    public double rewardCnt;
    public int rewardIconId;
    public Sprite rewardIcon => ItemData.GetImage(rewardIconId);
    /// <summary>
    /// Loads the sprite from the asset loader by file name on every read.
    /// </summary>
    public Sprite questIcon => HDMAssetsLoad.LoadAssets<Sprite>("becurrent_other_icon_003@3x.png");

    public enum QuestDataWelfareState{
        NotFinished,
        CanClaim,
        Claimed,
    }

    public QuestDataWelfareState state;
    public float maxProgress;
}
