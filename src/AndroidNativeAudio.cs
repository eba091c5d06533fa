/*
 * Wraps the native functions of the "nama" library for pooled mono sound playback and exposes them
 * as static methods. Initialize has to run first: it creates the player pool, asks the native side
 * for its output sample rate, loads the packed Ogg resource that matches that rate and passes its
 * bytes to the native loader. The other calls check whether the pool has finished loading, play a
 * sound by numeric id, forward app pause and resume, and shut the pool down. The wrappers discard
 * the bool results of the native calls.
 */
using System.Runtime.InteropServices;
using UnityEngine;

public class AndroidNativeAudio
{
    [DllImport("nama")]
    private static extern void nama_initAndroidAudio(int maxPlayers);

    [DllImport("nama")]
    private static extern void nama_shutdownAndroidAudio();

    [DllImport("nama")]
    private static extern bool nama_playAudio(int id, float volume);

    [DllImport("nama")]
    private static extern bool nama_onPause();

    [DllImport("nama")]
    private static extern bool nama_onResume();

    [DllImport("nama")]
    private static extern bool nama_audioPoolLoaded();

    [DllImport("nama")]
    private static extern void nama_loadPackedMp3sMono(byte[] data, int size, bool multithread);

    [DllImport("nama")]
    private static extern void nama_loadPackedOggsMono(byte[] data, int size, bool multithread);

    [DllImport("nama")]
    private static extern int nama_nativeAudioSampleRate();

    public static byte[] Initialize(int maxPlayers)
    {
        nama_initAndroidAudio(maxPlayers);
        int sampleRate = nama_nativeAudioSampleRate();
        // A native rate of exactly 48000 selects the 48000Hz bank. Any other rate, such as 44100
        // or 22050, falls back to the 44100Hz bank.
        string resourceName = (sampleRate == 48000) ? "Audio/PianoKeysOgg_48000Hz" : "Audio/PianoKeysOgg_44100Hz";
        TextAsset asset = Resources.Load(resourceName) as TextAsset;
        byte[] data = asset.bytes;
        // The false flag tells the native loader not to load on multiple threads. The byte array
        // is returned to the caller, and AudioManager keeps it in a field.
        nama_loadPackedOggsMono(data, data.Length, false);
        return data;
    }

    public static void Shutdown()
    {
        nama_shutdownAndroidAudio();
    }

    public static bool AudioPoolLoaded()
    {
        return nama_audioPoolLoaded();
    }

    public static void OnApplicationPause()
    {
        nama_onPause();
    }

    public static void OnApplicationResume()
    {
        nama_onResume();
    }

    public static void Play(int id, float volume)
    {
        // The native bool result is dropped, so callers never learn whether a play failed.
        nama_playAudio(id, volume);
    }
}
