/*
 * Drives the UI frame through whole panel lifecycles and checks the canvas hierarchy and the order
 * of lifecycle calls that the panels log. The constructor calls Start before each test and then
 * captures every log line. Bind gives a display behaviour and a view for a panel name, and Show
 * drives ShowUI and then finds the panel object under the canvas. Calls keeps only the lines
 * prefixed "call ", so the tests can compare the exact order of Init, Display, Hide, FrontDesk,
 * Message and DestroyUI. Work that the frame defers is advanced with EngineLoop.Frame, Run or Post
 * before the asserts run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DortaVan.UIFrame;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Tests.UIFrame.UIFrameScene;

namespace Tests.UIFrame
{
    /// <summary>
    /// xUnit runs tests in one collection one at a time, which keeps them from sharing the global
    /// Debug.LogWritten event and the scene at once.
    /// </summary>
    [Collection("Engine")]
    public class UIFrameTests : IDisposable
    {
        /// <summary>
        /// Lines can arrive from the push task's thread while a test reads them, so every write and
        /// read takes the lock on this list.
        /// </summary>
        readonly List<string> log = new();
        /// <summary>
        /// Strips the five-character prefix, so "call Dlg1.Display" becomes "Dlg1.Display". ToList
        /// returns a snapshot, so later logging cannot change a list that an assert is checking.
        /// </summary>
        List<string> Calls { get { lock (log) return log.Where(l => l.StartsWith("call ")).Select(l => l[5..]).ToList(); } }

        public UIFrameTests()
        {
            Start();
            // The handler is added after Start returns, so nothing that Start logs reaches the
            // list.
            Debug.LogWritten += OnLog;
        }

        void OnLog(LogType type, string text) { lock (log) log.Add(text); }

        /// <summary>
        /// Unsubscribing stops this instance's list from filling up during later tests.
        /// </summary>
        public void Dispose() => Debug.LogWritten -= OnLog;

        static Transform Show(string name, params object[] data)
        {
            Bind(name).displayBehavior.ShowUI(data);
            // The search includes inactive objects and takes the last match, so it still finds a
            // hidden panel or the newest of several same-named ones.
            return GameObject.Find("Canvas").GetComponentsInChildren<UIDisplay>(true).Last(d => d.name == name).transform;
        }

        [Fact]
        public void FirstUseBuildsTheLayersAndTheBackdrop()
        {
            // Reading HDMUI.UI for the first time is enough to build the layers under the canvas.
            _ = HDMUI.UI;
            Transform canvas = GameObject.Find("Canvas").transform;
            Assert.Equal(new[] { "Hud", "Fixation", "FullScreen", "Inform", "UIDialog", "Award", "BackWall" }, Children(canvas));
            Assert.False(canvas.Find("BackWall").gameObject.activeSelf);
        }

        [Fact]
        public void ShowLoadsThePanelOnceAndReloadsItAfterAHide()
        {
            // The view is captured before the first show, so its button is still unbound.
            var (ui, before) = Bind("Dlg1");
            ui.ShowUI("a");
            Transform panel = Layer("UIDialog").Find("Dlg1");
            Assert.True(panel.gameObject.activeSelf);
            Assert.Null(before.hdm_Ok_Button);
            // A fresh Bind after the show gives a view whose button is the Ok child of the loaded
            // panel.
            Assert.Same(panel.Find("Ok").GetComponent<Button>(), Bind("Dlg1").view.hdm_Ok_Button);
            Bind("Dlg1").displayBehavior.HideUI();
            Assert.False(panel.gameObject.activeSelf);
            Bind("Dlg1").displayBehavior.ShowUI("b");
            Assert.True(panel.gameObject.activeSelf);
            // Showing the panel again reuses the same object, so the layer still holds one Dlg1.
            Assert.Equal(new[] { "BackWall", "Dlg1" }, Children(Layer("UIDialog")));
            // Init runs again on every show with that show's data, and Display follows it.
            Assert.Equal(new[] { "Dlg1.Init a", "Dlg1.Display", "Dlg1.Hide", "Dlg1.Init b", "Dlg1.Display" }, Calls);
        }

        [Fact]
        public void UpdateAndEffectsReachTheShownPanel()
        {
            Transform panel = Show("Dlg1");
            Bind("Dlg1").displayBehavior.UpdateUI(1, "x");
            bool opened = false;
            // The open callback runs at once, before ShowAE returns.
            Bind("Dlg1").displayBehavior.ShowAE(() => opened = true);
            Assert.True(opened);
            Bind("Dlg1").displayBehavior.CloseAE(() => Bind("Dlg1").displayBehavior.DestroyUI());
            // The close callback runs only after the effect plays during this half second. Unity's
            // overloaded == then reports the destroyed transform as null.
            EngineLoop.Run(0.5f);
            Assert.True(panel == null);
            // With no data, Init logs a trailing space.
            Assert.Equal(new[] { "Dlg1.Init ", "Dlg1.Display", "Dlg1.Update 1,x", "Dlg1.DestroyUI" }, Calls);
        }

        [Fact]
        public void HideAndDestroyBringThePanelBelowToTheFrontNextFrame()
        {
            Transform dlg1 = Show("Dlg1"), dlg2 = Show("Dlg2");
            Image wall = UIFrameRuntime.Get.backWall.baffleWall;
            // The backdrop sits just below the topmost dialog, at alpha 0.5.
            Assert.Equal(new[] { "Dlg1", "BackWall", "Dlg2" }, Children(Layer("UIDialog")));
            Assert.Equal(0.5f, wall.color.a);
            Bind("Dlg2").displayBehavior.HideUI();
            EngineLoop.Frame();
            Assert.Equal(new[] { "BackWall", "Dlg1", "Dlg2" }, Children(Layer("UIDialog")));
            Assert.Equal(0f, wall.color.a);
            // Skip(4) drops the Init and Display pairs of the two shows.
            Assert.Equal(new[] { "Dlg2.Hide", "Dlg1.FrontDesk" }, Calls.Skip(4));
            // A tap's work runs inside a frame: the destroy ends that frame, the front panel is chosen on the next.
            EngineLoop.Post(() => Bind("Dlg1").displayBehavior.DestroyUI());
            // Runs long enough for the destroy frame and the frame after it.
            EngineLoop.Run(2 / 30f);
            Assert.True(dlg1 == null);
            Assert.False(wall.gameObject.activeSelf);
            Assert.Equal(new[] { "Dlg2.Hide", "Dlg1.FrontDesk", "Dlg1.DestroyUI" }, Calls.Skip(4));
            // A destroyed panel is also removed from the store's dictionary.
            Assert.False(UIFrameRuntime.Get.frameStore.allUIDict.ContainsKey("Dlg1"));
        }

        [Fact]
        public void DestroyAllRemovesEveryPanel()
        {
            Show("Dlg1"); Show("Full"); Show("Q1");
            // The call goes through one panel's behaviour but removes the panels in every layer.
            Bind("Dlg1").displayBehavior.DestoryAllUI();
            EngineLoop.Frame();
            Assert.Empty(UIFrameRuntime.Get.frameStore.allUIDict);
            Assert.Empty(GameObject.Find("Canvas").GetComponentsInChildren<UIDisplay>(true));
            Assert.Equal(3, Calls.Count(c => c.EndsWith(".DestroyUI")));
        }

        [Fact]
        public void LayerTypesPlaceThePanelAndSetTheBackdrop()
        {
            Transform full = Show("Full");
            Assert.Same(Layer("FullScreen"), full.parent);
            // The backdrop moves to the layer of the newest panel, where it blocks no raycasts and
            // is tinted half-transparent red.
            Assert.Same(Layer("FullScreen"), UIFrameRuntime.Get.backWall.baffleRoot.parent);
            Assert.False(UIFrameRuntime.Get.backWall.baffleWall.raycastTarget);
            Assert.Equal(new Color(1, 0, 0, 0.5f), UIFrameRuntime.Get.backWall.baffleWall.color);
            Transform dlg1 = Show("Dlg1");
            // A dialog makes the backdrop catch raycasts again.
            Assert.True(UIFrameRuntime.Get.backWall.baffleWall.raycastTarget);
            // A focussing panel hides the stored panels of its layer.
            Transform focus = Show("Focus");
            Assert.False(dlg1.gameObject.activeSelf);
            // Only panels in the focus panel's own layer are hidden, so the full-screen panel
            // stays visible.
            Assert.True(focus.gameObject.activeSelf && full.gameObject.activeSelf);
            Bind("Focus").displayBehavior.HideUI();
            Assert.False(focus.gameObject.activeSelf);
        }

        [Fact]
        public void HidingAQueuedPanelHidesThePanelsQueuedAfterIt()
        {
            Transform q1 = Show("Q1"), q2 = Show("Q2");
            Assert.Same(Layer("Inform"), q1.parent);
            Bind("Q1").displayBehavior.HideUI();
            // Q2 was queued after Q1, so hiding Q1 hides Q2 as well.
            Assert.False(q1.gameObject.activeSelf || q2.gameObject.activeSelf);
            Show("Q2");
            Bind("Q2").displayBehavior.HideUI();
            // Once it is shown again, Q2 can be hidden on its own.
            Assert.False(q2.gameObject.activeSelf);
        }

        [Fact]
        public void HudsComeFromAPoolAndAreRecycled()
        {
            // Clears any HUDs that are left over, so a and b are the pool's first instances.
            HDMUI.UI.CloseAllHuds();
            var ui = Bind("Hud").displayBehavior;
            UIDisplay a = ui.ShowHUD("a"), b = ui.ShowHUD("b");
            Assert.NotSame(a, b);
            Assert.Same(Layer("Hud"), a.transform.parent);
            ui.CloseHud(a);
            Assert.False(a.gameObject.activeSelf);
            // The closed instance is handed out again instead of a new one.
            Assert.Same(a, ui.ShowHUD("c"));
            Assert.True(a.gameObject.activeSelf);
            UIFrameMessage.Get.AddUIMessage(new UIFrameMessageStruct { uiMessageID = "m" });
            // Both the closed and the open HUD receive m, as the two "Hud.Message m" entries show.
            UIFrameMessage.Get.ReadAllMessage();
            ui.CloseAllHuds();
            UIFrameMessage.Get.AddUIMessage(new UIFrameMessageStruct { uiMessageID = "n" });
            UIFrameMessage.Get.ReadAllMessage();
            EngineLoop.Frame();
            // After CloseAllHuds, n reaches no HUD and both instances are gone one frame later.
            Assert.True(a == null && b == null);
            Assert.Equal(new[] { "Hud.Init a", "Hud.Display", "Hud.Init b", "Hud.Display", "Hud.Clear", "Hud.Init c", "Hud.Display", "Hud.Message m", "Hud.Message m" }, Calls);
        }

        [Fact]
        public void MessagesGoToShownPanelsOnly()
        {
            Show("Dlg1"); Show("Dlg2");
            Bind("Dlg2").displayBehavior.HideUI();
            UIFrameMessage.Get.AddUIMessage(new UIFrameMessageStruct { uiMessageID = "m1" });
            UIFrameMessage.Get.AddUIMessage(new UIFrameMessageStruct { uiMessageID = "m2" });
            UIFrameMessage.Get.ReadAllMessage();
            // The hidden Dlg2 receives nothing, and Dlg1 receives the messages in the order they
            // were added.
            Assert.Equal(new[] { "Dlg1.Message m1", "Dlg1.Message m2" }, Calls.Where(c => c.Contains("Message")));
            Show("Dlg2");
            UIFrameMessage.Get.CreatPushTask();
            UIFrameMessage.Get.AddUIMessage(new UIFrameMessageStruct { uiMessageJson = "{\"x\":3}", uiMessageID = "m3" });
            // The push task delivers on another thread, so the test polls instead of reading the
            // log straight away.
            Assert.True(SpinWait(() => Calls.Contains("Dlg2.Message m3")));
            UIFrameMessage.Get.ClosePushTask();
            Assert.Contains("Dlg1.Message m3", Calls);
        }

        /// <summary>
        /// SpinUntil gives up after 2000 ms and returns false, so a delivery that never arrives
        /// fails the assert instead of hanging the test.
        /// </summary>
        static bool SpinWait(Func<bool> done) => System.Threading.SpinWait.SpinUntil(done, 2000);

        [Fact]
        public void ControlEventsReachThePanelsHandlersUntilItIsDestroyed()
        {
            Show("Dlg1");
            var view = Bind("Dlg1").view;
            EngineLoop.Click(view.hdm_Ok_Button.gameObject);
            view.hdm_Check_Toggle.isOn = true;
            Assert.Equal(new[] { "Dlg1.Button Ok", "Dlg1.Toggle True" }, Calls.Skip(2));
            Bind("Dlg1").displayBehavior.DestroyUI();
            view.hdm_Ok_Button.onClick.Invoke();
            // After the destroy, invoking onClick logs nothing, because the panel's handlers are
            // no longer hooked up.
            Assert.Equal(new[] { "Dlg1.Button Ok", "Dlg1.Toggle True", "Dlg1.DestroyUI" }, Calls.Skip(2));
        }

        [Fact]
        public void TheExamplePanelLogsEachStep()
        {
            // The example MonoBehaviour: its Start runs on the first frame and calls the (empty) ExamplesAPI.
            new GameObject("Examples").AddComponent<Examples>();
            EngineLoop.Frame();
            Show("Example");
            // A message with no fields set is still delivered, and ReadOnceMessage handles it.
            UIFrameMessage.Get.AddUIMessage(new UIFrameMessageStruct());
            UIFrameMessage.Get.ReadOnceMessage();
            Show("Dlg1");
            EngineLoop.Post(() => Bind("Dlg1").displayBehavior.DestroyUI());
            // Destroying Dlg1 brings Example to the front on the next frame.
            EngineLoop.Run(2 / 30f);
            Bind("Example").displayBehavior.HideUI();
            Show("Example");
            Bind("Example").displayBehavior.DestroyUI();
            // The six entries must follow the steps above in order.
            Assert.Equal(new[] { "UI显示时执行", "UI收到消息时执行", "UI前台时执行", "UI隐藏时执行", "UI显示时执行", "UI销毁时执行" },
                log.Where(l => l.StartsWith("UI") && l.EndsWith("执行")));
        }

        [Fact]
        public void APanelWithoutALifecycleScriptIsShownAndReported()
        {
            Transform panel = Show("NoLife");
            Assert.True(panel.gameObject.activeSelf);
            // The panel is still shown even though the report is logged.
            Assert.Contains("未检测到UI的生命周期脚本！", log);
        }

        [Fact]
        public void APanelThatIsNotInThePackageIsReported()
        {
            // A load failure is logged and ShowUI then throws.
            Assert.Throws<NullReferenceException>(() => Bind("Missing").displayBehavior.ShowUI());
            Assert.Contains(log, l => l.Contains("UI资源加载失败 Code:1 -- UI：Missing.prefab"));
            // The failed panel is never added to the store.
            Assert.Empty(UIFrameRuntime.Get.frameStore.allUIDict);
        }
    }
}
