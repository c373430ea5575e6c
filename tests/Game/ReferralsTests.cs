/*
 * Runs the whole booted game through the Player, which logs in by phone with isNeiCe set. It then
 * taps from the main view into the referral hub, disciple lists, channel, income records, invite
 * card and firm panels. The constructor registers a JSON reply for each path the flows use, and
 * tests override single paths before or during a flow to change what the next request returns.
 * Helpers build paths from the const prefixes, wait with Until on texts or shown objects, and
 * check outgoing requests through Sent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GameServer;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests.Game
{
    /// <summary>
    /// Referrals, disciples, the channel and the firm, reached as a player reaches them: the Player boots
    /// the game and logs in (the full version, phone login), the main view leads on; the server stand-in answers.
    /// </summary>
    [Collection("Engine")]
    public class ReferralsTests : PlayerGameTests
    {
        /// <summary>
        /// Row and Member name a cloned list item, so they are appended after DiZi or Firm; Hub,
        /// Rank and Firm are full-screen views, the others dialogs.
        /// </summary>
        const string Hub = "FullScreen/FriendView/", DiZi = "UIDialog/MyDiZiView/", Row = "ScrollView/Content/MyDiZiItem(Clone)/",
            Detail = "UIDialog/DiZiDetailView/", Rank = "FullScreen/MerchatView/", Firm = "FullScreen/MerchatManageView/",
            Member = "ScrollView/Content/MerchatManageItem(Clone)/", Add = "UIDialog/MerchatAddView/";

        public ReferralsTests() : base("referrals")
        {
            // Version 1.0.0 matches the version that StartTests shows leading to WeChat login, so
            // boot is not stopped at the update popup.
            Reply("appVersion/getLast", "{\"code\":200,\"data\":{\"appVersionAndroid\":\"1.0.0\",\"remarkAndroid\":\"0.9\"}}");
            Reply("user/login", "{\"code\":200,\"data\":{\"token\":\"tk\",\"userId\":1}}");
            // guildId -1 leaves the player outside any firm, so SetBtn on the ranking opens the
            // dialog for becoming a head.
            User(-1, 2);
            Reply("../ws/1101", "{\"code\":200}");
            // The type 1 entry's 500 is the ingot count, shown as GoldNum "500" and in "剩余金锭500个".
            Reply("../ws/1103", "{\"code\":200,\"data\":[{\"type\":0,\"popularity\":100},{\"type\":1,\"popularity\":500}]}");
            // The profile by id answers every lookup. It gives the inviter's name (parentId 5) in
            // the hub, the person added as id 5 and the "wx5" copied from member info.
            Reply("user/getUserInfoByUserId", "{\"code\":200,\"data\":{\"name\":\"师父\",\"userId\":5,\"personalMessage\":\"\",\"wxNumber\":\"wx5\",\"qqNumber\":\"555\"}}");
            Friends(2);
            // totalCount 2 gives "全部(2)". The first friend's todayDemoContribute 2 and
            // todayInvestContribute 3 add up to "今日贡献：5", and totalAdvertisementContribute gives
            // "累计贡献：10".
            Reply("invite/myDirectFriend", "{\"code\":200,\"data\":{\"totalCount\":2,\"effectiveCount\":1,\"notActiveCount\":1,\"myStarFriendPos\":[{\"name\":\"徒一\",\"userId\":11,\"todayDemoContribute\":2,\"todayInvestContribute\":3,\"totalAdvertisementContribute\":10,\"identity\":1},{\"name\":\"徒二\",\"userId\":12}]}}");
            Reply("invite/myInterFriend", "{\"code\":200,\"data\":{\"totalCount\":0,\"myStarFriendPos\":[]}}");
            Reply("invite/discipleInfo", "{\"code\":200,\"data\":[{\"createTime\":\"5-1\",\"popularity\":3,\"reason\":\"投资\"}]}");
            Reply("invite/incomeInfo", "{\"code\":200,\"data\":{\"todayContribute\":5,\"totalContribute\":50,\"discipleInfoPos\":[{\"createTime\":\"5-1\",\"popularity\":5,\"reason\":\"徒一贡献\"}]}}");
            // Ids 31, 32, 33 and 1 each get heat id*10. The third's 330 is ThirdNum, and user 1,
            // listed fourth, gets MyRank "4".
            Reply("firm/firmRankList", "{\"code\":200,\"data\":[" + string.Join(",", new[] { 31, 32, 33, 1 }.Select(id => $"{{\"userId\":{id},\"name\":\"掌柜{id}\",\"heat\":{id * 10}}}")) + "]}");
            // topBusinessRate 1000 is the pledge named in "成为需支付1000个".
            Reply("firm/getFirmRate", "{\"code\":200,\"data\":{\"topBusinessRate\":1000}}");
            Reply("firm/memberList", "{\"code\":200,\"data\":{\"list\":{\"list\":[{\"userId\":1,\"name\":\"Player\",\"level\":0},{\"userId\":41,\"name\":\"伙计\",\"level\":1}]}}}");
            // msg 5 is the slot total and data 2 the slots left, so the add dialog shows "免费3/5"
            // (5 - 2 used).
            Reply("firm/remainingFreeSpots", "{\"code\":200,\"msg\":\"5\",\"data\":2}");
            // Income 30 + 5 gives GetNum "35", counts 2 + 1 + 1 give Sum "4", payOutNum 10 gives
            // OutNum, and the two days give two rows.
            Reply("firm/personalGoldIngotDetails", "{\"code\":200,\"data\":[{\"dayTime\":1714560000000,\"incomeCount\":2,\"incomeNum\":30,\"payOutCount\":1,\"payOutNum\":10},{\"dayTime\":1714646400000,\"incomeCount\":1,\"incomeNum\":5}]}");
            foreach (var path in new[] { "invite/bubbleReceive", "invite/openChannel", "invite/receiveIncome", "user/updateUserInfo", "firm/add", "firm/kickOut" })
                Reply(path, "{\"code\":200,\"msg\":\"好\"}");
        }

        /// <summary>
        /// Builds the profile reply with the given guild fields; isSign 1 and parentId 5 stay
        /// fixed.
        /// </summary>
        void User(int guildId, int guildLevel) => Reply("user/getUserInfo", "{\"code\":200,\"data\":{\"name\":\"Player\",\"userId\":1,\"isSign\":1,\"parentId\":5,\"wxNumber\":\"\",\"qqNumber\":\"\"," +
            $"\"guildId\":{guildId},\"guildLevel\":{guildLevel}}}}}");

        /// <summary>
        /// isChannel 0 shows "点击开通→", while 2 shows "Lv.2". channelBalance 1250 against 5000 is
        /// "25%", and trialProfit 7, advertisingReward 3 and channelReward 2 are the three bubble
        /// amounts.
        /// </summary>
        void Friends(int isChannel) => Reply("invite/disciple", $"{{\"code\":200,\"data\":{{\"isChannel\":{isChannel},\"channelBalance\":1250,\"channelTotalCount\":9,\"myBalance\":12.5,\"todayNewAdd\":2,\"totalCount\":3,\"todayRmb\":1.5,\"trialProfit\":7,\"advertisingReward\":3,\"channelReward\":2}}}}");

        /// <summary>The full version (isNeiCe), logged in by phone, the main view's buttons up.</summary>
        void LogIn()
        {
            LogIn("{\"isNeiCe\":true}");
            // The main view's child button appearing marks the end of login.
            Until("FullScreen/MainView/ChildBtn");
        }

        /// <summary>
        /// Hides the base Text; it returns null when no object sits at the path.
        /// </summary>
        new static string Text(string path) => At(path)?.GetComponent<Text>().text;
        /// <summary>
        /// Matches the SmartTip line in the Player's dump of the shown hierarchy.
        /// </summary>
        static void Tip(string text) => Until(() => Player.Show().Contains("SmartTip(Clone)/Text  \"" + text + "\""));

        void OpenHub()
        {
            LogIn();
            Do("tap FullScreen/MainView/ChildBtn");
            // "无留言" comes from the empty personalMessage, and "3" from the disciple reply's
            // totalCount.
            Until(() => Shown(Hub) && Text(Hub + "OverviewText") == "无留言" && Text(Hub + "MyDiZiNumText") == "3");
        }

        void OpenFirm()
        {
            LogIn();
            Do("tap FullScreen/MainView/MerchatBtn");
            // Waiting for ThirdNum "330" ensures the chart has loaded before SetBtn is tapped.
            Until(() => Shown(Rank) && Text(Rank + "ThirdNum") == "330");
            Do("tap " + Rank + "SetBtn");
        }

        [Fact]
        public void TheHubShowsTheInviterAndEarningsAndClaimsABubble()
        {
            OpenHub();
            Until(() => Text(Hub + "GoldNum") == "500");
            Assert.Equal(("师父", "2", "￥1.5", "12.5", "Lv.2"), (Text(Hub + "ParentNameText"), Text(Hub + "TodayNewAddText"), Text(Hub + "DiZiShouYiText1"), Text(Hub + "CanTiXianText"), Text(Hub + "OpenQuDaoButton")));
            Assert.Equal(("7", "3", "2"), (Text(Hub + "GetEarningButton1/ImageBg/Text2"), Text(Hub + "GetEarningButton2/ImageBg/Text2"), Text(Hub + "GetEarningButton3/ImageBg/Text2")));
            // The third bubble sends ?type=0 and the hub reloads with a second disciple request.
            Do("tap " + Hub + "GetEarningButton3");
            Until(() => Sent("/invite/disciple").Count == 2);
            Assert.Equal("?type=0", Sent("/invite/bubbleReceive").Single().Query);

            // A refused claim shows the server's msg and does not reload: a second later the
            // disciple count is still 2.
            Reply("invite/bubbleReceive", "{\"code\":500,\"msg\":\"已领取\"}");
            Do("tap " + Hub + "GetEarningButton1");
            Tip("已领取");
            Do("wait 1");
            Assert.Equal(2, Sent("/invite/disciple").Count);

            Do("tap " + Hub + "DescButton", "tap UIDialog/DiZiRulesView/BackButton", "wait 0.5");
            Assert.Null(At("UIDialog/DiZiRulesView"));
        }

        [Fact]
        public void AChannelIsOpenedAndAtLevelTwoItsIncomeClaimed()
        {
            // The channel starts unopened. The reply switches to 2 before the tap, so the reload
            // after opening shows "Lv.2".
            Friends(0);
            OpenHub();
            Assert.Equal("点击开通→", Text(Hub + "OpenQuDaoButton"));
            Friends(2);
            Do("tap " + Hub + "OpenQuDaoButton");
            Until(() => Text(Hub + "OpenQuDaoButton") == "Lv.2");
            Assert.Single(Sent("/invite/openChannel"));

            Do("tap " + Hub + "QuDaoRevenueButton");
            Until("UIDialog/MyQuDaoView");
            // 1250/5000 gives "25%", and channelTotalCount gives "9".
            Assert.Equal(("1250/5000", "25%", "9"), (Text("UIDialog/MyQuDaoView/QuDaoJinDuText"), Text("UIDialog/MyQuDaoView/JinDuText"), Text("UIDialog/MyQuDaoView/QuDaoAllPeopleNumText")));
            Do("tap UIDialog/MyQuDaoView/SureButton");
            // Sure claims the income, closes the dialog and reloads the hub a third time.
            Until(() => At("UIDialog/MyQuDaoView") == null && Sent("/invite/disciple").Count == 3);
            Assert.Single(Sent("/invite/receiveIncome"));
        }

        [Fact]
        public void DisciplesAreListedByKindStateAndIdAndOneShowsItsHistory()
        {
            OpenHub();
            Do("tap " + Hub + "MyDiZiButton");
            Until(() => Shown(DiZi + Row + "NameText") && Text(DiZi + "AllToggle/Label") == "全部(2)");
            Assert.Equal(("ID:11", "今日贡献：5", "累计贡献：10"), (Text(DiZi + Row + "NameText/UserIdText"), Text(DiZi + Row + "TodayContributionsText"), Text(DiZi + Row + "AllContributionsText")));
            // An empty search box is refused with a prompt instead of a request.
            Do("tap " + DiZi + "SearchButton");
            Tip("请输入要搜索的ID");
            // This toggle lists through myInterFriend, whose empty reply leaves no rows.
            Do("tap " + DiZi + "JianTuiToggle");
            Until(() => At(DiZi + "ScrollView/Content").childCount == 0);
            // The not-activated tab plus a search for 21 sends state=2 with inUserId=21. The
            // direct-friend list is not asked again.
            Do("tap " + DiZi + "WeiJiHuoToggle", "type " + DiZi + "SearchInputField 21", "tap " + DiZi + "SearchButton");
            Until(() => Sent("/invite/myInterFriend").Count == 3);
            Assert.Contains(Sent("/invite/myInterFriend"), r => r.Query == "?state=2&inUserId=21");
            Assert.Single(Sent("/invite/myDirectFriend"));

            Do("tap " + DiZi + "ZhiTuiToggle");
            Until(() => Shown(DiZi + Row + "NameText"));
            // Tapping the row itself opens the detail for user 11 and loads its history.
            Do("tap " + DiZi + Row.TrimEnd('/'));
            Until(() => Shown(Detail + "ScrollView/Content/RevenueItem(Clone)"));
            Assert.Equal(("徒一", "3", "+3"), (Text(Detail + "NameText"), Text(Detail + "TodayContributionsText"), Text(Detail + "ScrollView/Content/RevenueItem(Clone)/NumText")));
            // This toggle asks again with type=0 for user 11, and the total comes from
            // totalAdvertisementContribute 10.
            Do("tap " + Detail + "GGSYToggle");
            Until(() => Sent("/invite/discipleInfo").Count == 2);
            Assert.Equal(("?inUserId=11&state=1&type=0", "10"), (Sent("/invite/discipleInfo")[1].Query, Text(Detail + "AllContributionsText")));
        }

        [Fact]
        public void IncomeRecordsAreListedByTabWithTotals()
        {
            OpenHub();
            Do("tap " + Hub + "MyRevenueButton");
            // totalContribute 50 is the total. The SWSY toggle then asks with state=2.
            Until(() => Text("UIDialog/MyRevenueView/AllContributionsText") == "50");
            Assert.Equal("徒一贡献", Text("UIDialog/MyRevenueView/ScrollView/Content/RevenueItem(Clone)/TitleText"));
            Do("tap UIDialog/MyRevenueView/SWSYToggle");
            Until(() => Sent("/invite/incomeInfo").Count == 2);
            Assert.Equal("?state=2", Sent("/invite/incomeInfo")[1].Query);
        }

        [Fact]
        public void AMessageToRecruitsIsSavedUnlessTooLong()
        {
            OpenHub();
            // Fifty-one characters exceed the 50 limit, so saving is refused and the counter reads
            // "（51/50）".
            Do("tap " + Hub + "XiaJiLiuYan", "type UIDialog/XiaJiLiuYanView/PersonMessageField " + new string('长', 51), "tap UIDialog/XiaJiLiuYanView/SureButton");
            Tip("留言过长");
            Assert.Equal("（51/50）", Text("UIDialog/XiaJiLiuYanView/FontNumText"));
            Do("type UIDialog/XiaJiLiuYanView/PersonMessageField 加油", "tap UIDialog/XiaJiLiuYanView/SureButton");
            Until(() => At("UIDialog/XiaJiLiuYanView") == null);
            // The accepted message goes out in the updateUserInfo body.
            Assert.Contains("\"personalMessage\":\"加油\"", Sent("/user/updateUserInfo").Single().Body);
        }

        [Fact]
        public void TheInviteCardShowsMeAndIsSavedToTheGallery()
        {
            LogIn();
            Do("tap FullScreen/MainView/NameBg");
            Until("FullScreen/NewPersonalInfoView/YQHYButton");
            Do("tap FullScreen/NewPersonalInfoView/YQHYButton");
            Until("FullScreen/ShareView/SaveButton");
            // The invitation code shown is the user id 1 from login.
            Assert.Equal(("1", "Player"), (Text("FullScreen/ShareView/InvitationCodeText"), Text("FullScreen/ShareView/InvitationNameText")));
            Do("tap FullScreen/ShareView/SaveButton");
            Tip("保存成功");
            // The saved card lands as exactly one png under root/data.
            Assert.Single(Directory.GetFiles(Path.Combine(root, "data"), "*.png", SearchOption.AllDirectories));
        }

        [Fact]
        public void TheRankingLeadsToCreatingAFirmOnceThePledgeIsPaid()
        {
            OpenFirm();
            // "掌柜31" shows as "掌*1". Without a firm, MyNum shows the not-yet label.
            Assert.Equal(("4", "掌*1", "暂未成为"), (Text(Rank + "MyRank"), Text(Rank + "ScrollView/Content/RankItem(Clone)/name"), Text(Rank + "MyNum")));
            // The 500 ingots from the type 1 entry are set against the pledge of 1000.
            Until(() => Text("UIDialog/BecomeMerchatView/Des") == "剩余金锭500个，成为需支付1000个");
            // A refused creation shows the msg and leaves SetText unchanged.
            Reply("firm/createFirm", "{\"code\":500,\"msg\":\"金锭不足\"}");
            Do("tap UIDialog/BecomeMerchatView/SureBtn");
            Tip("金锭不足");
            Assert.Equal("成为大掌柜", Text(Rank + "SetText"));
            // The returned data 77 becomes the guild id. The guild name is the player's name plus
            // "的商号", sent in the second createFirm request.
            Reply("firm/createFirm", "{\"code\":200,\"data\":77}");
            Do("tap UIDialog/BecomeMerchatView/SureBtn");
            Until(() => Text(Rank + "SetText") == "我的商号" && At("UIDialog/BecomeMerchatView") == null);
            Assert.Equal("?guildName=Player的商号", Uri.UnescapeDataString(Sent("/firm/createFirm")[1].Query));
            Do("tap " + Rank + "SetBtn");
            Until(() => Text(Firm + Member + "ID") == "ID:41");
            // The member list asks for guild 77 from page 1 with pageSize 9999.
            Assert.Equal("?guildId=77&pageNum=1&pageSize=9999", Sent("/firm/memberList").Single().Query);
        }

        [Fact]
        public void TheHeadAddsAMemberOnAFreeSlotAfterConfirmingAndSeesAMembersIncome()
        {
            // Guild 77 at level 0 makes the player the head, so SetBtn opens the management view
            // with AddBtn and cancelBtn.
            User(77, 0);
            OpenFirm();
            Until(() => Text(Firm + Member + "name") == "伙计" && Text(Firm + "Title") == "商号管理");
            Do("tap " + Firm + "AddBtn");
            Until(() => Text(Add + "Des") == "免费3/5");
            Do("tap " + Add + "AddBtn1");
            Tip("请输入ID");
            // Id 5 is looked up and the confirm shows "师父" with cost "0" while free slots remain.
            Do("type " + Add + "InputField 5", "tap " + Add + "AddBtn1");
            Until(() => Shown("UIDialog/MerchatAddSureView"));
            Assert.Equal(("师父", "0"), (Text("UIDialog/MerchatAddSureView/Name"), Text("UIDialog/MerchatAddSureView/Cost")));
            Do("tap UIDialog/MerchatAddSureView/SureBtn");
            Until(() => At(Add) == null && Sent("/firm/memberList").Count == 2);
            // The add goes out with isFree=1 and the member list reloads.
            Assert.Equal("?inviteUserId=5&isFree=1", Sent("/firm/add").Single().Query);

            // cancelBtn on the member row opens the member's income view, asking with
            // userId=41&type=0.
            Do("tap " + Firm + Member + "cancelBtn");
            Until(() => Text("UIDialog/MerchatMemberInfoView/GetNum") == "35");
            Assert.Equal(("4", "10", "?userId=41&type=0"), (Text("UIDialog/MerchatMemberInfoView/Sum"), Text("UIDialog/MerchatMemberInfoView/OutNum"), Sent("/firm/personalGoldIngotDetails").Single().Query));
            Assert.Equal(2, At("UIDialog/MerchatMemberInfoView/ScrollView/Content").childCount);
        }

        [Fact]
        public void NoFreeSlotLeftRefusesTheFreeAddAndAnUnknownIdIsRefused()
        {
            User(77, 0);
            // With 0 slots left the dialog reads "免费5/5", and the free add is refused with a tip.
            Reply("firm/remainingFreeSpots", "{\"code\":200,\"msg\":\"5\",\"data\":0}");
            OpenFirm();
            Until(Firm + "AddBtn");
            Do("tap " + Firm + "AddBtn");
            Until(() => Text(Add + "Des") == "免费5/5");
            Do("type " + Add + "InputField 9", "tap " + Add + "AddBtn1");
            Tip("免费次数用完");
            // When the profile lookup fails, AddBtn2 shows "用户不存在" and no confirm opens.
            Reply("user/getUserInfoByUserId", "{\"code\":500}");
            Do("tap " + Add + "AddBtn2");
            Tip("用户不存在");
            Assert.Null(At("UIDialog/MerchatAddSureView"));
        }

        [Fact]
        public void ADeputySeesRanksCanUpgradeAndCopiesAMembersContacts()
        {
            // Level 1 gives the "小掌柜" rank label and hides both the add and cancel buttons.
            User(77, 1);
            OpenFirm();
            Until(() => Text(Firm + Member + "tip/myLv") == "小掌柜");
            Assert.False(Shown(Firm + "AddBtn") || Shown(Firm + Member + "cancelBtn"));
            Do("tap " + Firm + "SetBtn");
            Until("UIDialog/BecomeMerchatView");
            // Tapping a member row opens its info. Tapping the WX field copies "wx5" to the system
            // clipboard.
            Do("tap " + Firm + Member.TrimEnd('/'));
            Until(() => Shown("UIDialog/MerchatInfoView") && Text("UIDialog/MerchatInfoView/WXNum") == "wx5");
            Do("tap UIDialog/MerchatInfoView/WXBg");
            Assert.Equal("wx5", GUIUtility.systemCopyBuffer);
            Do("tap " + Firm + "DesBtn", "tap UIDialog/MerchatDesView/CancelButton", "wait 0.5");
            Assert.Null(At("UIDialog/MerchatDesView"));
        }

        [Fact]
        public void RemovingADeputyIsConfirmedThenRefreshesTheFirm()
        {
            User(77, 0);
            OpenFirm();
            Until(Firm + Member + "cancelBtn");
            // Nothing in the game opens this popup (see README): it is opened from the game's own code (a
            // member's info loaded), so the panel is the booted game's copy.
            Game.GetType("ToolFunc").GetMethod("GetOtherUserInfoById").Invoke(null, new object[] { 41, (Action)(() => Open("MerchatCancelView", 41, "伙计")) });
            Until("UIDialog/MerchatCancelView/SureBtn");
            Assert.Equal("确认取消“伙计”的小掌柜身份吗？", Text("UIDialog/MerchatCancelView/Des"));
            Do("tap UIDialog/MerchatCancelView/SureBtn");
            // Confirming sends the kick and reloads the member list.
            Until(() => At("UIDialog/MerchatCancelView") == null && Sent("/firm/memberList").Count == 2);
            Assert.Equal("?kickOutUserId=41", Sent("/firm/kickOut").Single().Query);
        }
    }
}
