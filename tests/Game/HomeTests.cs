/*
 * Runs the game in process against replies registered with Reply, and checks the home screen, its
 * buttons, the luck chest, the ads, the districts, the buildings, the map camera and the guide.
 * The constructor clears static state that would survive between tests: the world industry level
 * (through reflection), the scene-loaded flag, the building registry and the guide step. It then
 * seeds user data and default replies for the backpack, machine query, luck and last ad time
 * before connecting. Tests drive the UI with Tap and Click on paths under the Canvas, wait with
 * Until, and assert texts, tips, opened panels and the request bodies the server recorded. World
 * builds the map camera and the buildings in code, and Dispose closes any building HUDs before the
 * base cleanup runs.
 */
using System;
using System.IO;
using System.Linq;
using DortaVan.Hotfix;
using DortaVan.UIFrame;
using DrateNia;
using GameServer;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;
using Xunit;
using YooAsset;

namespace Tests.Game
{
    /// <summary>The main view, the world map and its buildings, the guide and the ads; on the game's prefabs and a stand-in server.</summary>
    [Collection("Engine")]
    public class HomeTests : InProcessGameTests
    {
        public HomeTests() : base("home")
        {
            Touchscreen.Reset();
            DuoYou.DyAdApi.Install();
            // The field is private and static, so it is reset through reflection; -1 is the value
            // each test starts from.
            typeof(MainView).GetField("currentWorldIndustryLevel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, -1);
            MainView.worldSceneLoaded = false;
            // The building registry is static; clearing it keeps buildings made by World in one
            // test out of the next.
            Building.buildings.Clear();
            // Every test starts with the guide finished; the guide test moves it back to its first
            // step through the 1124 reply.
            GameGeneralData.guideStep = GuideType.GuideOver;
            GameGeneralData.IosIsFix = 1;
            UserData.userData = new MessageProtocol.Receive.UserData { name = "Li", userId = 7, isSign = 1 };
            new GameObject("Game").AddComponent<GameManager>().enabled = false;
            // Backpack type 0 carries popularity 1234 and type 1 carries 56, which the login test
            // reads back as silver 1234 and gold 56.
            Reply("/ws/" + MsgEnum.GetBackPackData, "{\"code\":200,\"data\":[{\"type\":0,\"popularity\":1234},{\"type\":1,\"popularity\":56}]}");
            // One machine with outputRatio 3600 shows up as a speed of 3600/h.
            Reply("/ws/" + MsgEnum.MachineQuery, "{\"code\":200,\"msg\":\"1\",\"data\":[{\"id\":11,\"type\":1,\"referenceCount\":1,\"outputRatio\":3600,\"outputCount\":5}]}");
            Luck(60);
            // The last ad time is 0 here, so the ad button does not count down unless a test
            // replaces this reply.
            Reply("/zero/lastTime", "{\"code\":200,\"data\":0,\"timestamp\":1700000000000}");
            Connect();
        }

        public override void Dispose()
        {
            // Closes the HUDs opened by the building tests before the base class tears the rest
            // down.
            UIAssets.Hdm_Building_HUD.Item1.CloseAllHuds();
            base.Dispose();
        }

        /// <summary>
        /// Replaces the luck reply; the main view shows the value as n/100.
        /// </summary>
        void Luck(int luck) => Reply("/zero/queryLuck", $"{{\"code\":200,\"msg\":\"0\",\"data\":{luck}}}");
        /// <summary>
        /// A missing path gives null through the null-conditional, and that counts as not shown.
        /// </summary>
        static bool Shown(string path) => GameObject.Find("Canvas").transform.Find(path)?.gameObject.activeInHierarchy == true;
        /// <summary>
        /// Gives each guide step 1.5 s of engine time after the tap before the next check.
        /// </summary>
        static void Step(string path) { Tap(path); EngineLoop.Run(1.5f); }
        const string Main = "FullScreen/MainView/";

        void OpenMain()
        {
            UIAssets.Hdm_MainView.Item1.ShowUI();
            // The main view is ready once the luck, gold and speed texts are all filled, which
            // means the replies seeded in the constructor have been applied.
            Until(() => Text(Main + "Mid/FillNum") != "" && Text(Main + "GoldBg/GoldNum") != "" && Text(Main + "Speed") != "");
        }

        [Fact]
        public void LoginOpensTheHomeWithTheServersNameCurrenciesLuckAndNotices()
        {
            Reply("/user/registerOrLoginByWx", "{\"code\":200,\"data\":{\"token\":\"t\",\"userId\":7}}");
            Reply("/user/getUserInfo", "{\"code\":200,\"data\":{\"name\":\"Li\",\"isSign\":1,\"userId\":7}}");
            Reply("/appVersion/getLast", "{\"code\":200,\"data\":{\"appVersionAndroid\":\"1.0.0\",\"remarkAndroid\":\"0.9\"}}");
            Reply("/systemNotice/count", "{\"code\":200,\"data\":2}");
            Reply("/systemNotice", "{\"code\":200,\"data\":{\"total\":1,\"list\":[{\"id\":1,\"title\":\"t\"}]}}");
            // A temporary data folder gets a scripts subfolder, and the game assembly is copied
            // into it as DortaVan.dll.bytes so the script package can load it from there.
            string data = Directory.CreateTempSubdirectory("home-player").FullName, scripts = Path.Combine(data, "scripts");
            Directory.CreateDirectory(scripts);
            File.Copy(Path.Combine(AppContext.BaseDirectory, "DortaVan.dll"), Path.Combine(scripts, "DortaVan.dll.bytes"));
            // The settings point the server at loopback on the test server's port, use simulate
            // mode, and map the asset package to the simulated home-tests folder and the script
            // package to the scripts folder.
            File.WriteAllText(Path.Combine(data, "settings.json"), new Newtonsoft.Json.Linq.JObject
            {
                ["appVersion"] = "1.0.0", ["server"] = new Newtonsoft.Json.Linq.JObject { ["address"] = "127.0.0.1", ["port"] = server.Port, ["filesPath"] = "" },
                ["playMode"] = "EditorSimulateMode", ["assetsPackageName"] = "HomeAssets", ["scriptPackageName"] = "HomeScripts",
                ["packageFolders"] = new Newtonsoft.Json.Linq.JObject { ["HomeAssets"] = new Newtonsoft.Json.Linq.JArray(YooAssets.SimulateFolders["home-tests"][0]), ["HomeScripts"] = new Newtonsoft.Json.Linq.JArray(scripts) },
                ["hotfoxDate"] = new Newtonsoft.Json.Linq.JArray("DortaVan.dll.bytes"), ["dataFolder"] = data, ["NetRoot"] = new Newtonsoft.Json.Linq.JObject(),
            }.ToString());
            EngineLoop.Reset();
            Player.Boot(Path.Combine(data, "settings.json"), false);
            // The agreement toggle is ticked before the login button is tapped.
            Until(() => Shown("FullScreen/StartView/WXLoginButton"));
            Player.Command("tap FullScreen/StartView/IAgreeToggle");
            Player.Command("tap FullScreen/StartView/WXLoginButton");
            Until(() => Shown("UIDialog/MailView") && Text(Main + "Speed") != "" && Text(Main + "Mid/FillNum") != "" && Text(Main + "GoldBg/GoldNum") != "");
            // Each expected value comes from a reply: the name from getUserInfo, silver 1234 and
            // gold 56 from the backpack, luck 60 from queryLuck, and the speed from outputRatio
            // 3600.
            Assert.Equal(("Li", "1234", "56", "幸运值:60/100", "速率:3600/h"), (Text(Main + "NameBg/Name"), Text(Main + "SilverBg/SilverNum"), Text(Main + "GoldBg/GoldNum"), Text(Main + "Mid/FillNum"), Text(Main + "Speed")));
            // Login queries machines for types 1, 2, 3, 7, 8 and 9 in this order.
            Assert.Equal(new[] { "{\"type\":1}", "{\"type\":2}", "{\"type\":3}", "{\"type\":7}", "{\"type\":8}", "{\"type\":9}" }, server.Requests.Where(r => r.Path == MsgEnum.MachineQuery).Select(r => r.Body));
            // The notice list is requested exactly once.
            Assert.Equal(1, Asked("/systemNotice"));
            Directory.Delete(data, true);
        }

        [Fact]
        public void TheHomeButtonsOpenTheirScreensAndTheDistrictList()
        {
            OpenMain();
            // Each pair is a button under the main view and the panel that tapping it opens.
            foreach (var (button, panel) in new[] { ("MailBtn", "GetOtherTransferView"), ("BagBtn", "BagView"), ("ShopBtn", "StoreView") })
            {
                Tap(Main + button);
                Until(() => Panel(panel) != null);
            }
            // The game button opens no panel and only shows a tip.
            Tap(Main + "GameBtn");
            Assert.Equal("暂未开放", Tip());
            Tap(Main + "WorldBtn");
            EngineLoop.Run(0.3f);
            // After 0.3 s the district list has grown to full horizontal scale.
            Assert.Equal(1, Panel("MainView").Find("DownList").localScale.x);
        }

        [Fact]
        public void TheLuckChestOpensAtAHundredAndSaysWhatItGave()
        {
            OpenMain();
            // With the luck of 60 from the constructor, the chest shows the not-enough tip and
            // sends no open request.
            Tap(Main + "Mid/Gift");
            Until(() => Tip() == "幸运值不够");
            Assert.Equal(0, Asked("/zero/openTreasureChest"));

            // Luck is raised to 100 and UpdateUI fetches it again; once 100/100 shows, opening the
            // chest reports the productName from the reply.
            Luck(100);
            Reply("/zero/openTreasureChest", "{\"code\":200,\"data\":{\"productName\":\"凡品门客\"}}");
            UIAssets.Hdm_MainView.Item1.UpdateUI();
            Until(() => Text(Main + "Mid/FillNum") == "幸运值:100/100");
            Tap(Main + "Mid/Gift");
            Until(() => Tip() == "恭喜获得凡品门客");
            // On code 500 the tip shows the server's msg instead.
            Reply("/zero/openTreasureChest", "{\"code\":500,\"msg\":\"宝箱已开过\"}");
            Tap(Main + "Mid/Gift");
            Until(() => Tip() == "宝箱已开过");
        }

        [Fact]
        public void TheRewardedAdPlaysAndRefreshesTheLuck()
        {
            OpenMain();
            // No luck query is sent within 2 s of the ad tap, yet the text later reaches 70, so
            // the refresh comes after the ad finishes.
            int luckAsked = Asked("/zero/queryLuck");
            Luck(70);
            Tap(Main + "ADBtn");
            EngineLoop.Run(2);
            Assert.Equal(luckAsked, Asked("/zero/queryLuck"));
            Until(() => Text(Main + "Mid/FillNum") == "幸运值:70/100");

            // FailNext makes the next ad fail, and the tip shows the ad SDK's message.
            AdSdk.AdService.FailNext = "4001";
            Tap(Main + "ADBtn");
            Until(() => Tip() == "no ad filled");
        }

        [Fact]
        public void AnAdWithinFiveMinutesOfTheLastCountsDown()
        {
            // The server time is 120 s after the last ad, so 180 s of the five-minute wait remain.
            Reply("/zero/lastTime", "{\"code\":200,\"data\":1700000000000,\"timestamp\":1700000120000}");
            OpenMain();
            // Reads the button text as minutes:seconds after removing the suffix; text without a
            // colon counts as 0 seconds left.
            int Left() { var t = Text(Main + "ADBtn/ADText").Replace("后观看", "").Split(':'); return t.Length < 2 ? 0 : int.Parse(t[0]) * 60 + int.Parse(t[1]); }
            Until(() => Left() > 0);
            int left = Left();
            // The 170 to 180 range allows for the frames that ran while waiting.
            Assert.InRange(left, 170, 180);
            Assert.False(Panel("MainView").Find("ADBtn").GetComponent<Button>().enabled);
            // 1.05 s of engine time takes exactly one second off the countdown.
            EngineLoop.Run(1.05f);
            Assert.Equal(left - 1, Left());
            // Once the remaining seconds have run, the ad button is enabled again.
            EngineLoop.Run(left, 0.5f);
            Assert.True(Panel("MainView").Find("ADBtn").GetComponent<Button>().enabled);
        }

        [Fact]
        public void DistrictsSwitchTheWorldViewAndHarvestAllSendsTheDistrict()
        {
            OpenMain();
            // The industry district is not open and only shows a tip.
            Tap(Main + "DownList/IndustryBtn");
            Assert.Equal("暂未开放", Tip());
            Tap(Main + "DownList/WorkshopBtn");
            // The workshop district shows the world view at index 0 with the inspector line, and
            // hides the luck area and the background image.
            Until(() => Shown("Fixation/WorldView") && Shown(Main + "HandBtn"));
            Assert.Equal(0, Panel("WorldView").GetComponent<WorldView>().worldIdx);
            Assert.True(Shown(Main + "InspectorBg") && !Shown(Main + "Mid") && !Shown(Main + "BgImage"));

            // Harvest all sends the district's type, 1 for the workshop.
            Reply("/ws/" + MsgEnum.MachineHarvestAllByLevel, "{\"code\":200,\"msg\":\"收获成功\"}");
            Tap(Main + "HandBtn");
            Until(() => Tip() == "收获成功");
            Assert.Equal("{\"type\":1}", server.Requests.Last(r => r.Path == MsgEnum.MachineHarvestAllByLevel).Body);

            // The store district switches the world to index 1, where the speed reads 0/h;
            // dispatch then brings back the luck area and 3600/h.
            Tap(Main + "DownList/StoreBtn");
            Until(() => Panel("WorldView").GetComponent<WorldView>().worldIdx == 1 && Text(Main + "Speed") == "速率:0/h");
            Assert.False(Shown(Main + "InspectorBg"));
            Tap(Main + "DownList/DispatchBtn");
            Assert.True(Shown(Main + "Mid") && !Shown(Main + "HandBtn"));
            Assert.Equal("速率:3600/h", Text(Main + "Speed"));
        }
        /// <summary>The world scene's objects as it holds them: the map camera over three 40x20 maps, and the six buildings.</summary>
        static MapCamera World()
        {
            var holder = new GameObject("MapCamera");
            // The holder stays inactive until the maps are assigned, so MapCamera's activation
            // callbacks see all three maps.
            holder.SetActive(false);
            var map = holder.AddComponent<MapCamera>();
            map.mapCam = new GameObject("MapCam").AddComponent<Camera>();
            map.mapCam.transform.position = new Vector3(0, 0, -10);
            for (int i = 0; i < 3; i++)
            {
                var root = new GameObject("map" + i);
                root.SetActive(false);
                var art = new GameObject("bg").AddComponent<SpriteRenderer>();
                art.transform.SetParent(root.transform);
                // 4000x2000 pixels at Unity's default 100 pixels per unit makes a 40x20 unit map.
                art.sprite = Sprite.Create(null, new Rect(0, 0, 4000, 2000), new Vector2(0.5f, 0.5f));
                // The map fields are found by name through reflection: map0 to map2 and map0Root
                // to map2Root.
                typeof(MapCamera).GetField("map" + i).SetValue(map, art);
                typeof(MapCamera).GetField($"map{i}Root").SetValue(map, root);
            }
            holder.SetActive(true);
            // Six buildings, all at y 6; the tests rely on BuZhuang at x -8.
            var spots = new (Type, float)[] { (typeof(BuildingBuZhuang), -8), (typeof(BuildingShiCaiFang), 0), (typeof(BuildingYuShan), 12), (typeof(BuildingMeiShiFu), -8), (typeof(BuildingZhenBaoZhai), 0), (typeof(BuildingChengYiPu), 8) };
            foreach (var (type, x) in spots)
            {
                var art = new GameObject(type.Name + "Art").AddComponent<SpriteRenderer>();
                art.transform.position = new Vector3(x, 6, 0);
                var go = new GameObject(type.Name);
                // Each building stays inactive until its art target and its subtype have been
                // added.
                go.SetActive(false);
                go.AddComponent<Building>().targetBuilding = art;
                go.AddComponent(type);
                go.SetActive(true);
            }
            return map;
        }

        [Fact]
        public void TheDistrictsBuildingsShowHUDsWithHarvestHelpersAndOutput()
        {
            ItemData.InitItemData();
            var map = World();
            // Definitions cover types 1 to 3, each with land types 0 to 2, so nine entries.
            Reply("/ws/" + MsgEnum.GetMachineDefs, "{\"code\":200,\"data\":[" + string.Join(",", new[] { 1, 2, 3 }.SelectMany(t => new[] { 0, 1, 2 }.Select(l => $"{{\"type\":{t},\"landType\":{l}}}"))) + "]}");
            // Machine 11 has a unit with 5 to collect; machine 12, on land type 1, has none.
            Reply("/ws/" + MsgEnum.MachineQuery, "{\"code\":200,\"msg\":\"1\",\"data\":[{\"id\":11,\"type\":1,\"referenceCount\":1,\"outputRatio\":3600,\"outputCount\":5},{\"id\":12,\"type\":1,\"landType\":1,\"referenceCount\":0}]}");
            Reply("/ws/" + MsgEnum.MachineHarvest, "{\"code\":200,\"msg\":\"收获了5\"}");
            OpenMain();
            Tap(Main + "DownList/WorkshopBtn");
            Until(() => Building.buildings[MachineData.Buildings.BuZhuang].HUD?.Find("bubbles/bubble_harvestable").gameObject.activeSelf == true);
            var hud = Building.buildings[MachineData.Buildings.BuZhuang].HUD;
            // The workshop district shows three HUDs, while a building of another district stays
            // inactive.
            Assert.Equal(3, GameObject.Find("Canvas").GetComponentsInChildren<Building_HUD>().Length);
            Assert.False(Building.buildings[MachineData.Buildings.MeiShiFu].gameObject.activeSelf);
            Assert.Equal("布\n庄", hud.Find("brand/info_brand").GetComponent<Text>().text);
            Assert.Equal("5", hud.Find("bubbles/bubble_harvestable/harvestable_sum").GetComponent<Text>().text);
            Assert.True(hud.Find("bubbles/bubble_menke_energy").gameObject.activeSelf && !hud.Find("bubble_not_working").gameObject.activeSelf);
            // The HUD sits at the map camera's screen point for the building art's position.
            Assert.Equal(map.mapCam.WorldToScreenPoint(new Vector3(-8, 6, 0)), hud.position);
            Until(() => hud.Find("bubbles/pop_num_pos/pop_num").GetComponent<Text>().text == "+1");
            Until(() => hud.GetComponent<Building_HUDBinding>().hint.alpha == 0);

            int queries = Asked(MsgEnum.MachineQuery);
            EngineLoop.Click(hud.Find("bubbles/bubble_harvestable").gameObject);
            // Harvesting shows the server's msg and sends exactly three more machine queries.
            Until(() => Tip() == "收获了5" && Asked(MsgEnum.MachineQuery) == queries + 3);
            // The harvest request carries the machine id 11.
            Assert.Equal("{\"id\":11}", server.Requests.Last(r => r.Path == MsgEnum.MachineHarvest).Body);
            EngineLoop.Click(hud.Find("bubbles/bubble_menke_energy").gameObject);
            Until(() => Panel("WorkShopView") != null);

            // An empty machine list makes the not-working bubble appear with its hint text.
            Reply("/ws/" + MsgEnum.MachineQuery, "{\"code\":200,\"msg\":\"1\",\"data\":[]}");
            MessageSend.SendMachineQuery(1);
            Until(() => hud.Find("bubble_not_working").gameObject.activeSelf);
            Assert.Equal("织布鸟:添加门客", hud.Find("bubble_not_working/Image/info_hint").GetComponent<Text>().text);
            EngineLoop.Click(hud.Find("bubble_not_working/Image").gameObject);
            Until(() => Panel("MenKeInspectView") != null);
        }

        [Fact]
        public void AShopDistrictBuildingWithNoUnitOffersToOpenOne()
        {
            ItemData.InitItemData();
            World();
            Reply("/ws/" + MsgEnum.GetMachineDefs, "{\"code\":200,\"data\":[" + string.Join(",", new[] { 7, 8, 9 }.SelectMany(t => new[] { 0, 1, 2 }.Select(l => $"{{\"type\":{t},\"landType\":{l}}}"))) + "]}");
            // The store query lists no machines, so ZhenBaoZhai offers to open a shop; its hint
            // starts with MachineData.GetName(8, 2).
            Reply("/ws/" + MsgEnum.MachineQuery, "{\"code\":200,\"msg\":\"8\",\"data\":[]}");
            OpenMain();
            Tap(Main + "DownList/StoreBtn");
            Until(() => Building.buildings[MachineData.Buildings.ZhenBaoZhai].HUD?.Find("bubble_not_working").gameObject.activeSelf == true);
            var hud = Building.buildings[MachineData.Buildings.ZhenBaoZhai].HUD;
            Assert.Equal(MachineData.GetName(8, 2) + ":开通铺子", hud.Find("bubble_not_working/Image/info_hint").GetComponent<Text>().text);
            Assert.False(Building.buildings[MachineData.Buildings.BuZhuang].gameObject.activeSelf);
            EngineLoop.Click(hud.Find("bubble_not_working/Image").gameObject);
            Until(() => Panel("ShangPuInspectView") != null);
        }

        [Fact]
        public void ATappedBuildingOpensItsScreenAndTheCameraGoesToIt()
        {
            var map = World();
            OpenMain();
            // With map 0 shown, tapping BuZhuang opens the workshop screen. After 2.5 s the camera
            // sits at x -8 and y 0, not at the art's y of 6, and zoom and pan are off.
            map.ChangeMap(0);
            EngineLoop.Click(Building.buildings[MachineData.Buildings.BuZhuang].gameObject);
            Until(() => Panel("WorkShopView") != null);
            Assert.True(Panel("MainView").Find("Bg").GetComponent<CanvasGroup>().enabled);
            EngineLoop.Run(2.5f);
            Assert.Equal(-8, map.mapCam.transform.position.x, 1);
            Assert.Equal(0, map.mapCam.transform.position.y, 3);
            Assert.False(map.enableZoomAndPanning);

            // On map 1, ZhenBaoZhai opens the shop screen instead.
            map.ChangeMap(1);
            EngineLoop.Click(Building.buildings[MachineData.Buildings.ZhenBaoZhai].gameObject);
            Until(() => Panel("ShangPuView") != null);
        }

        [Fact]
        public void TheMapCameraPansAndZoomsWithinTheMap()
        {
            var map = World();
            map.ChangeMap(0);
            // ZoomMax is 10, which is half the map's 20-unit height.
            Assert.Equal(10, map.ZoomMax);
            var screen = Touchscreen.current;
            // Dragging 200 px left and 100 px down moves the camera 2 units on x while y stays 0;
            // a much longer drag stops at x 14.375.
            screen.Press(0, new Vector2(500, 500));
            EngineLoop.Frame();
            screen.Press(0, new Vector2(300, 400));
            EngineLoop.Run(0.2f);
            Assert.Equal((2f, 0f), (map.mapCam.transform.position.x, map.mapCam.transform.position.y));
            screen.Press(0, new Vector2(-3000, 400));
            EngineLoop.Run(0.2f);
            Assert.Equal(14.375f, map.mapCam.transform.position.x, 3);
            screen.Release(0);

            screen.Press(0, new Vector2(500, 500));
            // Two fingers 100 px apart spread to 612 px, and the size drops to 8; bringing them
            // together returns it to the maximum of 10.
            screen.Press(1, new Vector2(500, 600));
            EngineLoop.Frame();
            screen.Press(1, new Vector2(500, 1112));
            EngineLoop.Run(0.2f);
            Assert.Equal(8, map.mapCam.orthographicSize);
            screen.Press(1, new Vector2(500, 500));
            EngineLoop.Run(0.2f);
            Assert.Equal(10, map.mapCam.orthographicSize);
            screen.Release(1);
            screen.Release(0);

            // With zoom and pan disabled, a drag leaves the camera where it was.
            map.EnableDisableZoomAndPan(false);
            screen.Press(0, new Vector2(500, 500));
            EngineLoop.Frame();
            screen.Press(0, new Vector2(2500, 500));
            EngineLoop.Run(0.2f);
            Assert.Equal(14.375f, map.mapCam.transform.position.x, 3);
        }

        [Fact]
        public void TheGuideLeadsFromTheWelcomeThroughTheTaskAndTheAdToTheChest()
        {
            // The 1124 reply with state 0 is what moves the guide to its first step once the
            // message is sent.
            Reply("/ws/1124", "{\"code\":200,\"data\":{\"state\":0}}");
            Reply("/zero/openTreasureChest", "{\"code\":200,\"data\":{\"productName\":\"凡品门客\"}}");
            Reply("/task/achievement", "{\"code\":200,\"data\":[]}");
            OpenMain();
            MessageSend.SendMessagePack("1124", new MessageProtocol.Send.GetBackPackData { type = 0 });
            Until(() => Shown("Inform/GuideView"));
            Assert.Equal(GuideType.GameStart, GameGeneralData.guideStep);
            Assert.StartsWith("欢迎加入", Text("Inform/GuideView/DescText"));
            Step("Inform/GuideView/SureBtn");
            // The guide's click target is placed on TaskBtn2.
            Assert.Equal(Panel("MainView").Find("TaskBtn2").position, Panel("GuideClickView").Find("Click").position);
            Step("Inform/GuideClickView/Click");
            Assert.True(Panel("ChengJiuQuestView") != null && Shown("Inform/GuideClickView"));
            Assert.Equal(GuideType.NewHandTask, GameGeneralData.guideStep);
            Step("Inform/GuideClickView/Click");
            Assert.StartsWith("奖励已到账", Text("Inform/GuideView/DescText"));
            Step("Inform/GuideView/SureBtn");
            Assert.Equal(GuideType.ClickAD, GameGeneralData.guideStep);
            Assert.Equal(Panel("MainView").Find("ADBtn").position, Panel("GuideClickView").Find("Click").position);
            // Luck is set to 100 before the ad step so that the chest can open in the step after
            // it.
            Luck(100);
            Tap("Inform/GuideClickView/Click");
            Until(() => GameGeneralData.guideStep == GuideType.ClickChest && Shown("Inform/GuideClickView"));
            Tap("Inform/GuideClickView/Click");
            Until(() => GameGeneralData.guideStep == GuideType.GetMenKe && Tip() == "恭喜获得凡品门客");
            Until(() => Shown("Inform/GuideView"));
            Assert.StartsWith("前往“作坊”", Text("Inform/GuideView/DescText"));
            Tap("Inform/GuideView/SureBtn");
            Assert.Equal(GuideType.GuideOver, GameGeneralData.guideStep);
        }
        [Fact]
        public void TheInspectorLineAndFailedRepliesFollowTheServer()
        {
            // An end date 3.5 days ahead makes the time text start with 3 days.
            Reply("/ws/1109", "{\"code\":200,\"data\":{\"userMessage\":[{\"endDate\":" + DateTimeOffset.Now.AddDays(3.5).ToUnixTimeMilliseconds() + "}]}}");
            OpenMain();
            Until(() => Text(Main + "InspectorBg/InspectorDes") == "监察员增产中");
            Assert.StartsWith("3天", Text(Main + "InspectorBg/InspectorTime"));

            // After the replies fail, the tip shows the backpack error, the inspector shows as
            // resting, and silver and speed keep their earlier values.
            Reply("/ws/1109", "{\"code\":200,\"data\":{\"userMessage\":[]}}");
            Reply("/ws/" + MsgEnum.GetBackPackData, "{\"code\":500,\"msg\":\"背包读取失败\"}");
            Reply("/ws/" + MsgEnum.MachineQuery, "{\"code\":500,\"msg\":\"\"}");
            UIAssets.Hdm_MainView.Item1.UpdateUI();
            MessageSend.SendMachineQuery(1);
            Until(() => Tip() == "背包读取失败" && Text(Main + "InspectorBg/InspectorDes") == "监察员休息中");
            Assert.Equal(("1234", "速率:3600/h"), (Text(Main + "SilverBg/SilverNum"), Text(Main + "Speed")));
        }
    }
}
