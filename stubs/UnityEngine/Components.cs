// Stands in for Unity's built-in components and assets: Camera, Canvas, renderers, Sprite/Texture2D, Animator, Animation, audio, colliders.
using System;
using System.Linq;

namespace UnityEngine
{
    // An orthographic camera: orthographicSize world units from the screen's centre to its top edge.
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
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
        public Bounds bounds => new(transform.position, sprite == null ? Vector3.zero : Vector3.Scale(transform.lossyScale, (Vector3)sprite.rect.size / sprite.pixelsPerUnit));
    }

    public class Texture : Object { public int width, height; }
    public enum TextureFormat { RGBA32 = 4, ARGB32 = 5 }
    // A texture keeps the bytes it was loaded from (only a PNG/JPEG size header is read) and the pixels set on it.
    public class Texture2D : Texture
    {
        [NonSerialized] byte[] raw;
        Color[] pixels;
        Texture2D() { }
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) { this.width = width; this.height = height; name = ""; }
        public bool LoadImage(byte[] data)
        {
            raw = null; pixels = null;
            if (data != null && data.Length > 24 && data[0] == 0x89 && data[1] == 'P')
            {
                width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19]; height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
                raw = data; return true;
            }
            for (int i = 2; data != null && data.Length > 3 && data[0] == 0xFF && data[1] == 0xD8 && i + 8 < data.Length;)
            {
                if (data[i] != 0xFF) { i++; continue; }
                byte m = data[i + 1];
                if (m >= 0xC0 && m <= 0xC3) { height = (data[i + 5] << 8) | data[i + 6]; width = (data[i + 7] << 8) | data[i + 8]; raw = data; return true; }
                i += 2 + ((data[i + 2] << 8) | data[i + 3]);
            }
            width = height = 8;
            return false;
        }
        public void ReadPixels(Rect source, int destX, int destY) { raw = null; pixels = new Color[width * height]; }
        public void Apply() { }
        public byte[] EncodeToPNG() => raw ?? Png.Encode(width, height, pixels ?? new Color[width * height]);
    }
    // Writes RGBA pixels as a PNG (unfiltered, zlib-compressed rows).
    static class Png
    {
        static uint[] table;
        static uint Crc(byte[] d)
        {
            if (table == null) { table = new uint[256]; for (uint n = 0; n < 256; n++) { uint c = n; for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1; table[n] = c; } }
            uint r = 0xFFFFFFFF; foreach (var b in d) r = table[(r ^ b) & 0xFF] ^ (r >> 8); return r ^ 0xFFFFFFFF;
        }
        static byte[] BE(int v) => new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };
        static void Chunk(System.IO.Stream o, string type, byte[] data)
        {
            var buf = System.Text.Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            o.Write(BE(data.Length)); o.Write(buf); o.Write(BE((int)Crc(buf)));
        }
        internal static byte[] Encode(int w, int h, Color[] px)
        {
            var o = new System.IO.MemoryStream();
            o.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A });
            Chunk(o, "IHDR", BE(w).Concat(BE(h)).Concat(new byte[] { 8, 6, 0, 0, 0 }).ToArray());
            var z = new System.IO.MemoryStream();
            using (var zs = new System.IO.Compression.ZLibStream(z, System.IO.Compression.CompressionLevel.Fastest, true))
                for (int y = h - 1; y >= 0; y--)
                {
                    zs.WriteByte(0);
                    for (int x = 0; x < w; x++) { Color32 c = px[y * w + x]; zs.Write(new[] { c.r, c.g, c.b, c.a }); }
                }
            Chunk(o, "IDAT", z.ToArray());
            Chunk(o, "IEND", Array.Empty<byte>());
            return o.ToArray();
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect;
        public Vector2 pivot;
        public float pixelsPerUnit = 100f;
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
        public Sprite GetSprite(string name) => sprites.FirstOrDefault(s => s != null && s.name == name);
    }
}
