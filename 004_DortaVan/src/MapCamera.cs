/*
 * Drives an orthographic map camera from touch input and keeps its view inside the current map
 * sprite. ChangeMap must run first: it activates one map root, and SetUpMap derives the zoom limit
 * and the camera's half-extents. A first-touch coroutine records per-frame finger movement in
 * delta, and a second-touch coroutine changes ZoomAmount from the pinch distance. Update applies
 * both and clamps the camera with FitWithinBoundaries.
 */
using DG.Tweening;
using MessageProtocol.Receive;
using System.Collections;
using UnityEngine;

public class MapCamera : MonoBehaviour
{
    /// <summary>
    /// 现在的地图
    /// </summary>
    public SpriteRenderer currentMap;
    public GameObject currentMapRoot;
    /// <summary>
    /// 养殖场地图
    /// </summary>
    public GameObject map0Root;
    public SpriteRenderer map0;
    /// <summary>
    /// 孵化场
    /// </summary>
    public GameObject map1Root;
    public SpriteRenderer map1;
    /// <summary>
    /// 商店
    /// </summary>
    public GameObject map2Root;
    public SpriteRenderer map2;
    /// <summary>
    /// 操作的相机
    /// </summary>
    public Camera mapCam;
    /// <summary>
    /// 进行缩放和平移
    /// </summary>
    public bool enableZoomAndPanning;
    /// <summary>
    /// 现在相机的大小
    /// </summary>
    public float ZoomAmount;
    /// <summary>
    /// 缩小最小值
    /// </summary>
    public float ZoomMin= 8;
    /// <summary>
    /// 放大最大值
    /// </summary>
    public float ZoomMax;
    /// <summary>
    /// 地图的边界
    /// </summary>
    public Vector2 mapSize;
    /// <summary>
    /// 现在相机边界的一半
    /// </summary>
    float halfWCam;
    float halfHCam;

    /// <summary>
    /// 操作面板
    /// </summary>
    MapControl control;
    /// <summary>
    /// 拖拽开始时，鼠标点击的位置
    /// </summary>
    Vector2 dragStartMouse;
    /// <summary>
    /// 拖拽的向量
    /// </summary>
    Vector3 delta;
     /// <summary>
     /// 缩放的协程
     /// </summary>
    Coroutine zoomCo;
    /// <summary>
    /// 拖拽的协程
    /// </summary>
    Coroutine panCo;

    void Awake()
    {
        // The actions are created and subscribed here so they exist when OnEnable calls
        // control.Enable.
        control = new MapControl();
        control.World.FirstTouchContact.started += PanStart;
        control.World.FirstTouchContact.canceled += PanEnd;
        control.World.SecondTouchContact.started += ZoomStart;
        control.World.SecondTouchContact.canceled += ZoomEnd;
        enableZoomAndPanning = true;
    }
    private void Start()
    {
    }

    void SetUpMap()
    {
        // ZoomMax is the largest orthographic size whose view fits the map both ways. For a 40x30
        // map at aspect 2, w = 15 and h = 10, so the camera starts at size 10 and its view is
        // exactly 40 wide.
        mapSize = currentMap.bounds.size;
        float w = currentMap.bounds.size.y / 2;

        float h = currentMap.bounds.size.x / 2 / mapCam.aspect;
        ZoomMax = Mathf.Min(w, h);
        mapCam.orthographicSize = ZoomMax;
        ZoomAmount = mapCam.orthographicSize;

        CalculateCamSize();
        FitWithinBoundaries();
    }

    private void OnEnable()
    {
        control.Enable();
    }

    private void OnDisable()
    {
        control.Disable();
    }
    private void Update()
    {
        if (currentMap == null) return;

        mapCam.orthographicSize = ZoomAmount;
        // The camera moves opposite to the finger, scaled by zoom, so at ZoomAmount 10 a 100-pixel
        // drag shifts it by 1 unit. delta keeps its last value until PanEnd zeroes it.
        mapCam.transform.position -= delta * 0.001f * ZoomAmount;
        FitWithinBoundaries();
    }

    #region 平移边界检测
    void PanStart(UnityEngine.InputSystem.InputAction.CallbackContext context)
    {
        panCo = StartCoroutine(_PanStart());
    }


    void PanEnd(UnityEngine.InputSystem.InputAction.CallbackContext context)
    {
        if (panCo != null)
        {
            StopCoroutine(panCo);
            delta = Vector2.zero;
        }
    }
    void ZoomStart(UnityEngine.InputSystem.InputAction.CallbackContext context)
    {
        zoomCo = StartCoroutine(_ZoomStart());
    }

    IEnumerator _PanStart()
    {
        dragStartMouse = control.World.FirstTouchPos.ReadValue<Vector2>();

        while (Application.isPlaying)
        {
            yield return new WaitForEndOfFrame();
            var currentMouse = control.World.FirstTouchPos.ReadValue<Vector2>();
            // This is the movement since the previous frame, because dragStartMouse advances every
            // frame.
            delta = -dragStartMouse + currentMouse;
            dragStartMouse = currentMouse;


        }
    }
    float zoomTouchDis;
    IEnumerator _ZoomStart()
    {
        var firstPos = control.World.FirstTouchPos.ReadValue<Vector2>();
        var secondPos = control.World.SecondTouchPos.ReadValue<Vector2>();
        zoomTouchDis = (-firstPos + secondPos).magnitude;

        while (Application.isPlaying)
        {
            yield return new WaitForEndOfFrame();
            firstPos = control.World.FirstTouchPos.ReadValue<Vector2>();
            secondPos = control.World.SecondTouchPos.ReadValue<Vector2>();

            var dis = (-firstPos + secondPos).magnitude;

            // Spreading the fingers gives a positive amount, which lowers ZoomAmount and zooms in.
            // For example, a distance going from 300 to 556 pixels lowers it by 1. Equal distances
            // leave it unchanged.
            float amount = (dis - zoomTouchDis) / 256;
            if (dis < zoomTouchDis)
            {
                ZoomAmount -= amount;
                ZoomAmount = Mathf.Clamp(ZoomAmount, ZoomMin, ZoomMax);
                CalculateCamSize();
            }
            else if (dis > zoomTouchDis)
            {
                ZoomAmount -= amount;
                ZoomAmount = Mathf.Clamp(ZoomAmount, ZoomMin, ZoomMax);
                CalculateCamSize();
            }
            zoomTouchDis = dis;
        }
    }
    void ZoomEnd(UnityEngine.InputSystem.InputAction.CallbackContext context)
    {
        if (zoomCo != null)
            StopCoroutine(zoomCo);
    }

    /// <summary>
    /// The half-extents come from the camera's current orthographicSize, so this must run after
    /// that size changes; FitWithinBoundaries reads them.
    /// </summary>
    void CalculateCamSize()
    {
        //相机宽高的一半
        halfHCam = mapCam.orthographicSize;
        halfWCam = mapCam.aspect * halfHCam;
    }

    /// <summary>
    /// Only the sprite's size is read, so the map is taken to be centered at the world origin. maxX
    /// holds the overshoot past the right edge as a negative value, and minX holds the overshoot
    /// past the left edge as a positive value. With halfW 20, halfWCam 5 and camera x 17, maxX is
    /// -2 and minX is 0, so x becomes 15.
    /// </summary>
    void FitWithinBoundaries()
    {
        var mapWidth = currentMap.bounds.size.x;
        var mapHeight = currentMap.bounds.size.y;

        float halfW = mapWidth / 2f;
        float halfH = mapHeight / 2f;


        float maxX = halfW - (mapCam.transform.position.x + halfWCam);
        float maxY = halfH - (mapCam.transform.position.y + halfHCam);
        maxX = Mathf.Min(maxX, 0f);
        maxY = Mathf.Min(maxY, 0f);

        float minX = -halfW - (mapCam.transform.position.x - halfWCam);
        float minY = -halfH - (mapCam.transform.position.y - halfHCam);
        minX = Mathf.Max(minX, 0f);
        minY = Mathf.Max(minY, 0f);

        mapCam.transform.position += new Vector3((maxX + minX), (maxY + minY), 0);
    }
    #endregion

    public void EnableDisableZoomAndPan(bool enable)
    {
        enableZoomAndPanning = enable;
        if (enableZoomAndPanning)
        {
            // Re-enabling stops every coroutine on this object, including a glide started by
            // NavigateToTarget.
            StopAllCoroutines();
            control.Enable();
        }
        else
        {
            control.Disable();
        }
    }
    /// <summary>
    /// 切换地图
    /// </summary>
    /// <param name="idx"></param>
    public void ChangeMap(int idx)
    {
        (SpriteRenderer, GameObject)[] maps = {
            (map0,map0Root),
            (map1, map1Root),
            (map2,map2Root)
        };
        // Only one map root is active at a time. idx must be 0, 1 or 2.
        if (currentMapRoot != null)
        {
            currentMapRoot.gameObject.SetActive(false);
        }
        currentMap = maps[idx].Item1;
        currentMapRoot = maps[idx].Item2;
        currentMapRoot.gameObject.SetActive(true);
        SetUpMap();
    }
    /// <summary>
    /// 滑动到对应的建筑物
    /// </summary>
    /// <param name="target"></param>
    public void NavigateToTarget(MachineData.Buildings target)
    {
        // The target must already be registered by its building script's Awake. The camera's own z
        // is kept, so only x and y change.
        var p = Building.buildings[target].targetBuilding.transform.position;
        navToTargetCo = StartCoroutine(NavigateToTarget(new Vector3(p.x, p.y, mapCam.transform.position.z)));
    }

    Coroutine navToTargetCo;
    IEnumerator NavigateToTarget(Vector3 target)
    {
        // The duration in seconds equals the squared distance, capped at 2: a target 1 unit away
        // takes 1 second, and one 3 units away is cut from 9 seconds to 2. A zero distance skips
        // the loop.
        float distance = (-mapCam.transform.position + target).sqrMagnitude;
        float totalTime = distance / 1f;
        totalTime = Mathf.Clamp(totalTime, 0, 2);
        float timeLeft = totalTime;
        while (timeLeft > 0)
        {
            var curPos = Vector3.Lerp(mapCam.transform.position, target, (totalTime - timeLeft) / totalTime);
            timeLeft -= Time.deltaTime;
            mapCam.transform.position = curPos;
            FitWithinBoundaries();
            yield return new WaitForEndOfFrame();
        }
    }
   
}
