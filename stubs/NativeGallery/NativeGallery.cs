// Stand-in for NativeGallery, the device's photo gallery: SaveImageToGallery writes the image into
// Application.persistentDataPath/Gallery/<album>/<file name> and calls
// back with success and the saved path, as the device does once the image is stored.
// GetImageFromGallery hands the callback the image the user picks: the newest image in the gallery
// folder, or null (cancelled) when there is none.
using System;
using System.IO;
using UnityEngine;

public static class NativeGallery
{
    public delegate void MediaSaveCallback(bool success, string path);
    public delegate void MediaPickCallback(string path);

    public static void GetImageFromGallery(MediaPickCallback callback, string title = "", string mime = "image/*")
    {
        string dir = Path.Combine(Application.persistentDataPath, "Gallery"), path = null;
        if (Directory.Exists(dir))
            foreach (var f in new DirectoryInfo(dir).GetFiles("*", SearchOption.AllDirectories))
                if (path == null || f.LastWriteTimeUtc > File.GetLastWriteTimeUtc(path)) path = f.FullName;
        Debug.Log($"[Gallery] {title} ({mime}): {path ?? "cancelled"}");
        callback?.Invoke(path);
    }

    public static Texture2D LoadImageAtPath(string imagePath, int maxSize = -1, bool markTextureNonReadable = true, bool generateMipmaps = true, bool linearColorSpace = false)
    {
        var tex = new Texture2D(2, 2);
        return tex.LoadImage(File.ReadAllBytes(imagePath)) ? tex : null;
    }

    public static void SaveImageToGallery(byte[] mediaBytes, string album, string filename, MediaSaveCallback callback = null)
    {
        string path = Path.Combine(Application.persistentDataPath, "Gallery", album, filename);
        bool success = false;
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, mediaBytes);
            success = true;
        }
        catch (Exception e)
        {
            Debug.LogError("[Gallery] " + e.Message);
        }
        Debug.Log($"[Gallery] {(success ? "saved" : "could not save")} {path}");
        callback?.Invoke(success, success ? path : null);
    }

    public static void SaveImageToGallery(Texture2D image, string album, string filename, MediaSaveCallback callback = null)
    {
        SaveImageToGallery(image.EncodeToPNG(), album, filename, callback);
    }
}
