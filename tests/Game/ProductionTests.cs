/*
 * Drives the game's production panels in two ways. ProductionTests opens shop, worker and workshop
 * panels directly through UIAssets, with socket replies written beforehand, then taps rows and
 * checks the texts shown and the request bodies the StandInServer logged. ProductionPlayerTests
 * boots the whole game through the Player, logs in with the WXLoginButton, reaches the foundry and
 * the book from the main view, and checks the http and socket queries made as buttons and tabs are
 * used. In both classes a reply has to be written before the action that asks for it, and each
 * wait pumps EngineLoop until its condition holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DortaVan.Hotfix;
using DortaVan.UIFrame;
using DrateNia;
using GameServer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using YooAsset;
using MachineDef = MessageProtocol.Receive.MachineDef;

namespace Tests.Game
{
    /// <summary>Production: shop units, workers and the workshop, opened as the buildings open them; on the game's prefabs and a stand-in server.</summary>
    [Collection("Engine")]
    public class ProductionTests : InProcessGameTests
    {
        /// <summary>
        /// The id of every panel message, in arrival order; Heard counts them.
        /// </summary>
        readonly List<string> heard = new();

        public ProductionTests() : base("production")
        {
            UIFrameMessage.Get.uiMessageAction += m => heard.Add(m.uiMessageID);
            ItemData.InitItemData();
            // Backpack amounts: type 0 holds 1050, type 1 holds 7 and type 5 holds 4.
            Reply("/ws/" + MsgEnum.GetBackPackData, "{\"code\":200,\"data\":[{\"type\":0,\"popularity\":1050},{\"type\":1,\"popularity\":7},{\"type\":5,\"popularity\":4}]}");
            Reply("/ws/" + MsgEnum.MachineAddStamina, "{\"code\":200,\"msg\":\"added\"}");
            // Connect answers WebsocketLogin, so every test starts with a logged-in socket.
            Connect();
        }

        /// <summary>Defs of (type, landType 0..2) and a machine query reply for type.</summary>
        void Machines(int type, string rows, params int[] more)
        {
            // Three defs of type, one for each landType 0, 1 and 2, then one landType-0 def for
            // each extra type. needOpenNum is landType*100+50, giving 50, 150 and 250; the unit
            // opened from row 0 shows 50.
            var defs = new[] { 0, 1, 2 }.Select(l => (type, l)).Concat(more.Select(t => (t, 0)))
                .Select(d => $"{{\"type\":{d.Item1},\"landType\":{d.Item2},\"endDay\":35,\"replenishType\":4,\"replenishNum\":2,\"maxPhysicalPower\":10,\"needOpenNum\":{d.Item2 * 100 + 50},\"needLeaseNum\":9}}");
            Reply("/ws/" + MsgEnum.GetMachineDefs, "{\"code\":200,\"data\":[" + string.Join(",", defs) + "]}");
            // The query reply names its type in msg and carries rows as given; an empty rows
            // string gives an empty data array.
            Reply("/ws/" + MsgEnum.MachineQuery, $"{{\"code\":200,\"msg\":\"{type}\",\"data\":[{rows}]}}");
        }

        int Heard(string id) => heard.Count(h => h == id);
        /// <summary>
        /// Only active children count, so inactive children under content are left out.
        /// </summary>
        static Transform[] Rows(Transform panel, string content) => panel.Find(content).Cast<Transform>().Where(r => r.gameObject.activeSelf).ToArray();

        [Fact]
        public void ShopUnitsRefillOneOrAllHoursAndOpenAUnit()
        {
            Machines(8, "{\"id\":31,\"type\":8,\"landType\":1,\"referenceCount\":3,\"endTime\":90000,\"endDate\":\"2030-01-01\"}");
            UIAssets.Hdm_ShangPuView.Item1.ShowUI(MachineData.Buildings.ZhenBaoZhai);
            var view = Panel("ShangPuView");
            // The middle row's button text leaving the 开通 placeholder marks the query reply as
            // applied to the landType-1 unit.
            Until(() => Asked(MsgEnum.MachineQuery) >= 2 && Rows(view, "ScrollView/Content").Length == 3 && Text(Rows(view, "ScrollView/Content")[1], "bg/btn_a/layout/text") == "补充");
            EngineLoop.Frame();
            Assert.Equal("珍宝斋", Text(view, "Title"));
            var rows = Rows(view, "ScrollView/Content");
            // Row 1 is the owned landType-1 unit: 3 of maxPhysicalPower 10 hours left, its
            // endDate, and a replenishNum of 2 for each hour.
            Assert.Equal(("剩余工时：3/10", "2030-01-01到期", "2玉石可补工时1h"), (Text(rows[1], "bg/info_prod_rate"), Text(rows[1], "bg/info_end_time"), Text(rows[1], "bg/desc")));
            // Row 0 (landType 0) is not owned, so it keeps the open button.
            Assert.Equal("开通", Text(rows[0], "bg/btn_a/layout/text"));

            Tap(rows[1], "bg/btn_a");
            // Without the toggle, one tap refills one hour, sent as count 1.0.
            Until(() => Last(MsgEnum.MachineAddStamina) != null && Tip() == "added");
            Assert.Equal("{\"id\":31,\"count\":1.0}", Last(MsgEnum.MachineAddStamina).Body);
            Tap(view, "Toggle_add_max");
            // This tap on the row fetched before the refill sends nothing within 1.1 of loop time;
            // only the row fetched again at the next tap does.
            Tap(rows[1], "bg/btn_a");
            EngineLoop.Run(1.1f);
            Assert.Equal(1, Asked(MsgEnum.MachineAddStamina));
            Tap(Rows(view, "ScrollView/Content")[1], "bg/btn_a");
            Until(() => Asked(MsgEnum.MachineAddStamina) == 2);
            // With Toggle_add_max on, the count is 7.0, which is maxPhysicalPower 10 minus the 3
            // hours left.
            Assert.Equal("{\"id\":31,\"count\":7.0}", Last(MsgEnum.MachineAddStamina).Body);

            Tap(Rows(view, "ScrollView/Content")[0], "bg/btn_a");
            var inspect = Panel("ShangPuInspectView");
            // The price 50 is needOpenNum for landType 0, and the 35 days come from endDay.
            Assert.Equal(("开通", "50", "时长：35天"), (Text(inspect, "Btn_apply/area_btn_txt/TextA"), Text(inspect, "Btn_apply/area_btn_txt/TextB"), Text(inspect, "Info_end_time_desc")));
            Reply("/ws/" + MsgEnum.MachineUnlock, "{\"code\":200,\"msg\":\"opened\"}");
            Tap(inspect, "Btn_apply");
            Until(() => Tip() == "opened" && Panel("ShangPuInspectView") == null);
            // The body names the tapped row's type 8 and landType 0; itemsType is 0 because the
            // def sets no needOpenType, where the worker test's needOpenType 2 gives 2.
            Assert.Equal("{\"type\":8,\"landType\":0,\"count\":1,\"itemsType\":0}", Last(MsgEnum.MachineUnlock).Body);
        }

        [Fact]
        public void AQueryReplyForAnotherTypeLeavesThePlaceholders()
        {
            // The defs and the query row are of type 7, while ZhenBaoZhai's rows are of type 8.
            Machines(7, "{\"id\":31,\"type\":7,\"landType\":1,\"referenceCount\":3}");
            UIAssets.Hdm_ShangPuView.Item1.ShowUI(MachineData.Buildings.ZhenBaoZhai);
            var view = Panel("ShangPuView");
            // Waits for both query replies to reach the panel messages before the rows are
            // checked.
            Until(() => Heard(MsgEnum.MachineQuery) == 2);
            EngineLoop.Frame();
            // No row took the reply, so every row keeps the open placeholder.
            Assert.All(Rows(view, "ScrollView/Content"), r => Assert.Equal("开通", Text(r, "bg/btn_a/layout/text")));
        }

        [Fact]
        public void AWorkerIsRecruitedBoughtOrRenewed()
        {
            Reply("/ws/" + MsgEnum.MachineRenewal, "{\"code\":200,\"msg\":\"renewed\"}");
            // No owned worker (null) and a def with needOpenNum 83: the button recruits for 83.
            UIAssets.Hdm_MenKeInspectView.Item1.ShowUI(null, new MachineDef { type = 1, landType = 1, needOpenNum = 83, needOpenType = 2 });
            var view = Panel("MenKeInspectView");
            Assert.Equal(("招募", "83", "黄道姑"), (Text(view, "Btn_apply/area_btn_txt/TextA"), Text(view, "Btn_apply/area_btn_txt/TextB"), Text(view, "Info_menke_name")));
            Tap(view, "Btn_apply");
            Until(() => Last(MsgEnum.MachineUnlock) != null);
            Assert.Equal("{\"type\":1,\"landType\":1,\"count\":1,\"itemsType\":2}", Last(MsgEnum.MachineUnlock).Body);
            // This button opens StoreView.
            Tap(view, "Btn_to_supervisor_or_buy_energy");
            Assert.NotNull(Panel("StoreView"));
            // Each case destroys the panel before the next ShowUI, so Panel finds the new
            // instance.
            UIAssets.Hdm_MenKeInspectView.Item1.DestroyUI();

            // An unowned type-2 def shows 派遣宝箱必得 and disables the apply button.
            UIAssets.Hdm_MenKeInspectView.Item1.ShowUI(null, new MachineDef { type = 2, landType = 0 });
            view = Panel("MenKeInspectView");
            Assert.Equal("派遣宝箱必得", Text(view, "Btn_apply/area_btn_txt/TextA"));
            Assert.False(view.Find("Btn_apply").GetComponent<Button>().interactable);
            UIAssets.Hdm_MenKeInspectView.Item1.DestroyUI();

            // An owned worker: the button renews for needLeaseNum 166, and the request names the
            // worker by its id alone.
            UIAssets.Hdm_MenKeInspectView.Item1.ShowUI(new MenKe { id = 12, type = 3, landType = 2 }, new MachineDef { type = 3, landType = 2, needLeaseNum = 166 });
            view = Panel("MenKeInspectView");
            Assert.Equal(("续费", "166"), (Text(view, "Btn_apply/area_btn_txt/TextA"), Text(view, "Btn_apply/area_btn_txt/TextB")));
            Tap(view, "Btn_apply");
            Until(() => Tip() == "renewed" && Panel("MenKeInspectView") == null);
            Assert.Equal("{\"id\":12}", Last(MsgEnum.MachineRenewal).Body);
        }

        [Fact]
        public void TheWorkshopShowsWorkersAddsEnergyAndHarvests()
        {
            // One owned worker: 2 of maxPhysicalPower 10 energy, outputCount 5, outputRatio 1.5,
            // shown as 1.5/h.
            Machines(1, "{\"id\":11,\"type\":1,\"landType\":1,\"referenceCount\":2,\"outputCount\":5,\"outputRatio\":1.5}");
            Reply("/ws/" + MsgEnum.MachineHarvest, "{\"code\":200,\"msg\":\"harvested\",\"data\":{\"integral\":5}}");
            // The argument picks the workshop: 0 is titled 布庄 here, and 1 is titled 玉山 in the next
            // test.
            UIAssets.Hdm_WorkShopView.Item1.ShowUI(0);
            var view = Panel("WorkShopView");
            Until(() => Rows(view, "ScrollView/Content").Length == 1);
            var row = Rows(view, "ScrollView/Content")[0];
            Assert.Equal(("布庄", "黄道姑", "布匹：1.5/h", "产量：5", "体力：2/10"), (Text(view, "Title"), Text(row, "info_name"), Text(row, "info_prod_rate"), Text(row, "info_output"), Text(row, "info_energy")));
            // With the single landType-1 worker, Menke1_name and the slot-0 placeholder name are
            // both active.
            Assert.True(view.Find("Menke1_name").gameObject.activeSelf && view.Find("Info_placeholder_name_m0").gameObject.activeSelf);
            Assert.False(view.Find("Info_hint_no_possession").gameObject.activeSelf);

            Tap(row, "toggle_add_all");
            Tap(row, "btn_add");
            Until(() => Tip() == "added");
            // With toggle_add_all on, a worker at 2 of 10 energy sends count 4.0.
            Assert.Equal("{\"id\":11,\"count\":4.0}", Last(MsgEnum.MachineAddStamina).Body);
            // The row is fetched again after the refill before the harvest tap.
            Tap(Rows(view, "ScrollView/Content")[0], "btn_harvest");
            Until(() => Tip() == "harvested");
            Assert.Equal("{\"id\":11}", Last(MsgEnum.MachineHarvest).Body);

            Tap(view, "Menke0");
            // Slot 0 has no worker, so the inspect view shows the same text as the unowned type-2
            // case.
            Assert.Equal("派遣宝箱必得", Text(Panel("MenKeInspectView"), "Btn_apply/area_btn_txt/TextA"));
        }

        [Fact]
        public void AWorkshopWithNoWorkersShowsTheHint()
        {
            // An empty query reply gives the workshop no rows.
            Machines(3, "");
            UIAssets.Hdm_WorkShopView.Item1.ShowUI(1);
            var view = Panel("WorkShopView");
            // Only one query is asked here, unlike the two for the shop view.
            Until(() => Heard(MsgEnum.MachineQuery) == 1);
            EngineLoop.Frame();
            Assert.Equal("玉山", Text(view, "Title"));
            Assert.True(view.Find("Info_hint_no_possession").gameObject.activeSelf);
            Assert.Empty(Rows(view, "ScrollView/Content"));
        }
    }

    /// <summary>The foundry and the book, reached as a player reaches them: the Player boots the game, logs in, taps the main view's button.</summary>
    [Collection("Engine")]
    public class ProductionPlayerTests : PlayerGameTests
    {
        /// <summary>
        /// Path prefixes of the foundry's full-screen view and of its deposit dialog.
        /// </summary>
        const string Foundry = "FullScreen/CastingHouseView/", Deposit = "UIDialog/CastDepositView/";

        public ProductionPlayerTests() : base("foundry")
        {
            // The version reply matches Settings' appVersion 1.0.0, followed by the replies for
            // the WX login and the user info.
            Reply("appVersion/getLast", "{\"code\":200,\"data\":{\"appVersionAndroid\":\"1.0.0\"}}");
            Reply("user/registerOrLoginByWx", "{\"code\":200,\"data\":{\"token\":\"tk\",\"userId\":7}}");
            Reply("user/getUserInfo", "{\"code\":200,\"data\":{\"name\":\"老王\",\"userId\":7,\"isSign\":1}}");
            // PlayerGameTests.Reply writes under replies/http, so "../ws/" puts socket replies in
            // replies/ws.
            Reply("../ws/" + MsgEnum.WebsocketLogin, "{\"code\":200}");
            Reply("../ws/" + MsgEnum.GetBackPackData, "{\"code\":200,\"data\":[{\"type\":0,\"popularity\":1050},{\"type\":1,\"popularity\":7}]}");
        }

        /// <summary>
        /// Hides the base Do to assert that each command was accepted, so a wrong path fails at
        /// that step.
        /// </summary>
        new static void Do(params string[] commands) { foreach (var c in commands) Assert.True(Player.Command(c)); }
        /// <summary>
        /// SmartTip is matched by type name because the game's types come from the assembly the
        /// Player loaded from bytes, not the one these tests compile against.
        /// </summary>
        static string Tip() => GameObject.Find("Canvas").GetComponentsInChildren<Component>().LastOrDefault(c => c.GetType().Name == "SmartTip")?.transform.GetChild(0).GetComponent<Text>().text;
        LoggedRequest Last(string path) => server.Requests.LastOrDefault(r => r.Path == path);
        int Asked(string path) => server.Requests.Count(r => r.Path == path);

        /// <summary>
        /// Boots, ticks the agreement, logs in with WXLoginButton and taps the named main-view
        /// button.
        /// </summary>
        void Open(string button)
        {
            Boot();
            Until(() => Shown("FullScreen/StartView/WXLoginButton"));
            Do("tap FullScreen/StartView/IAgreeToggle", "tap FullScreen/StartView/WXLoginButton");
            Until(() => Shown("FullScreen/MainView/" + button));
            Do("tap FullScreen/MainView/" + button);
        }

        void OpenFoundry(string stats)
        {
            // The statistics reply has to exist before the foundry opens, since opening asks for
            // it.
            Reply("foundryWorkshop/dataStatistics", stats);
            Open("CastBtn");
            Until(() => Shown(Foundry + "BackButton"));
        }

        [Fact]
        public void TheBookShowsOwnedAndNotOwnedByTab()
        {
            // Three worker defs of type 1, one for each landType, plus single defs of types 7 and
            // 10; the query reply owns only the landType-1 worker.
            Reply("../ws/" + MsgEnum.GetMachineDefs, "{\"code\":200,\"data\":[{\"type\":1,\"landType\":0},{\"type\":1,\"landType\":1},{\"type\":1,\"landType\":2},{\"type\":7,\"landType\":0},{\"type\":10,\"landType\":0}]}");
            Reply("../ws/" + MsgEnum.MachineQuery, "{\"code\":200,\"msg\":\"1\",\"data\":[{\"id\":11,\"type\":1,\"landType\":1}]}");
            Open("BookBtn");
            const string Content = "FullScreen/BookView/ScrollView/Content";
            Transform[] Rows() => At(Content).Cast<Transform>().Where(r => r.gameObject.activeSelf).ToArray();
            // Of the three rows, only the owned landType-1 worker's row turns white; the other two
            // stay grey.
            Until(() => Rows().Length == 3 && Rows()[1].GetComponent<Image>().color == Color.white);
            Assert.Equal(new[] { Color.grey, Color.white, Color.grey }, Rows().Select(r => r.GetComponent<Image>().color));
            Do("tap " + Content + "/BookViewItem(Clone)#2");
            Until(() => Shown("UIDialog/BookInfoView"));
            // The query count before the tabs; each tab then adds a fixed number: 3 for
            // ShangPuBtn, 6 more for ChanYeBtn and 3 more for MenKeBtn.
            int asked = Asked(MsgEnum.MachineQuery);

            Do("tap FullScreen/BookView/Tabs/ShangPuBtn");
            Until(() => Asked(MsgEnum.MachineQuery) == asked + 3 && Rows().Length == 1);
            Do("tap FullScreen/BookView/Tabs/ChanYeBtn");
            Until(() => Asked(MsgEnum.MachineQuery) == asked + 9 && Rows().Length == 1);
            Do("tap FullScreen/BookView/Tabs/MenKeBtn");
            Until(() => Asked(MsgEnum.MachineQuery) == asked + 12 && Rows().Length == 3);
        }

        [Fact]
        public void TheFoundryDepositsPacksAndHarvests()
        {
            OpenFoundry("{\"code\":200,\"data\":{\"type\":1,\"toBeCollected\":2,\"canBeCollected\":3,\"totalCollected\":9}}");
            // The foundry asks for the statistics of both types, and the same reply file answers
            // both, so 2 requests arrive before the view settles.
            Until(() => Text(Foundry + "Bg1/canGetNum") == "3" && Asked("/foundryWorkshop/dataStatistics") == 2 && !string.IsNullOrEmpty(Text(Foundry + "GoldNum")));
            // toBeCollected 2 and totalCollected 9 from the reply, next to canBeCollected 3.
            Assert.Equal(("2", "9"), (Text(Foundry + "Bg1/processNum"), Text(Foundry + "Bg1/sum")));
            Assert.Equal(new[] { "?type=1", "?type=2" }, server.Requests.Where(r => r.Path == "/foundryWorkshop/dataStatistics").Select(r => r.Query).OrderBy(q => q));
            // The main view's red dot shows with canBeCollected 3; the next test's 0 leaves it
            // hidden.
            Assert.True(Shown("FullScreen/MainView/CastBtn/CastRed"));

            Do("tap " + Foundry + "Bg1/depositBtn");
            Until(() => Shown(Deposit + "SureBtn"));
            Assert.Equal("1级金锭包", Text(Deposit + "Name"));
            Do("tap " + Deposit + "AllBtn");
            // AllBtn fills 10 and a fee of 100 of the 1050 silver; typing 5 in the next test gives
            // 50, which is ten for each unit.
            Assert.Equal(("10", "剩余银锭1050个,存入需支付100银锭"), (At(Deposit + "NumInput").GetComponent<InputField>().text, Text(Deposit + "Des")));
            Reply("foundryWorkshop/inputGoldIngot", "{\"code\":200,\"msg\":\"deposited\"}");
            Do("tap " + Deposit + "SureBtn");
            // After the deposit the dialog closes and both statistics are asked again, 4 in all.
            Until(() => At("UIDialog/CastDepositView") == null && Asked("/foundryWorkshop/dataStatistics") == 4);
            Assert.Equal("?count=10&type=1", Last("/foundryWorkshop/inputGoldIngot").Query);

            Reply("foundryWorkshop/harvest", "{\"code\":200,\"msg\":\"harvested\"}");
            Do("tap " + Foundry + "Bg1/getBtn");
            // The harvest also asks for both statistics again, 6 in all.
            Until(() => Tip() == "harvested" && Asked("/foundryWorkshop/dataStatistics") == 6);
            Assert.Equal("?type=1", Last("/foundryWorkshop/harvest").Query);

            Do("tap " + Foundry + "DescButton");
            Until(() => Shown("UIDialog/CastDesView/CancelButton"));
            Do("tap UIDialog/CastDesView/CancelButton", "wait 1");
            Assert.Null(At("UIDialog/CastDesView"));
        }

        [Fact]
        public void ADepositOfNoneOrARefusedOneKeepsThePopup()
        {
            // Type 2 with nothing to collect, so the count reads 0 and the red dot stays hidden.
            OpenFoundry("{\"code\":200,\"data\":{\"type\":2,\"canBeCollected\":0}}");
            Until(() => Text(Foundry + "Bg2/canGetNum") == "0" && !string.IsNullOrEmpty(Text(Foundry + "SilverNum")));
            Assert.False(Shown("FullScreen/MainView/CastBtn/CastRed"));
            Do("tap " + Foundry + "Bg2/depositBtn");
            Until(() => Shown(Deposit + "SureBtn"));
            Do("tap " + Deposit + "SureBtn");
            // Confirming with no amount is refused with a tip, before any deposit reply is
            // written.
            Assert.Equal("请输入正确数量", Tip());
            Reply("foundryWorkshop/inputGoldIngot", "{\"code\":500,\"msg\":\"not enough silver\"}");
            Do("type " + Deposit + "NumInput 5");
            Assert.Equal("剩余银锭1050个,存入需支付50银锭", Text(Deposit + "Des"));
            Do("tap " + Deposit + "SureBtn");
            Until(() => Tip() == "not enough silver");
            // A refused deposit keeps the dialog open for another try.
            Assert.True(Shown(Deposit + "SureBtn"));
            Assert.Equal("?count=5&type=2", Last("/foundryWorkshop/inputGoldIngot").Query);
        }

        [Fact]
        public void ARefusedFoundryStatShowsTheTip()
        {
            OpenFoundry("{\"code\":500,\"msg\":\"closed\"}");
            Until(() => Tip() == "closed");
            // A refused statistics reply shows only its msg, and the counts stay empty.
            Assert.True(string.IsNullOrEmpty(Text(Foundry + "Bg1/canGetNum")));
        }
    }
}
