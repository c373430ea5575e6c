/*
 * Takes part in the UI display lifecycle, with an empty display step.
 */
using DortaVan.UIFrame;

public class Building_HUD : IUIDisplayLife
{
    public override void OnDisplay()
    {
    }
}
