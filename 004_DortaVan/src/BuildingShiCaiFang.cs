/*
 * Uses the same wiring as the other building scripts, under the ShiCaiFang key. A click plays a
 * sound, enables the main view's background canvas group and opens the workshop view on index 2.
 * It then glides the camera to this building, which works only because Awake has registered it,
 * and switches touch pan and zoom off.
 */
using UnityEngine;
using static UnityEngine.GraphicsBuffer;

public class BuildingShiCaiFang : MonoBehaviour
{
    Building building;
    MapCamera mapCamera;

    private void Awake()
    {
        building = GetComponent<Building>();
        mapCamera = GameObject.FindAnyObjectByType<MapCamera>();
        Building.buildings[MachineData.Buildings.ShiCaiFang] = building;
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
        AudioManager.PlayAudio("Build_ShiCaiFang");
        DortaVan.UIFrame.UIAssets.Hdm_MainView.Item2.hdm_Bg_CanvasGroup.enabled = true;
        DortaVan.UIFrame.UIAssets.Hdm_WorkShopView.Item1.ShowUI(2);
        mapCamera.NavigateToTarget(MachineData.Buildings.ShiCaiFang);
        mapCamera.EnableDisableZoomAndPan(false);
    }
}
