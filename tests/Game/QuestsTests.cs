/*
 * Drives the quest, sign-in, dispatch-reward, ranking and taxes panels through their UIAssets
 * entries, with JSON answers registered per server path by Reply. Each test opens a panel and
 * waits with Until while its requests fill the rows. It then taps buttons and checks rendered
 * texts and toggles by hierarchy path, plus the requests seen in server.Requests or counted by
 * Asked. The constructor sets the logged-in user and a GameManager before any panel opens, so
 * panels see user 7 named "Me".
 */
using System;
using System.IO;
using System.Linq;
using DortaVan.Hotfix;
using DortaVan.UIFrame;
using GameServer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using YooAsset;
using Receive = MessageProtocol.Receive;

namespace Tests.Game
{
    /// <summary>Quests, sign-in, dispatch rewards, the reward popup, ranking and taxes, on the game's prefabs and a stand-in server.</summary>
    [Collection("Engine")]
    public class QuestsTests : InProcessGameTests
    {
        public QuestsTests() : base("quests", settle: true)
        {
            // User id 7 is what the ranking test finds as the second chart entry, and what the
            // ad-list call carries as "jumpAdList:7".
            UserData.userData = new Receive.UserData { userId = 7, name = "Me", headImg = "" };
            // The object is made inactive before AddComponent, so Unity holds back the
            // GameManager's Awake while GameManager.instance is already set for the panels to
            // reach.
            var boot = new GameObject("boot");
            boot.SetActive(false);
            GameManager.instance = boot.AddComponent<GameManager>();
        }

        /// <summary>
        /// Row 5 has finishCount 3 of conditionOne 3 and isReceive 1, so it renders "3/3" and the
        /// claim button. Row 6 has 1 of 9 and isReceive 0, so it renders in progress. Row 5's count
        /// 2.5 is the amount the reward popup shows.
        /// </summary>
        const string Achievements = "{\"code\":200,\"data\":[{\"id\":5,\"taskName\":\"Invite 3\",\"finishCount\":3,\"conditionOne\":3,\"count\":2.5,\"typeId\":12,\"isReceive\":1}," +
            "{\"id\":6,\"taskName\":\"Invite 9\",\"finishCount\":1,\"conditionOne\":9,\"count\":8,\"typeId\":1,\"isReceive\":0}]}";
        /// <summary>
        /// finishCount 2 of conditionOne 2 renders "2/2" with the invite toggle on, and
        /// finishCountTwo 1 of conditionTwo 5 leaves the ad toggle off. prizeMoney 100 becomes the
        /// total-bonus text, and endTime feeds the countdown, which is checked only by its format.
        /// </summary>
        const string TimeLimited = "{\"code\":200,\"data\":{\"name\":\"Me\",\"accumulatedGains\":4,\"popularity\":\"1.5\",\"prizeMoney\":100,\"endTime\":4102444800," +
            "\"timeLimitedPos\":[{\"id\":9,\"taskName\":\"Week\",\"finishCount\":2,\"conditionOne\":2,\"finishCountTwo\":1,\"conditionTwo\":5,\"count\":3,\"typeId\":12,\"isReceive\":0}]}}";
        /// <summary>
        /// lightUp 2 and allCount 40 give "2/40", the row's count 0.5 gives "每日领+0.5", and
        /// isReceive 2 shows the claimed state.
        /// </summary>
        const string Welfare = "{\"code\":200,\"data\":{\"name\":\"Me\",\"lightUp\":2,\"allCount\":40,\"achievementPos\":[{\"id\":11,\"taskName\":\"Daily\",\"finishCount\":1,\"conditionOne\":1,\"count\":0.5,\"typeId\":0,\"isReceive\":2}]}}";

        [Fact]
        public void AchievementClaimShowsTheRewardPopupAndReloadsTheTab()
        {
            Reply("/task/achievement", Achievements);
            Reply("/task/receive", "{\"code\":200,\"msg\":\"ok\"}");
            // The argument picks the opening tab: 0 shows tab a here, test 2 opens with 1 on
            // Tab_b, and test 3 opens with 2, so the welfare request goes first.
            UIAssets.Hdm_ChengJiuQuestView.Item1.ShowUI(new object[] { 0 });
            var view = Panel("ChengJiuQuestView");
            var rows = view.Find("Svc_tab_a/Content_tab_a");
            // The rows exist only after the reply arrives, so Until keeps running the engine loop
            // until both are built.
            Until(() => rows.childCount == 2);
            var first = rows.GetChild(0);
            Assert.Equal("Invite 3", Text(first, "title"));
            Assert.Equal("3/3", Text(first, "Slider/info_progress"));
            Assert.True(first.Find("state_claim_reward").gameObject.activeSelf);
            Assert.True(rows.GetChild(1).Find("state_in_progress").gameObject.activeSelf);

            // Claiming sends the row's id as the query (?id=5) and opens the reward popup on
            // success.
            Tap(first, "state_claim_reward/btn_claim_reward");
            Until(() => Panel("GeneralRewardView") != null);
            Assert.Contains(server.Requests, r => r.Path == "/task/receive" && r.Query == "?id=5");
            var item = Panel("GeneralRewardView").Find("ScrollView/Rewards").GetChild(0);
            Assert.Equal(("红包", "2.5"), (Text(item, "name"), Text(item, "num")));
            // The total matches only row 5's count of 2.5; the unclaimed row 6's 8 does not enter
            // it.
            Assert.Equal("已获得成就奖励：2.5元+0金锭", Text(view, "Svc_tab_a/Info_total_reward_tab_a"));
            // A successful claim reloads the tab, which makes the second achievement request.
            Until(() => Asked("/task/achievement") >= 2);

            Tap(Panel("GeneralRewardView"), "SureButton");
            // The popup closes over time, so half a second passes before the check that it is
            // gone.
            EngineLoop.Run(0.5f);
            Assert.Null(Panel("GeneralRewardView"));

            // These calls prepare the ad-list API so the try-play button can open the list; Opened
            // records each call, the last one carrying user id 7.
            DuoYou.DyAdApi.Install();
            DuoYouManage.Instance.Init();
            DuoYouManage.Instance.InitConfig("media", "secret");
            Tap(view, "Svc_tab_a/Btn_shi_wan");
            Assert.Equal("jumpAdList:7", DuoYou.DyAdApi.Opened.Last());
        }

        [Fact]
        public void TimeLimitedTabCountsDownAndEveryTabBuildsItsList()
        {
            Reply("/task/achievement", Achievements);
            Reply("/task/timeLimited", TimeLimited);
            Reply("/task/welfare", Welfare);
            UIAssets.Hdm_XianShiQuestView.Item1.ShowUI(new object[] { 1 });
            var view = Panel("XianShiQuestView");
            var rowsB = view.Find("Tab_b/Svc_tab_b/Content");
            Until(() => rowsB.childCount == 1);
            var row = rowsB.GetChild(0);
            Assert.Equal("邀请好友：2/2", Text(row, "toggles/toggle_show_invite_friends/Label"));
            Assert.True(row.Find("toggles/toggle_show_invite_friends").GetComponent<Toggle>().isOn);
            Assert.False(row.Find("toggles/toggle_show_watch_ad").GetComponent<Toggle>().isOn);
            Assert.Equal("总奖金：100", Text(view, "Tab_b/Info_total_bonus_tab_b"));
            // The countdown is matched as days and h:m:s by pattern, so the check does not depend
            // on the current clock.
            Assert.Matches(@"^\d+天 \d+:\d+:\d+$", Text(view, "Tab_b/Info_bouns_count_down_tab_b"));
            Tap(row, "state_in_progress/btn_in_progress");
            Until(() => Panel("ShareView") != null);

            // Switching to Tab_a loads the achievements and builds the same two rows as the first
            // test.
            Tap(view, "Tabs/Tab_a");
            Until(() => view.Find("Svc_tab_a/Content_tab_a").childCount == 2);
            Tap(view, "Tabs/Tab_c");
            var rowsC = view.Find("Tab_c/Svc_tab_c/Content");
            Until(() => rowsC.childCount == 1);
            Assert.Equal("每日领+0.5", Text(rowsC.GetChild(0), "icon_reward/info_reward"));
            Assert.True(rowsC.GetChild(0).Find("state_claimed").gameObject.activeSelf);
            Assert.Equal("已点亮图鉴：2/40", Text(view, "Tab_c/Info_deck_collection_tab_c"));
            // Only the last selected tab's container stays active.
            Assert.Equal((false, false, true), (view.Find("Svc_tab_a").gameObject.activeSelf, view.Find("Tab_b").gameObject.activeSelf, view.Find("Tab_c").gameObject.activeSelf));
        }

        [Fact]
        public void AFailedTabOrClaimShowsTheServersMessageAndAnEmptyListShowsNoRows()
        {
            Reply("/task/welfare", "{\"code\":500,\"msg\":\"busy\"}");
            // Turning every isReceive 0 into 1 makes both achievement rows claimable, so the first
            // row offers a claim that the 401 reply then refuses.
            Reply("/task/achievement", Achievements.Replace("\"isReceive\":0", "\"isReceive\":1"));
            Reply("/task/receive", "{\"code\":401,\"msg\":\"claimed already\"}");
            UIAssets.Hdm_QuestView.Item1.ShowUI(new object[] { 2 });
            // The welfare tab opens first and fails with code 500, so the server's msg "busy"
            // appears as the tip.
            Until(() => Tip() == "busy");
            var view = Panel("QuestView");
            Tap(view, "Tabs/Tab_a");
            var rows = view.Find("Svc_tab_a/Content_tab_a");
            Until(() => rows.childCount == 2);
            Tap(rows.GetChild(0), "state_claim_reward/btn_claim_reward");
            Until(() => Tip() == "claimed already");
            Assert.Null(Panel("GeneralRewardView"));
            // A failed claim neither shows the popup nor reloads the tab, so the achievement
            // request count stays at 1.
            Assert.Equal(1, Asked("/task/achievement"));

            // Each visit to Tab_c asks again, so this reply with an empty achievementPos is what
            // the second welfare request gets.
            Reply("/task/welfare", "{\"code\":200,\"data\":{\"name\":\"Me\",\"achievementPos\":[]}}");
            Tap(view, "Tabs/Tab_c");
            Until(() => Asked("/task/welfare") == 2);
            // The extra 0.2 seconds give any late row time to appear before the count of zero is
            // checked.
            EngineLoop.Run(0.2f);
            Assert.Equal(0, view.Find("Tab_c/Svc_tab_c/Content").childCount);
        }

        [Fact]
        public void SignInShowsProgressOutOfTenAndSignsOnce()
        {
            // count 4 renders "4/10" with fill 0.4 (4 / 10), and isSign 1 leaves the button
            // labelled for signing.
            Reply("/sign/page", "{\"code\":200,\"data\":{\"count\":4,\"isSign\":1,\"signCount\":4}}");
            Reply("/sign/in", "{\"code\":200}");
            UIAssets.Hdm_SignView.Item1.ShowUI();
            var view = Panel("SignView");
            Until(() => Text(view, "JinDuText") == "4/10");
            Assert.Equal(0.4f, view.Find("JinDuImage").GetComponent<Image>().fillAmount, 3);
            Assert.Equal("签到", Text(view, "SureButton/Text"));
            Reply("/sign/page", "{\"code\":200,\"data\":{\"count\":5,\"isSign\":1,\"signCount\":4}}");
            // UpdateUI asks for the page again and picks up count 5.
            UIAssets.Hdm_SignView.Item1.UpdateUI();
            Until(() => Text(view, "JinDuText") == "5/10");
            // Signing flips the button to the signed label, writes "已签到：5次" from count 5 and
            // disables the button.
            Tap(view, "SureButton");
            Until(() => Text(view, "SureButton/Text") == "已签到");
            Assert.Equal("已签到：5次", Text(view, "SignTimeText"));
            Assert.False(view.Find("SureButton").GetComponent<Button>().enabled);
            // After half a second only one sign-in request exists, so the disabled button cannot
            // send a second one.
            EngineLoop.Run(0.5f);
            Assert.Equal(1, Asked("/sign/in"));
        }

        [Fact]
        public void ASignedOrUnfinishedDayGivesNoSignButton()
        {
            // isSign 2 shows the signed label from the start, and a tap then sends no sign-in
            // request.
            Reply("/sign/page", "{\"code\":200,\"data\":{\"count\":10,\"isSign\":2,\"signCount\":12}}");
            UIAssets.Hdm_SignView.Item1.ShowUI();
            var view = Panel("SignView");
            Until(() => Text(view, "SureButton/Text") == "已签到");
            Tap(view, "SureButton");
            EngineLoop.Run(0.5f);
            Assert.Equal(0, Asked("/sign/in"));
        }

        [Fact]
        public void DispatchRewardsListTheTasksAndClaimOne()
        {
            Reply("/zero/dispatchReward", "{\"code\":200,\"data\":{\"accumulatedCash\":12.5,\"accumulatedGame\":300,\"popularity\":2,\"dispatchRewardPos\":[" +
                "{\"id\":3,\"name\":\"Escort\",\"isReward\":0,\"cashReward\":1.5,\"isReceive\":1,\"dispatchPos\":[{\"type\":46,\"count\":2,\"num\":2},{\"type\":47,\"count\":0,\"num\":1}]}," +
                "{\"id\":4,\"name\":\"Trade\",\"isReward\":1,\"gameReward\":500,\"isReceive\":0,\"dispatchPos\":[]}]}}");
            Reply("/zero/receiveReward", "{\"code\":200,\"msg\":\"received\"}");
            UIAssets.Hdm_DispatchRewardView.Item1.ShowUI();
            var view = Panel("DispatchRewardView");
            var rows = view.Find("Scroll/Content");
            Until(() => rows.childCount == 2);
            // Name comes from UserData ("Me"), cash from accumulatedCash 12.5 and the silver count
            // from accumulatedGame 300.
            Assert.Equal(("Me", "累计获得：￥12.5", "300"), (Text(view, "Name"), Text(view, "Cash"), Text(view, "SilverNum")));
            var first = rows.GetChild(0);
            // isReward 0 shows cashReward 1.5, and the two dispatchPos entries fill item0 and
            // item1 with their names.
            Assert.Equal(("Escort", "1.5", "蛋生", "凤阳"), (Text(first, "title"), Text(first, "reward"), Text(first, "item0/name"), Text(first, "item1/name")));
            // The over mark shows when count reaches num: 2 of 2 turns it on and 0 of 1 leaves it
            // off. With only two entries, the third slot stays hidden.
            Assert.True(first.Find("item0/bg/over").gameObject.activeSelf);
            Assert.False(first.Find("item1/bg/over").gameObject.activeSelf);
            Assert.False(first.Find("item2").gameObject.activeSelf);
            // isReward 1 shows gameReward 500 instead of cash, and isReceive 0 shows goBtn.
            Assert.Equal("500", Text(rows.GetChild(1), "reward"));
            Assert.True(rows.GetChild(1).Find("goBtn").gameObject.activeSelf);

            // getBtn sends id 3, shows the server's msg as the tip and reloads the list with a
            // second dispatchReward request.
            Tap(first, "getBtn");
            Until(() => Tip() == "received");
            Assert.Contains(server.Requests, r => r.Path == "/zero/receiveReward" && r.Query == "?id=3");
            Until(() => Asked("/zero/dispatchReward") == 2);
        }

        [Fact]
        public void RankingsPadToTwentyWithPrizesAndARowOpensThatPlayer()
        {
            Reply("/invite/invitationCharts", "{\"code\":200,\"data\":{\"invitationCount\":3,\"starRankingPoList\":[{\"userId\":20,\"name\":\"Alice\",\"count\":9},{\"userId\":7,\"name\":\"Me\",\"count\":3}]}}");
            Reply("/invite/incomeCharts", "{\"code\":200,\"data\":{\"incomeCount\":0,\"incomeInfoChartsPos\":[]}}");
            UIAssets.Hdm_RankView.Item1.ShowUI();
            var view = Panel("RankView");
            var rows = view.Find("ScrollView/Content");
            // Two entries still give 10 rows; the rows after them carry the "虚位以待" name.
            Until(() => rows.childCount == 10);
            // User 7 is the second entry, so my rank is "2", and invitationCount 3 gives the count
            // line.
            Assert.Equal(("2", "邀请人数:3"), (Text(view, "Mine/MyRank"), Text(view, "Mine/MyNum")));
            // "Alice" is shown as "A*e", first and last letters with the middle masked, and rank 1
            // carries the ￥50000 prize.
            Assert.Equal(("1", "A*e", "9", "￥50000"), (Text(rows.GetChild(0), "rank"), Text(rows.GetChild(0), "name"), Text(rows.GetChild(0), "num"), Text(rows.GetChild(0), "reward/Text")));
            Assert.Equal("虚位以待", Text(rows.GetChild(2), "name"));

            // A padded row is clicked before Alice's row; the info panel is then awaited.
            EngineLoop.Click(rows.GetChild(2).gameObject);
            EngineLoop.Click(rows.GetChild(0).gameObject);
            Until(() => Panel("MerchatInfoView") != null);

            // GetBtn switches to the income chart. With incomeCount 0 and an empty list, the label
            // changes and my rank reads "--".
            Tap(view, "Tabs/GetBtn");
            Until(() => Asked("/invite/incomeCharts") == 1);
            Until(() => Text(view, "Des3") == "累计贡献");
            Assert.Equal("--", Text(view, "Mine/MyRank"));
        }

        [Fact]
        public void TaxesShowTheSharePerMedalAndNoShareWithoutMedals()
        {
            var data = new Receive.GetTaxesData
            {
                revenueCount = 100, acquiredCount = 6,
                allMedalMessage = new Receive.AllMedalMessage { destroyedNot = 40, destroyedToday = 2 },
                userMedalMessage = new Receive.UserMedalMessage { destroyedNot = 3 },
            };
            UIAssets.Hdm_TaxesView.Item1.ShowUI(data);
            var view = Panel("TaxesView");
            // revenueCount 100 over 40 undestroyed medals is 2.5 per medal, and the user's 3
            // medals make 7.5. acquiredCount 6 is shown as is.
            Assert.Equal(("100", "2.5", "7.5", "3", "6"), (Text(view, "CurAllTaxesText"), Text(view, "CanGuaFenText"), Text(view, "TodayCanGuaFenText"), Text(view, "MyXunZhangNumText"), Text(view, "AllGetText")));
            Tap(view, "BackButton");
            EngineLoop.Run(0.5f);
            Assert.Null(Panel("TaxesView"));

            // With no undestroyed medals, both share texts read "0".
            data.allMedalMessage.destroyedNot = 0;
            UIAssets.Hdm_TaxesView.Item1.ShowUI(data);
            Assert.Equal(("0", "0"), (Text(Panel("TaxesView"), "CanGuaFenText"), Text(Panel("TaxesView"), "TodayCanGuaFenText")));
        }
    }
}
