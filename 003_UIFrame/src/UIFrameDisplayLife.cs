/*
 * Lifecycle script in the global namespace with an empty OnDisplay.
 */
using DortaVan.UIFrame;

public class UIFrameDisplayLife :IUIDisplayLife
{
    public override void OnDisplay()
    {
    }
}
