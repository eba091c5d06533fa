using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps each finished download by its address, so an address is fetched once, and hands
/// downloads on as textures.
/// </summary>
public class ResourceLoaderManager : Singleton<ResourceLoaderManager>
{
    private const float DOWNLOAD_TIMEOUT = 10f;

    private readonly Dictionary<string, WWW> downloads = new Dictionary<string, WWW>();

    /// <summary>
    /// The download kept for the address, or null.
    /// </summary>
    public WWW GetWWW(string url)
    {
        WWW www;
        return downloads.TryGetValue(url, out www) ? www : null;
    }

    public void AddWWW(string url, WWW www)
    {
        downloads[url] = www;
    }

    /// <summary>
    /// Calls back with the address's texture, or with null once every retry has failed.
    /// </summary>
    public void DownLoadTexture(string url, Action<Texture2D> callback)
    {
        DownloadFileUtil.Instance.OnDownloadFile(url, www => callback(www == null ? null : www.texture), null, DOWNLOAD_TIMEOUT);
    }
}
