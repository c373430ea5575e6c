// Stands in for Unity's built-in components and assets: Camera, Canvas, renderers, Sprite/Texture2D, Animator, Animation, audio, colliders.
using System;
using System.Linq;

namespace UnityEngine
{
    // An orthographic camera: orthographicSize world units from the screen's centre to its top edge.
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        /// <summary>
        /// This also falls back to an object named Main Camera and does not check whether the
        /// camera is enabled. Unity returns only an enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main => (GameObject.FindGameObjectWithTag("MainCamera") ?? GameObject.Find("Main Camera"))?.GetComponent<Camera>();
        public int pixelHeight => Screen.height;
        public float aspect => (float)Screen.width / Screen.height;
        public int scaledPixelWidth => Screen.width;
        float UnitsPerPixel => orthographicSize * 2f / Screen.height;
        public Vector3 ScreenToWorldPoint(Vector3 p) => transform.position + transform.rotation * new Vector3((p.x - Screen.width / 2f) * UnitsPerPixel, (p.y - Screen.height / 2f) * UnitsPerPixel, p.z);
        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            var local = Quaternion.Inverse(transform.rotation) * (w - transform.position);
            return new Vector3(local.x / UnitsPerPixel + Screen.width / 2f, local.y / UnitsPerPixel + Screen.height / 2f, local.z);
        }
    }

    public class Canvas : Behaviour { }
    public class CanvasGroup : Behaviour { public float alpha = 1f; public bool interactable = true; }
    public class CanvasRenderer : Component { }
    public struct Bounds
    {
        public Vector3 center, size;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
    }
    public class Renderer : Component { public bool enabled = true; public Material sharedMaterial; }
    // A sprite covers its pixel size over pixelsPerUnit world units, times the object's scale.
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        /// <summary>
        /// These bounds are centred on the transform's position whatever the pivot, and rotation is
        /// ignored; Unity's bounds follow the pivot and the rotated sprite.
        /// </summary>
        public Bounds bounds => new(transform.position, sprite == null ? Vector3.zero : Vector3.Scale(transform.lossyScale, (Vector3)sprite.rect.size / sprite.pixelsPerUnit));
    }

    public class Texture : Object { public int width, height; }
    public enum TextureFormat { RGBA32 = 4, ARGB32 = 5 }
    // A texture holds RGBA pixels, rows from the top: LoadImage decodes a PNG or JPEG, EncodeToPNG writes a PNG.
    public class Texture2D : Texture
    {
        byte[] pixels;
        Texture2D() { }
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) { this.width = width; this.height = height; name = ""; }
        public bool LoadImage(byte[] data)
        {
            try
            {
                var image = StbImageSharp.ImageResult.FromMemory(data, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
                (width, height, pixels) = (image.Width, image.Height, image.Data);
                return true;
            }
            catch (InvalidOperationException)
            {
                pixels = null; width = height = 8;
                return false;
            }
        }
        /// <summary>
        /// This zeroes the whole buffer and ignores all three arguments, whereas Unity copies
        /// pixels from the screen.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) => pixels = new byte[width * height * 4];
        public void Apply() { }
        public byte[] EncodeToPNG()
        {
            var o = new System.IO.MemoryStream();
            new StbImageWriteSharp.ImageWriter().WritePng(pixels ?? new byte[width * height * 4], width, height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, o);
            return o.ToArray();
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect;
        public Vector2 pivot;
        public float pixelsPerUnit = 100f;
        /// <summary>
        /// The pivot is kept as passed, normalised to the rect, whereas Unity's Sprite.pivot
        /// reports it in pixels.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new() { texture = texture, rect = rect, pivot = pivot, name = texture?.name ?? "" };
    }
    public class Material : Object { }

    // Nothing is animated: Play does nothing.
    public class RuntimeAnimatorController : Object { }
    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
        public void Play(string stateName, int layer = -1, float normalizedTime = 0f) { }
    }
    public class Animation : Behaviour { }
    public class AudioClip : Object { }

    public class Collider : Component { }
    public class Collider2D : Behaviour { }
    public class Collision { }
    public class Collision2D { }
}

namespace UnityEngine.U2D
{
    public class SpriteAtlas : Object
    {
        public Sprite[] sprites = Array.Empty<Sprite>();
        public int spriteCount => sprites.Length;
        /// <summary>
        /// This returns the stored sprite itself, whereas Unity's GetSprite returns a new clone of
        /// it.
        /// </summary>
        public Sprite GetSprite(string name) => sprites.FirstOrDefault(s => s != null && s.name == name);
    }
}
