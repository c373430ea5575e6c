/*
 * Plays frame animations from sprite atlases on either a UI Image or a SpriteRenderer. A frame is
 * looked up by name: the prefix for the current atlas followed by the frame number, so prefix
 * "walk" at frame 2 asks for "walk2". OnEnable finds or adds the target component and shows the
 * current frame. Update advances one frame each time the accumulated time exceeds Speed.
 * ChangeAnimation switches the atlas and restarts from frame 0.
 */
using UnityEngine;
using UnityEngine.U2D;
using UnityEngine.UI;

public class SwitchSpriteAtlasImageAni : MonoBehaviour
{
    [Header("图片组件类型")]
    public ImageAniType type;

    [Header("是否循环")]
    public bool isLoop = true;

    [Header("播放速度")]
    public float Speed = 0.05f;

    [Header("每次循环的间隔时间")]
    public float loopWaitTime = 0f;

    [Header("不循环时的播放次数")]
    public int playNum = 0;

    [Header("动画下标")]
    public int SpriteAtlasIndex = 0;

    public SpriteAtlas[] spriteAtlases;

    public string[] imagePrefixs;

    SpriteRenderer SpriteRenderer;

    Image Image;

    int index = 0;
    float addTime = 0;

    bool isWait = false;

    void OnEnable()
    {
        if (type == ImageAniType.ImageAni)
        {
            Image = GetComponent<Image>();
            if (Image == null)
            {
                Image = gameObject.AddComponent<Image>();
            }

            if (spriteAtlases == null || spriteAtlases.Length == 0) return;
            Image.sprite = spriteAtlases[SpriteAtlasIndex].GetSprite(imagePrefixs[SpriteAtlasIndex] + index);
        }
        else if (type == ImageAniType.SpriteRenderAni)
        {
            SpriteRenderer = GetComponent<SpriteRenderer>();

            if (SpriteRenderer == null)
            {
                SpriteRenderer = gameObject.AddComponent<SpriteRenderer>();
            }

            if (spriteAtlases == null || spriteAtlases.Length == 0) return;
            SpriteRenderer.sprite = spriteAtlases[SpriteAtlasIndex].GetSprite(imagePrefixs[SpriteAtlasIndex] + index);
        }

    }

    private void Update()
    {
        if (spriteAtlases == null || spriteAtlases.Length == 0) return;

        // Time accumulates only while looping or before the first full pass, so a non-looping clip
        // whose playNum starts at 1 or more never advances.
        if (isLoop || playNum < 1)
        {
            addTime += Time.deltaTime;
        }

        if (isWait)
        {
            if (addTime > loopWaitTime)
            {
                isWait = false;
                addTime = 0f;
            }
            return;
        }

        if (addTime > Speed)
        {
            addTime = 0f;
            SetSprite();
            index += 1;
            // The atlas's sprite count is used as the frame count, so frame names must be numbered
            // from 0 to count-1.
            if (index == spriteAtlases[SpriteAtlasIndex].spriteCount)
            {
                index = 0;
                playNum += 1;
                if (!isLoop)
                {
                    // When a one-shot clip finishes, it hands over to atlas 0, looping at the
                    // default speed.
                    ChangeAnimation(0, 0.05f, true);
                }

                if (loopWaitTime > 0)
                {
                    // index is already back at 0, so the first frame stays on screen during the
                    // wait before the next pass.
                    SetSprite();
                    isWait = true;
                }
            }
        }
    }

    void SetSprite()
    {
        if (type == ImageAniType.ImageAni)
        {
            Image.sprite = spriteAtlases[SpriteAtlasIndex].GetSprite(imagePrefixs[SpriteAtlasIndex] + index);
        }
        else if (type == ImageAniType.SpriteRenderAni)
        {
            SpriteRenderer.sprite = spriteAtlases[SpriteAtlasIndex].GetSprite(imagePrefixs[SpriteAtlasIndex] + index);
        }
    }

    public void ChangeAnimation(int Index, float speed = 0.05f, bool loop = true)
    {
        SpriteAtlasIndex = Index;
        index = 0;
        Speed = speed;
        isLoop = loop;
        playNum = 0;
    }
}
