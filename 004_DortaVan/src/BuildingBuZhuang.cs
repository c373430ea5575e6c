/*
 * Wires one map building. Awake registers the sibling Building under the BuZhuang key so the
 * camera can find it, and onClick is set only while this script is enabled. A click plays a sound,
 * shows the main view's background, opens the workshop view on index 0, glides the camera to the
 * building and turns off touch pan and zoom.
 */
using UnityEngine;

public class BuildingBuZhuang: MonoBehaviour
{
    Building building;
    MapCamera mapCamera;

    private void Awake()
    {
        building = GetComponent<Building>();
        mapCamera = GameObject.FindAnyObjectByType<MapCamera>();
        Building.buildings[MachineData.Buildings.BuZhuang] = building;
    }

    private void OnEnable()
    {
        // This is a plain assignment, so it replaces any other handler on the shared Building.
        building.onClick = ShowBuildingView;
    }

    private void OnDisable()
    {
        building.onClick = null;
    }

    private void Update()
    {

    }

    void ShowBuildingView()
    {
        AudioManager.PlayAudio("Build_BuZhuang");
        DortaVan.UIFrame.UIAssets.Hdm_MainView.Item2.hdm_Bg_CanvasGroup.enabled = true;
        DortaVan.UIFrame.UIAssets.Hdm_WorkShopView.Item1.ShowUI(0);
        mapCamera.NavigateToTarget(MachineData.Buildings.BuZhuang);
        mapCamera.EnableDisableZoomAndPan(false);
    }
}
