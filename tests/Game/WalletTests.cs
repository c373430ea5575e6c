/*
 * Drives the wallet screens end to end through the Player and checks both what they show and the
 * requests they send. The constructor registers a canned reply for every route a logged-in session
 * touches. Each test replaces the replies it needs before or during its steps, so requests made
 * after that get the new answer. Most tests start with LogIn, or with OpenGold, which logs in and
 * opens the gold view. Requests are then checked through Sent, by path, query and body.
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
    /// The wallet, reached as a player reaches it: the Player boots the game and logs in, the main
    /// view's gold and silver buttons and the dispatch rewards lead on; the server stand-in answers.
    /// </summary>
    [Collection("Engine")]
    public class WalletTests : PlayerGameTests
    {
        /// <summary>
        /// Path prefixes into the scene. Row names the first cloned record item, so Text(... + Row
        /// + ...) reads the top row of a list, and Offer names the first exchange item in the
        /// withdraw view.
        /// </summary>
        const string Gold = "FullScreen/MyGoldNumView/", Row = "/Content/GoldRecordItem(Clone)/", Gift = "UIDialog/TransferGiveAwayView/",
            Sure = "UIDialog/TransferGiveAwaySureView/", Cash = "FullScreen/WithdrawView/", Offer = Cash + "Svc_exchange/Content_exchange/WithdrawViewItemA(Clone)/";

        public WalletTests() : base("wallet")
        {
            // These are the default replies for the login and main-view routes. Tests that need a
            // different answer register the same route again, and the requests made after that
            // point get the new reply.
            Reply("appVersion/getLast", "{\"code\":200,\"data\":{\"appVersionAndroid\":\"2.0.0\",\"remarkAndroid\":\"1.0.0\"}}");
            Reply("user/login", "{\"code\":200,\"data\":{\"token\":\"tk\",\"userId\":7}}");
            // Registers the profile with no extra fields. The gift test calls User again with a
            // guild level so that the fee is charged.
            User("");
            Reply("../ws/1101", "{\"code\":200}");
            // The 1103 entry with type 1 and popularity 500 is what the gold view shows as
            // MyGoldNum "500".
            Reply("../ws/1103", "{\"code\":200,\"data\":[{\"type\":0,\"popularity\":100},{\"type\":1,\"popularity\":500}]}");
            // The type 0 entry (12) becomes TodayGet and the type 1 entry (3) becomes TodayOut, so
            // OpenGold can wait on "3".
            Reply("product/statistics", "{\"code\":200,\"data\":[{\"type\":0,\"popularity\":12},{\"type\":1,\"popularity\":3}]}");
            Reply("mail/allMail", "{\"code\":200,\"data\":{\"isLastPage\":true,\"list\":[{\"num\":20,\"userId\":9,\"isReceive\":0,\"message\":\"早\",\"guildLevel\":0}]}}");
            Reply("wantBuyOrSellForMaterials/goldIngotDetails", Details(true, 2));
            Reply("balance/queryList", "{\"code\":200,\"data\":{\"balance\":12.5,\"balanceExchanges\":[{\"id\":3,\"count\":100,\"balance\":1}]}}");
        }

        /// <summary>
        /// The fields text is spliced in just before the closing braces, so it must start with a
        /// comma, as in ",\"guildLevel\":3", or be empty.
        /// </summary>
        void User(string fields) => Reply("user/getUserInfo", "{\"code\":200,\"data\":{\"name\":\"老王\",\"userId\":7,\"isSign\":1" + fields + "}}");

        /// <summary>
        /// Builds one page of ingot history. The rows alternate between type 0 and type 1 and get
        /// targetId 20000+i, so Details(true, 2) yields targetIds 20000 and 20001 on a last page.
        /// </summary>
        static string Details(bool last, int rows) => "{\"code\":200,\"data\":{\"pageInfo\":{\"isLastPage\":" + (last ? "true" : "false") + ",\"list\":[" +
            string.Join(",", Enumerable.Range(0, rows).Select(i => $"{{\"popularity\":2.5,\"reason\":\"商店\",\"type\":{i % 2},\"targetId\":{20000 + i}}}")) + "]}}}";

        /// <summary>
        /// Waits until any text the Player sees contains the message. This is how toasts from the
        /// client or from the server's msg field are caught.
        /// </summary>
        static void Tip(string text) => Until(() => Player.Show().Contains(text));

        void OpenGold()
        {
            LogIn();
            Do("tap FullScreen/MainView/GoldBg");
            // Waiting for both the first mail row and TodayOut "3" makes sure the mail list and
            // the statistics replies have both been applied before a test goes on.
            Until(() => Shown(Gold + "ScrollView" + Row + "TitleText") && Text(Gold + "TodayOut") == "3");
        }

        [Fact]
        public void GoldIngotsShowBalanceTodayAndEachRecordList()
        {
            OpenGold();
            Until(() => Text(Gold + "MyGoldNum") == "500");
            Assert.Equal("12", Text(Gold + "TodayGet"));
            Assert.Equal("{\"type\":1}", Sent("1103").Last().Body);
            // The first tab lists outgoing mail, which is type=0 on the first page of ten.
            Assert.Equal("?pageNum=1&pageSize=10&type=0", Sent("/mail/allMail").Single().Query);
            // The row comes from the mail reply: num 20 to userId 9, not yet received (isReceive
            // 0), with guildLevel 0.
            Assert.Equal(("发件给9", "-20", "待领取", "大掌柜"), (Text(Gold + "ScrollView" + Row + "TitleText"), Text(Gold + "ScrollView" + Row + "NumText"),
                Text(Gold + "ScrollView" + Row + "StateText"), Text(Gold + "ScrollView" + Row + "TitleText/tip/myLv")));

            Do("tap " + Gold + "Tabs/TransferInToggle");
            Until(() => Text(Gold + "ScrollView" + Row + "TitleText") == "9发件");
            Assert.Equal("+20", Text(Gold + "ScrollView" + Row + "NumText"));
            Reply("mail/allMail", "{\"code\":200,\"data\":{\"isLastPage\":false,\"list\":[{\"num\":20,\"userId\":9}]}}");
            Do("type " + Gold + "SerachImage/SerachInputField 9", "tap " + Gold + "SerachImage/SerachButton");
            // The third mail request follows the initial load and the tab switch. The search box
            // is cleared once the search has been sent.
            Until(() => Sent("/mail/allMail").Count == 3 && At(Gold + "SerachImage/SerachInputField").GetComponent<InputField>().text == "");
            Assert.Equal("?pageNum=1&pageSize=10&type=1&queryUserId=9", Sent("/mail/allMail")[2].Query);
            // A normalizedPosition of zero puts the list at its bottom. Because the last reply
            // said isLastPage false, this requests page 2 and keeps the queryUserId filter.
            At(Gold + "ScrollView").GetComponent<ScrollRect>().normalizedPosition = Vector2.zero;
            Until(() => Sent("/mail/allMail").Count == 4);
            Assert.Equal("?pageNum=2&pageSize=10&type=1&queryUserId=9", Sent("/mail/allMail")[3].Query);

            Do("tap " + Gold + "Tabs/OtherDetailToggle");
            Until(() => Shown(Gold + "OtherScrollView" + Row + "TitleText"));
            Assert.Equal(("商店", "+2.5"), (Text(Gold + "OtherScrollView" + Row + "TitleText"), Text(Gold + "OtherScrollView" + Row + "NumText")));
            // The second row is the type 1 entry with targetId 20001, and it carries the ID after
            // the reason. The first row, of type 0, shows only the reason.
            Assert.Equal("商店(ID:20001)", At(Gold + "OtherScrollView/Content").GetChild(1).Find("TitleText").GetComponent<Text>().text);
            Assert.Equal("?categoryId=1&pageNum=1&pageSize=10&source=0&type=2", Sent("/wantBuyOrSellForMaterials/goldIngotDetails").Single().Query);
            Assert.False(Shown(Gold + "SerachImage") || Shown(Gold + "ScrollView"));

            // A reply for the tab just left neither fills nor pages the tab now shown.
            Reply("wantBuyOrSellForMaterials/goldIngotDetails", Details(false, 2));
            // Flipping to the incoming tab and straight back sends a fifth mail request while the
            // other-detail list reloads with the two-row, not-last page.
            At(Gold + "Tabs/TransferInToggle").GetComponent<Toggle>().isOn = true;
            At(Gold + "Tabs/OtherDetailToggle").GetComponent<Toggle>().isOn = true;
            Until(() => Sent("/mail/allMail").Count == 5 && At(Gold + "OtherScrollView/Content").childCount == 2);
            // Lets any late mail reply arrive, so that the following check would catch it if it
            // refilled or paged the wrong list.
            EngineLoop.RunUntil(() => false, 0.5f);
            At(Gold + "OtherScrollView").GetComponent<ScrollRect>().normalizedPosition = Vector2.zero;
            Until(() => Sent("/wantBuyOrSellForMaterials/goldIngotDetails").Count == 3);
            // The third detail request comes from the first open, the re-entry and this scroll,
            // and it asks for page 2 of category 1.
            Assert.Equal("?categoryId=1&pageNum=2&pageSize=10&source=0&type=2", Sent("/wantBuyOrSellForMaterials/goldIngotDetails")[2].Query);
        }

        [Fact]
        public void IngotHistoryLoadsPageByPageUntilTheLast()
        {
            Reply("wantBuyOrSellForMaterials/goldIngotDetails", Details(false, 10));
            LogIn();
            Do("tap FullScreen/MainView/SilverBg");
            const string View = "FullScreen/YingDingRecordView/ScrollView";
            // The wait is for eight children, while the first page returned ten rows.
            Until(() => At(View + "/Content")?.childCount == 8);
            Assert.Equal(("商店", "+2.5"), (Text(View + Row + "TitleText"), Text(View + Row + "NumText")));
            Reply("wantBuyOrSellForMaterials/goldIngotDetails", Details(true, 1));
            var list = At(View).GetComponent<ScrollRect>();
            list.normalizedPosition = Vector2.zero;
            // Ten rows from page 1 plus one from the last page make eleven rows of 160 each, so
            // the content height reaching 1760 proves the second page was appended.
            Until(() => list.content.sizeDelta.y == 11 * 160);
            Assert.Equal("?categoryId=0&pageNum=2&pageSize=10&source=0&type=2", Sent("/wantBuyOrSellForMaterials/goldIngotDetails")[1].Query);
            // Scrolling to the top and back down again after the last page must not send a third
            // request. This is checked after half a second.
            list.normalizedPosition = Vector2.one;
            EngineLoop.Frame();
            list.normalizedPosition = Vector2.zero;
            EngineLoop.Run(0.5f);
            Assert.Equal(2, Sent("/wantBuyOrSellForMaterials/goldIngotDetails").Count);
        }

        [Fact]
        public void ARefusedHistoryPageShowsTheServersMessage()
        {
            Reply("wantBuyOrSellForMaterials/goldIngotDetails", "{\"code\":500,\"msg\":\"稍后再试\"}");
            LogIn();
            Do("tap FullScreen/MainView/SilverBg");
            Tip("稍后再试");
            // A refused page adds no rows.
            Assert.Equal(0, At("FullScreen/YingDingRecordView/ScrollView/Content").childCount);
        }

        [Fact]
        public void GiftIngotsWithANoteThenConfirmTheFeeAndSend()
        {
            User(",\"guildLevel\":3");
            Reply("product/isFirstTransfer", "{\"code\":200,\"data\":true}");
            Reply("user/getUserInfoByUserId", "{\"code\":200,\"data\":{\"userId\":9,\"name\":\"小李\"}}");
            Reply("product/transferGoldIngot", "{\"code\":200,\"msg\":\"转赠成功\"}");
            OpenGold();
            Do("tap " + Gold + "TransforButton");
            // The first transfer shows its own placeholder and the fee text.
            Until(() => Shown(Gift + "SureButton") && Text(Gift + "NumInputField/Placeholder") == "首次享5金锭起");
            Assert.True(Shown(Gift + "ShouXuFeiText"));
            // The validation order is missing recipient first, then an oversized amount, then a
            // note longer than 16 characters.
            Do("tap " + Gift + "SureButton");
            Tip("请输入收件人ID");
            Do("type " + Gift + "IdInputField 9", "type " + Gift + "NumInputField 99999999999", "tap " + Gift + "SureButton");
            Tip("请输入正确数量");
            // The stray x characters in the ID and the amount are dropped, as the later userId=9
            // query and NumText "100" show. Only the note length fails here.
            Do("type " + Gift + "IdInputField 9x", "type " + Gift + "NumInputField 1x00", "type " + Gift + "PersonSignField 12345678901234567", "tap " + Gift + "SureButton");
            Tip("留言过长");
            // The counter shows 17 typed characters against the 16 allowed.
            Assert.Equal("（17/16）", Text(Gift + "FontNumText"));
            Do("type " + Gift + "PersonSignField 生日快乐", "tap " + Gift + "SureButton");
            Until(() => Shown(Sure + "SureButton") && Text(Sure + "UserNameText") == "小李");
            Assert.Equal("?userId=9", Sent("/user/getUserInfoByUserId").Single().Query);
            // With guild level 3 and a first transfer, sending 100 costs a fee of 8, for 108 in
            // total.
            Assert.Equal(("9", "100", "8", "加上手续费，共需支付108金锭"), (Text(Sure + "UserIdText"), Text(Sure + "NumText"), Text(Sure + "ShouXuFeiText"), Text(Sure + "ZongJieText")));

            Reply("mail/allMail", "{\"code\":200,\"data\":{\"isLastPage\":false,\"list\":[{\"num\":20,\"userId\":9},{\"num\":21,\"userId\":9}]}}");
            // A double tap must produce a single transfer request, as checked by Single below.
            Do("tap " + Sure + "SureButton", "tap " + Sure + "SureButton");
            Tip("转赠成功");
            // On success both dialogs close and the outgoing list reloads with the two rows of the
            // new reply.
            Until(() => At(Sure) == null && At(Gift) == null && Sent("/mail/allMail").Count == 2 && At(Gold + "ScrollView/Content").childCount == 2);
            At(Gold + "ScrollView").GetComponent<ScrollRect>().normalizedPosition = Vector2.zero;
            Until(() => Sent("/mail/allMail").Count == 3);
            // The body carries the recipient, the amount and the note, with null payPassword and
            // deviceId.
            Assert.Contains("\"forUserId\":9,\"payPassword\":null,\"transferCount\":100,\"deviceId\":null,\"message\":\"生日快乐\"", Sent("/product/transferGoldIngot").Single().Body);
        }

        [Fact]
        public void AnUnknownRecipientOrARefusedGiftKeepsTheScreens()
        {
            // Not a first transfer, so the plain placeholder applies and the fee text stays
            // hidden.
            Reply("product/isFirstTransfer", "{\"code\":200,\"data\":false}");
            Reply("user/getUserInfoByUserId", "{\"code\":500}");
            Reply("product/transferGoldIngot", "{\"code\":500,\"msg\":\"金锭不足\"}");
            OpenGold();
            Do("tap " + Gold + "TransforButton");
            Until(() => Shown(Gift + "SureButton") && Text(Gift + "NumInputField/Placeholder") == "100金锭起");
            Assert.False(Shown(Gift + "ShouXuFeiText"));
            Do("type " + Gift + "IdInputField 8", "type " + Gift + "NumInputField 100", "tap " + Gift + "SureButton");
            // An error reply for the lookup shows a toast and never opens the confirm dialog.
            Tip("用户不存在");
            Assert.Null(At(Sure));

            Reply("user/getUserInfoByUserId", "{\"code\":200,\"data\":{\"userId\":9,\"name\":\"小李\"}}");
            Do("type " + Gift + "IdInputField 9", "tap " + Gift + "SureButton");
            Until(() => Shown(Sure + "SureButton") && Text(Sure + "UserNameText") == "小李");
            // This transfer has no fee, so the total equals the amount.
            Assert.Equal(("0", "共需支付100金锭"), (Text(Sure + "ShouXuFeiText"), Text(Sure + "ZongJieText")));
            Do("tap " + Sure + "SureButton");
            Tip("金锭不足");
            // A refused transfer leaves both dialogs open and does not reload the mail list.
            Assert.True(Shown(Sure + "SureButton") && Shown(Gift + "SureButton"));
            Assert.Single(Sent("/mail/allMail"));
        }

        [Fact]
        public void WithdrawIsNotOpenYetAndAnExchangeUpdatesTheCurrencies()
        {
            Reply("balance/exchange", "{\"code\":200,\"msg\":\"兑换成功\"}");
            LogIn();
            Do("tap FullScreen/MainView/RewardBg");
            Until("FullScreen/DispatchRewardView/GetCashBtn");
            Do("tap FullScreen/DispatchRewardView/GetCashBtn");
            Until(() => Shown(Offer + "BtnExchange"));
            // Values from balance/queryList: balance 12.5, and the first exchange offer of 1 for
            // 100.
            Assert.Equal(("12.5", "1", "100"), (Text(Cash + "Info_balance"), Text(Offer + "From"), Text(Offer + "To")));

            Do("tap " + Cash + "Svc_withdraw/Content/Amt10");
            Until("UIDialog/WithdrawPopUpView/Panel/Btn_confirm");
            Assert.Equal("￥10", Text("UIDialog/WithdrawPopUpView/Panel/Info_withdraw_amt"));
            Do("tap UIDialog/WithdrawPopUpView/Panel/Btn_confirm");
            // Withdraw stops at a not-open toast and sends no request.
            Tip("暂未开放");
            Do("tap UIDialog/WithdrawPopUpView/Panel/Btn_cancel");
            Until(() => At("UIDialog/WithdrawPopUpView") == null);

            Do("tap " + Offer + "BtnExchange");
            Until("UIDialog/ExchangePopUpView/Panel/Btn_confirm");
            Assert.Equal(("100", "￥1确认"), (Text("UIDialog/ExchangePopUpView/Panel/Info_exchange_amt"), Text("UIDialog/ExchangePopUpView/Panel/Btn_confirm/Info_btn_confirm")));
            int backpack = Sent("1103").Count;
            // The double tap yields one exchange request with the offer's id 3. Success reloads
            // the balance and triggers a new backpack request.
            Do("tap UIDialog/ExchangePopUpView/Panel/Btn_confirm", "tap UIDialog/ExchangePopUpView/Panel/Btn_confirm");
            Tip("兑换成功");
            Until(() => Sent("/balance/queryList").Count == 2 && Sent("1103").Count > backpack);
            Assert.Equal("?id=3", Sent("/balance/exchange").Single().Query);
            // After a one-second wait the same confirm button sends again.
            Do("wait 1", "tap UIDialog/ExchangePopUpView/Panel/Btn_confirm");
            Until(() => Sent("/balance/exchange").Count == 2);

            Do("tap UIDialog/ExchangePopUpView/Btn_back", "wait 0.5", "tap " + Cash + "InfoBtn");
            Until("FullScreen/WithdrawRecordsView/Panel/Svc/Content");
            // The withdraw records list has no rows.
            Assert.Equal(0, At("FullScreen/WithdrawRecordsView/Panel/Svc/Content").childCount);
        }

        [Fact]
        public void ARefusedBalanceKeepsTheWithdrawScreenEmpty()
        {
            Reply("balance/queryList", "{\"code\":500,\"msg\":\"未登录\"}");
            LogIn();
            Do("tap FullScreen/MainView/RewardBg");
            Until("FullScreen/DispatchRewardView/GetCashBtn");
            Do("tap FullScreen/DispatchRewardView/GetCashBtn");
            Tip("未登录");
            // With the balance refused, the balance label stays empty and no exchange offers are
            // built.
            Assert.Equal("", Text(Cash + "Info_balance"));
            Assert.Equal(0, At(Cash + "Svc_exchange/Content_exchange").childCount);
        }
    }
}
