/*
 * Answers an asset request from a cached file when one exists for the url and version, and
 * otherwise downloads it in a coroutine and writes the bytes to that file before reporting its
 * path. CachePath names the file, DownloadAndCacheAsset chooses between the cache and Download,
 * and Download polls WWW once a frame until it finishes or the timeout passes.
 */
using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

/// <summary>
/// Downloads assets through WWW and keeps them in a cache folder, so a later request is answered
/// from the file.
/// </summary>
public class AssetDownloader : SingletonMono<AssetDownloader>
{
    /// <summary>
    /// The file a url is cached in, keyed by its version.
    /// </summary>
    public static string CachePath(string url, int version)
    {
        string folder = Path.Combine(Application.persistentDataPath, "AssetCache");
        Directory.CreateDirectory(folder);
        // The file name is the hex SHA-1 of the url, an underscore, the version and the extension
        // of the url's path, so version 3 of a .png url ends in "_3.png" and a new version gets a
        // new file.
        return Path.Combine(folder, Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(url))) + "_" + version + Path.GetExtension(new Uri(url).AbsolutePath));
    }

    public void DownloadAndCacheAsset(string url, int version, Action<float> onProgress, Action<string> onCompleted, Action<string> onFailed, int timeout, bool forceDownload)
    {
        string path = CachePath(url, version);
        // forceDownload ignores the cached file, and a successful download overwrites it.
        if (!forceDownload && File.Exists(path))
        {
            if (onCompleted != null)
                onCompleted(path);
            return;
        }
        StartCoroutine(Download(url, path, onProgress, onCompleted, onFailed, timeout));
    }

    private IEnumerator Download(string url, string path, Action<float> onProgress, Action<string> onCompleted, Action<string> onFailed, int timeout)
    {
        WWW www = new WWW(url);
        // The deadline counts game time, so a timeout of 10 started at 2.5 s gives up at 12.5 s.
        float deadline = Time.time + timeout;
        while (!www.isDone && Time.time < deadline)
        {
            if (onProgress != null)
                onProgress(www.progress);
            yield return null;
        }
        // An unfinished request reports "timeout" and a finished one reports its error; in both
        // cases nothing is written.
        if (!www.isDone || !string.IsNullOrEmpty(www.error))
        {
            if (onFailed != null)
                onFailed(www.isDone ? www.error : "timeout");
            yield break;
        }
        File.WriteAllBytes(path, www.bytes);
        if (onCompleted != null)
            onCompleted(path);
    }
}
