using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DortaVan.Hotfix;
using DortaVan.UIFrame;
using UnityEngine;
using UnityEngine.UI;
using YooAsset;

namespace Tests.UIFrame
{
    /// <summary>The test panels' binding, as 004's generated Auto* classes: fields by position in UIDisplay.components.</summary>
    public class AutoTestPanel : UIFrameComponent
    {
        /// <summary>
        /// The fields follow the order of UIDisplay.components in the test prefabs: index 0 is Ok,
        /// index 1 is Check.
        /// </summary>
        public Button hdm_Ok_Button;
        public Toggle hdm_Check_Toggle;
        public void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            // A null list leaves both fields unset.
            if (list != null)
            {
                hdm_Ok_Button = (Button)list[0].componentList[0];
                hdm_Check_Toggle = (Toggle)list[1].componentList[0];
            }
        }
    }

    /// <summary>A panel lifecycle that logs each call of the frame as "call Panel.Step" (the log, not a static list,
    /// since the hot-update tests load a second copy of this assembly, whose type the prefab reader may pick).</summary>
    public class TestPanelLife : IUIDisplayLife
    {
        /// <summary>
        /// Calls are logged, so tests read them from Debug.LogWritten, prefixed with "call " and
        /// the panel's object name.
        /// </summary>
        void Add(string s) => Debug.Log("call " + gameObject.name + "." + s);
        public override void OnDisplay() => Add("Display");
        public override void OnInitData(params object[] initData) => Add("Init " + string.Join(",", initData));
        public override void OnUpdate(params object[] updateData) => Add("Update " + string.Join(",", updateData));
        public override void OnHide() => Add("Hide");
        public override void OnFrontDesk() => Add("FrontDesk");
        public override void OnDestroyUI() => Add("DestroyUI");
        public override void OnClear() => Add("Clear");
        public override void OnMessage(UIFrameMessageStruct message) => Add("Message " + message.uiMessageID);
        public override void OnButtonEvent(Component UI) => Add("Button " + UI.name);
        public override void OnToggleEvent(Component UI, bool value) => Add("Toggle " + value);
        /// <summary>
        /// The open action runs at once, which lets the tests check it without running frames.
        /// </summary>
        public override void OnOpenAE(Action action = null) { GetComponent<Animator>().Play("Open"); action?.Invoke(); }
        /// <summary>
        /// The close action runs 0.25 s later, so the tests run the loop past that before
        /// asserting.
        /// </summary>
        public override void OnCloseAE(Action action = null) { GetComponent<Animator>().Play("Close"); StartCoroutine(After(action)); }
        IEnumerator After(Action action) { yield return new WaitForSeconds(0.25f); action?.Invoke(); }
    }

    /// <summary>The scene as the Player makes it, and the test panels' prefabs in a package loaded in EditorSimulateMode.</summary>
    public static class UIFrameScene
    {
        /// <summary>
        /// Built once and shared by every test, so the prefabs are written only on the first Start.
        /// </summary>
        static ResourcePackage package;

        /// <summary>
        /// Every panel gets an Ok child with Image and Button and a Check child with Toggle, in the
        /// order that AutoTestPanel reads them.
        /// </summary>
        static string Prefab(string name, string fields = "", string life = "Tests.UIFrame.TestPanelLife") =>
            $"{name} : DortaVan.UIFrame.UIDisplay {life} Animator\n" +
            "  components = [{target: @Ok, componentList: [@Ok:Button]}, {target: @Check, componentList: [@Check:Toggle]}]\n" +
            fields + $"{name}/Ok : Image Button\n{name}/Check : Toggle\n";

        public static void Start()
        {
            // The reset clears the scene, so the canvas and camera are made again on every start.
            EngineLoop.Reset();
            new GameObject("Canvas").AddComponent<Canvas>();
            new GameObject("Main Camera").AddComponent<Camera>();
            if (package == null)
            {
                string dir = Path.Combine(Path.GetTempPath(), "uiframe-tests-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                var prefabs = new Dictionary<string, string>
                {
                    ["Dlg1"] = Prefab("Dlg1"),
                    ["Dlg2"] = Prefab("Dlg2", "  backGroundType = Translucent\n"),
                    ["Focus"] = Prefab("Focus", "  showType = Focussing\n"),
                    ["Q1"] = Prefab("Q1", "  wrapperType = inform\n  showType = Queue\n"),
                    ["Q2"] = Prefab("Q2", "  wrapperType = inform\n  showType = Queue\n"),
                    ["Full"] = Prefab("Full", "  wrapperType = FullScreen\n  pierceType = Penetrate\n  backGroundType = Custom\n  backGroundColor = (1, 0, 0, 0.5)\n"),
                    ["Hud"] = Prefab("Hud", "  wrapperType = HUD\n"),
                    ["Example"] = Prefab("Example", "", "DortaVan.UIFrame.ExamplesPrefabLift"),
                    ["NoLife"] = "NoLife : DortaVan.UIFrame.UIDisplay\n  components = []\n",
                };
                foreach (var p in prefabs) File.WriteAllText(Path.Combine(dir, p.Key + ".prefab"), p.Value);
                YooAssets.SimulateFolders["uiframe-tests"] = new() { dir };
                package = YooAssets.CreatePackage("uiframe-tests");
                package.InitializeAsync(EPlayMode.EditorSimulateMode);
                // One frame lets the simulate-mode initialization finish before the package is
                // used.
                EngineLoop.Frame();
            }
            // Set on every start because this field is static and other tests set their own
            // package.
            VALVIVOAssetsLoad.assetsPackage = package;
            // Drops message handlers left by the previous test's panels.
            UIFrameMessage.Get.uiMessageAction = null;
        }

        /// <summary>Binds a panel as UIAssets' getters do.</summary>
        public static (UIDisplayBehavior displayBehavior, AutoTestPanel view) Bind(string name)
        {
            AutoTestPanel view = null;
            return HDMUI.UI.BindUIBehavior(ref view, name);
        }

        public static Transform Layer(string name) => GameObject.Find("Canvas").transform.Find(name);

        /// <summary>
        /// The names of the direct children, in sibling order.
        /// </summary>
        public static string[] Children(Transform t) => Enumerable.Range(0, t.childCount).Select(i => t.GetChild(i).name).ToArray();
    }
}
