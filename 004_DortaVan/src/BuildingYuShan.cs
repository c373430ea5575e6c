/*
 * Uses the same wiring as the other building scripts, under the YuShan key. A click plays a sound,
 * enables the main view's background canvas group and opens the workshop view on index 1. It then
 * glides the camera to this building, which Awake registered in Building.buildings, and turns
 * touch pan and zoom off.
 */
using UnityEngine;
using static UnityEngine.GraphicsBuffer;

public class BuildingYuShan : MonoBehaviour
{
    Building building;
    MapCamera mapCamera;

    private void Awake()
    {
        building = GetComponent<Building>();
        mapCamera = GameObject.FindAnyObjectByType<MapCamera>();
        Building.buildings[MachineData.Buildings.YuShan] = building;
    }

    private void OnEnable()
    {
        building.onClick = ShowBuildingView;
    }

    private void OnDisable()
    {
        building.onClick = null;
    }


    void ShowBuildingView()
    {
        AudioManager.PlayAudio("Build_YuShan");
        DortaVan.UIFrame.UIAssets.Hdm_MainView.Item2.hdm_Bg_CanvasGroup.enabled = true;
        DortaVan.UIFrame.UIAssets.Hdm_WorkShopView.Item1.ShowUI(1);
        mapCamera.NavigateToTarget(MachineData.Buildings.YuShan);
        mapCamera.EnableDisableZoomAndPan(false);
    }
}
