/*
 * Uses the same wiring as the other building scripts, under the ZhenBaoZhai key. A click plays a
 * sound, enables the main view's background canvas group and opens the shop view for this
 * building. Touch pan and zoom are then switched off, and the camera is not moved because no
 * NavigateToTarget call is made.
 */
using UnityEngine;

public class BuildingZhenBaoZhai : MonoBehaviour
{
    Building building;
    MapCamera mapCamera;

    private void Awake()
    {
        building = GetComponent<Building>();
        mapCamera = GameObject.FindAnyObjectByType<MapCamera>();
        Building.buildings[MachineData.Buildings.ZhenBaoZhai] = building;
    }

    private void OnEnable()
    {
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
        AudioManager.PlayAudio("Build_ZhenBaoGe");
        DortaVan.UIFrame.UIAssets.Hdm_MainView.Item2.hdm_Bg_CanvasGroup.enabled = true;
        DortaVan.UIFrame.UIAssets.Hdm_ShangPuView.Item1.ShowUI(MachineData.Buildings.ZhenBaoZhai);
        mapCamera.EnableDisableZoomAndPan(false);
    }
}
