/*
 * Uses the same wiring as the other building scripts, under the MeiShiFu key. A click plays a
 * sound, enables the main view's background canvas group and opens the shop view for this
 * building. Touch pan and zoom are then switched off without moving the camera, since no
 * NavigateToTarget call is made.
 */
using UnityEngine;

public class BuildingMeiShiFu : MonoBehaviour
{
    Building building;
    MapCamera mapCamera;

    private void Awake()
    {
        building = GetComponent<Building>();
        mapCamera = GameObject.FindAnyObjectByType<MapCamera>();
        Building.buildings[MachineData.Buildings.MeiShiFu] = building;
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
        AudioManager.PlayAudio("Build_MeiShiFang");
        DortaVan.UIFrame.UIAssets.Hdm_MainView.Item2.hdm_Bg_CanvasGroup.enabled = true;
        DortaVan.UIFrame.UIAssets.Hdm_ShangPuView.Item1.ShowUI(MachineData.Buildings.MeiShiFu);
        mapCamera.EnableDisableZoomAndPan(false);
    }
}
