using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps what has been downloaded by its address, so each address is fetched once.
/// </summary>
public class ResourceLoaderManager : Singleton<ResourceLoaderManager>
{
    private readonly Dictionary<string, WWW> downloads = new Dictionary<string, WWW>();

    /// <summary>
    /// Null when the address has not been downloaded.
    /// </summary>
    public WWW GetWWW(string url)
    {
        WWW www;
        downloads.TryGetValue(url, out www);
        return www;
    }

    public void AddWWW(string url, WWW www)
    {
        downloads[url] = www;
    }

    /// <summary>
    /// Calls back with the image, or with null when the download fails.
    /// </summary>
    public void DownLoadTexture(string url, Action<Texture2D> callback)
    {
        DownloadFileUtil.Instance.OnDownloadFile(url, www => callback(www == null ? null : www.texture), null, 5f);
    }
}
