/*
 * Scene-persistent singleton that prepares the layer structure the framework draws into. Awake
 * finds the GameObject named "Canvas", reuses or creates its layer children with fixed anchors,
 * adds a hidden BackWall mask image, keeps the canvas across scene loads and creates the
 * frameStore that UIDisplayBehavior queries by UI name. Get finds the instance by a scene search
 * on first use and caches it. HDMUI.UI adds this component before UIDisplayBehavior, so Awake has
 * already run when the behavior first reads Get.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DortaVan.UIFrame
{
    public class UIFrameRuntime: MonoBehaviour
    {
        /// <summary>
        /// UI框架装载器
        /// </summary>
        static UIFrameRuntime uIFrameRuntime;
        #region UI框架需实体保留
        /// <summary>
        /// UI境界绑定
        /// </summary>
        public UnityEngine.Canvas canvas
        {
            get; private set;
        }
        /// <summary>
        /// UI境界绑定
        /// </summary>
        readonly string CANVAS = "Canvas";

        #region UI层级名：可支持重写
        /// <summary>
        /// UI预制体（默认加载层）
        /// </summary>
        readonly string UIDIALOG = "UIDialog";
        /// <summary>
        /// UI-界面元素
        /// </summary>
        readonly string UIFIXATION = "Fixation";
        /// <summary>
        /// UI-高层级
        /// </summary>
        readonly string FULLSCREEN = "FullScreen";
        /// <summary>
        /// UI-高层级
        /// </summary>
        readonly string INFORM = "Inform";
        /// <summary>
        /// UI-高层级
        /// </summary>
        readonly string AWARD = "Award";
        /// <summary>
        /// 遮罩层
        /// </summary>
        readonly string BACKWALL = "BackWall";
        /// <summary>
        /// HUD层级
        /// </summary>
        readonly string HUD = "Hud";
        #region 层级实体对象
        /// <summary>
        /// HUD层级
        /// </summary>
        public GameObject hud { get; private set; }
        /// <summary>
        ///  界面元素
        /// </summary>
        public GameObject fixation  { get; private set; }
        /// <summary>
        ///  高层级
        /// </summary>
        public GameObject fullScreen  { get; private set; }
        /// <summary>
        ///  信息层级
        /// </summary>
        public GameObject inform  { get; private set; }
        /// <summary>
        /// 奖励层
        /// </summary>
        public GameObject dialog  { get; private set; }
        /// <summary>
        /// 奖励层
        /// </summary>
        public GameObject award  { get; private set; }
        /// <summary>
        /// 遮罩层
        /// </summary>
        public (Transform baffleRoot  , Image baffleWall) backWall { get; set; }

        /// <summary>
        /// 可修改位置：UIFrame存储构造
        /// </summary>
        public UIFrameStoreExpand frameStore { get; set; }
        #endregion
        #endregion
        public static UIFrameRuntime Get
        {
            get
            {
                // Unity's == null is also true for a destroyed instance. When no instance is
                // found, Get returns null and searches again on the next access.
                if (uIFrameRuntime == null)
                {
                    uIFrameRuntime = FindObjectOfType(typeof(UIFrameRuntime)) as UIFrameRuntime;
                }
                return uIFrameRuntime;
            }
        }
        #endregion
        void Awake()
        {
            try
            {
                // GameObject.Find sees only active objects. If no active "Canvas" exists, this
                // line throws, the catch logs the error and every assignment below, including
                // frameStore, is skipped.
                canvas = GameObject.Find(CANVAS).GetComponent<Canvas>();

                // Transform.Find looks for a direct child with that name. An existing layer keeps
                // its own layout, and only missing layers are created. New layers are appended in
                // this order, so later ones draw above earlier ones.
                hud = canvas.transform.Find(HUD)?.gameObject ?? CreatUIChild(HUD, new Vector4(0, 0, 1, 1));
                fixation = canvas.transform.Find(UIFIXATION)?.gameObject ?? CreatUIChild(UIFIXATION, new Vector4(0, 0, 1, 1));
                fullScreen = canvas.transform.Find(FULLSCREEN)?.gameObject ?? CreatUIChild(FULLSCREEN, new Vector4(0, 0, 1, 1));
                // The Vector4 packs anchorMin as (x, y) and anchorMax as (z, w). Inform spans 0.5
                // to 0.9 on both axes, which is the area up and right of centre. Dialog and Award
                // span the central 80%.
                inform = canvas.transform.Find(INFORM)?.gameObject ?? CreatUIChild(INFORM, new Vector4(0.5f, 0.5f, 0.9f, 0.9f));
                dialog = canvas.transform.Find(UIDIALOG)?.gameObject ?? CreatUIChild(UIDIALOG, new Vector4(0.1f, 0.1f, 0.9f, 0.9f));
                award = canvas.transform.Find(AWARD)?.gameObject ?? CreatUIChild(AWARD, new Vector4(0.1f, 0.1f, 0.9f, 0.9f));
                //BaffleWall
                backWall = BaffleWall(canvas.transform, BACKWALL);
                // This keeps the canvas GameObject across scene loads; Unity applies this only to
                // root objects, so the Canvas must sit at the scene root.
                UnityEngine.Object.DontDestroyOnLoad(canvas);
                //默认区域
                frameStore = new UIFrameStoreExpand();
            }
            catch (System.Exception e)
            {
                UIFrame.LogError("UI框架层级处理失败，请尝试检查【 Canvas 】或 【Main Camera】！", e, LogSystem.UIModle);
            }
        }

        #region 私有方法构造
        /// <summary>
        /// UI层级的下一层级
        /// </summary>
        /// <param name="childName">层级名：Canvas结构中若存在则跳过</param>
        /// <param name="vector">层级位置：（预创建层级防止破坏设计）</param>

        GameObject CreatUIChild(string childName, Vector4 vector)
        {
            GameObject gameObject = new GameObject(childName);
            gameObject.transform.SetParent(this.canvas.transform);
            gameObject.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
            gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            gameObject.transform.localRotation = Quaternion.identity;
            //添加UGUI核心组件
            RectTransform rectTransform = gameObject.AddComponent<CanvasRenderer>().gameObject.AddComponent<RectTransform>();
            rectTransform.anchorMin = new Vector2(vector.x, vector.y);
            rectTransform.anchorMax = new Vector2(vector.z, vector.w);
            // Zero offsets make the rect fill exactly its anchor box. For example, anchors (0.1,
            // 0.1)–(0.9, 0.9) on a 1000×500 canvas give a centred 800×400 rect.
            rectTransform.offsetMax = new Vector2(0.0f, 0.0f);
            rectTransform.offsetMin = new Vector2(0.0f, 0.0f);
            return gameObject;
        }
        /// <summary>
        /// 遮罩对象总定位
        /// </summary>
        /// <param name="parent">遮罩放置位置：UI层级目录与图层和深度位置绑定</param>
        /// <param name="childName">层级名：Canvas结构中若存在则跳过</param>
        /// <returns></returns>
        (Transform baffleRoot, Image baffleWall) BaffleWall(Transform parent, string childName)
        {
            GameObject gameObject = new GameObject(childName);
            gameObject.transform.SetParent(parent);
            gameObject.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
            gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            //添加UGUI核心组件
            RectTransform rectTransform = gameObject.AddComponent<CanvasRenderer>().gameObject.AddComponent<RectTransform>();
            Image image = gameObject.AddComponent<Image>();
            image.color = new Color(0f,0f,0f, 0f);
            // Centre anchors with a sizeDelta of five times the camera's pixel size make the mask
            // reach far past the screen edges; a 1920×1080 view gives a centred 9600×5400 rect.
            // Camera.main must exist, or this throws inside Awake's try.
            rectTransform.anchorMin = new Vector2(0.5f, 0.5f);
            rectTransform.anchorMax = new Vector2(0.5f, 0.5f);
            rectTransform.offsetMax = new Vector2(0.0f, 0.0f);
            rectTransform.offsetMin = new Vector2(0.0f, 0.0f);
            rectTransform.sizeDelta = new Vector2(Camera.main.scaledPixelWidth*5, Camera.main.pixelHeight*5);
            // The mask starts fully transparent and inactive.
            gameObject.gameObject.SetActive(false);
            return (gameObject.transform, image);
        }
        #endregion
    }
}
