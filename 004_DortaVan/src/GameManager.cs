using System.Linq;
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using UnityEngine;

/// <summary>
/// The game's entry, which the start class adds to the boot object from the hot-update assembly: it
/// opens the start screen, and refreshes the red dots that the main view shows.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager instance;

    private void Awake()
    {
        instance = this;
    }

    private void Start()
    {
        UIAssets.Hdm_StartView.Item1.ShowUI();
    }

    /// <summary>
    /// The mail dot shows while the notice count is above the one last opened ("NoticeNum"), a quest
    /// dot while one of its tasks can be claimed (isReceive 1,
    /// the quests' CanClaim).
    /// </summary>
    public void FixRefAllRedDot()
    {
        var view = UIAssets.Hdm_MainView.Item2;
        HttpInformationManager.OnGetRequest<GeneralDataMsg>("/systemNotice/count", result =>
        {
            var info = (GeneralDataMsg)result;
            if (info.code == 200)
                view.hdm_MailRedDotImage_RectTransform.gameObject.SetActive(PlayerPrefs.GetInt("NoticeNum") < info.data);
        });
        HttpInformationManager.OnGetRequest<QuestAchievement>("/task/achievement?code=" + UserData.wxCode, result =>
        {
            var info = (QuestAchievement)result;
            if (info.code == 200)
                view.hdm_QuestChengJiuRedDotImage_Image.gameObject.SetActive(info.data.Any(d => d.isReceive == 1));
        });
        HttpInformationManager.OnGetRequest<QuestTimeLimited>("/task/timeLimited", result =>
        {
            var info = (QuestTimeLimited)result;
            if (info.code == 200)
                view.hdm_QuestXianShiRedDotImage_Image.gameObject.SetActive(info.data.timeLimitedPos.Any(d => d.isReceive == 1));
        });
    }
}
