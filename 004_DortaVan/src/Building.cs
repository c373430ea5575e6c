/*
 * Turns a sprite from the map art into a clickable building. Start moves this object onto the
 * sprite and re-parents the sprite under it. Pointer enter and exit swap the sprite's color and
 * shared material between highlight and normal, and a press invokes onClick, which a per-building
 * script on the same object assigns. Update pins the optional HUD to the sprite's screen point
 * through the MapCamera's camera.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using static MachineData;
using DG.Tweening;
using UnityEngine.EventSystems;

public class Building : MonoBehaviour,IPointerEnterHandler,IPointerExitHandler,IPointerDownHandler
{
    public Material normalBuildingMat;
    public Color normalColor;
    public Material hightLightBuildingMat;
    public Color hightLightColor;
    public Action onClick;


    [Header("美术同事给的prefab中的建筑")] public SpriteRenderer targetBuilding;
    [Header("HUD offset")]
    public Vector2 HudBrandOffSet = new Vector2(150,50);
    public Vector3 HUDBubblesOffset =new Vector2(0,0);
    public Vector3 HUDBubblesOffset1 = new Vector2(0, 0);


    public RectTransform HUD;
    MapCamera mapCamera;

    /// <summary>
    /// Registry keyed by building kind. The per-building scripts write it in Awake and
    /// MapCamera.NavigateToTarget reads it; a second registration for the same key replaces the
    /// first.
    /// </summary>
    public static Dictionary<Buildings,Building> buildings = new Dictionary<Buildings, Building>();
   
    void Start()
    {
        // The move comes before the parenting, so the sprite keeps its world position and this
        // object sits exactly on it.
        transform.position = targetBuilding.transform.position;
        targetBuilding.transform.parent = transform;
        mapCamera = GameObject.FindAnyObjectByType<MapCamera>();
    }

    private void Update()
    {
        if (HUD != null)
        {
            Vector3 p = mapCamera.mapCam.WorldToScreenPoint(targetBuilding.transform.position);
            HUD.position = p;
        }
    }

    private void OnEnable()
    {
        if (HUD != null)
        {
            HUD.gameObject.SetActive(true);
        }
    }

    private void OnDisable()
    {
        if (HUD != null)
        {
            HUD.gameObject.SetActive(false);
        }
    }

    void IPointerDownHandler.OnPointerDown(PointerEventData eventData)
    {
        onClick?.Invoke();
    }

    void IPointerEnterHandler.OnPointerEnter(PointerEventData eventData)
    {
        HightLightBuilding();
    }

    void IPointerExitHandler.OnPointerExit(PointerEventData eventData)
    {
        NormalBuilding();
    }

    void NormalBuilding()
    {
        targetBuilding.color = normalColor;
        targetBuilding.sharedMaterial = normalBuildingMat;
    }

    void HightLightBuilding()
    {
        targetBuilding.color = hightLightColor;
        targetBuilding.sharedMaterial = hightLightBuildingMat;
    }

}
