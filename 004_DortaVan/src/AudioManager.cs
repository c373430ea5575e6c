using DrateNia.Audio;
using UnityEngine;

/// <summary>
/// Background music and sound effects: one music track at a time, changed by name, with effects
/// over it; the volumes are PlayerPrefs "BgAudio" and "SoundAudio" (1 when unset).
/// </summary>
public class AudioManager : MonoSingleton<AudioManager>
{
    public string curBgm = "";

    public void ChangeCurBgm(string bgmName)
    {
        // The track that already plays goes on rather than starting again.
        if (curBgm == bgmName) return;
        curBgm = bgmName;
        SoundDevice.PlayMusic(bgmName, PlayerPrefs.GetFloat("BgAudio", 1));
    }

    public static void PlayAudio(string audioName, bool loop = false)
    {
        SoundDevice.PlayEffect(audioName, loop, PlayerPrefs.GetFloat("SoundAudio", 1));
    }

    public void RefAllAudioVolume()
    {
        SoundDevice.SetVolumes(PlayerPrefs.GetFloat("BgAudio", 1), PlayerPrefs.GetFloat("SoundAudio", 1));
    }
}

namespace DrateNia.Audio
{
    /// <summary>
    /// Stands in for the device's sound output: it logs what plays at which volume.
    /// </summary>
    public static class SoundDevice
    {
        public static void PlayMusic(string clip, float volume)
        {
            Debug.Log($"[Sound] music {(clip == "" ? "stops" : clip)} (volume {volume})");
        }

        public static void PlayEffect(string clip, bool loop, float volume)
        {
            Debug.Log($"[Sound] {clip}{(loop ? " looped" : "")} (volume {volume})");
        }

        public static void SetVolumes(float music, float effects)
        {
            Debug.Log($"[Sound] volumes music {music}, effects {effects}");
        }
    }
}
