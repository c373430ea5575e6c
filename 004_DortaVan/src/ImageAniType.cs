/// <summary>
/// Two animation targets: a UI image, or a sprite renderer.
/// </summary>
public enum ImageAniType
{
    ImageAni = 0,
    SpriteRenderAni = 1,
}
