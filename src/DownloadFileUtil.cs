/*
 * Downloads a URL with WWW on a coroutine, reusing a WWW held by ResourceLoaderManager when there
 * is one. The routine polls progress each frame and reports it through processCallback. An attempt
 * fails once progress stalls for about secondTimeout seconds or an error appears. A failed attempt
 * is disposed and restarted until maxRetry retries are spent, and then resultCallback gets null. A
 * successful download is stored in the manager and then handed to resultCallback.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class DownloadFileUtil : SingletonMono<DownloadFileUtil>
{
    // Start is called before the first frame update
    void Start()
    {
        // GlobalData keeps this object across scene loads, and destroys it at once if an object
        // with the same name is already kept.
        gameObject.AddComponent<GlobalData>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnDownloadFile(string url, Action<WWW> resultCallback,Action<float> processCallback,float secondTimeout,int maxRetry = 3)
    {
        // An empty URL returns without calling either callback, so a caller waiting on
        // resultCallback gets no answer.
        if(string.IsNullOrEmpty(url))
        {
            return;
        }

        // Zero is kept as it is, so a timeout of 0 fails an attempt at its first stalled check,
        // since 1 > 0.
        if(secondTimeout < 0)
        {
            secondTimeout = 1f;
        }

        StartCoroutine(OnDownloadFileRoutine(url,resultCallback,processCallback,secondTimeout,maxRetry));
    }

    IEnumerator OnDownloadFileRoutine(string url,Action<WWW> resultCallback,Action<float> processCallback,float secondTimeout,int maxRetry,int retryCount = 0)
    {
        WWW w;
        w = ResourceLoaderManager.Instance.GetWWW(url);
        if(w != null)
        {
            if(resultCallback != null)
            {
                resultCallback(w);
            }

            if(processCallback != null)
            {
                processCallback(1);
            }

            yield break;
        }
        w = new WWW(url);

        float cachePercent = 0;
        int unDownLoadStep = 0;

        bool isFailDownload = false;

        while(!w.isDone)
        {
            if(Mathf.Abs(cachePercent - w.progress) > 0f)
            {
                cachePercent = w.progress;
                unDownLoadStep = 0;

                if(processCallback != null)
                {
                    processCallback(cachePercent);
                }
            }
            else
            {
                unDownLoadStep++;
                
                // Each stalled pass waits 0.1 s, so 10 * secondTimeout passes take roughly
                // secondTimeout seconds. With 5 s, the 51st unchanged check ends the attempt.
                if(unDownLoadStep > (10f * secondTimeout))
                {
                    isFailDownload = true;
                    break;
                }

                if(processCallback != null)
                {
                    processCallback(cachePercent);
                }

                yield return new WaitForSeconds(0.1f);
            }
            
            // An error only marks failure. The loop runs on until isDone or the stall limit, and the
            // check after it catches an error that arrives with isDone.
            if(!string.IsNullOrEmpty(w.error))
            {
                isFailDownload = true;
                
            }

            yield return null;
        }

        // Only successful downloads are cached. An error that came with the last pass counts too.
        if(isFailDownload == true || !string.IsNullOrEmpty(w.error))
        {
            w.Dispose();
            RetryAttemptDownloadFile(url,resultCallback,processCallback,secondTimeout,maxRetry,retryCount);
        }
        else
        {
            ResourceLoaderManager.Instance.AddWWW(url,w);
            if(resultCallback != null)
            {
                resultCallback(w);
            }
        }
    }

    public void RetryAttemptDownloadFile(string url,Action<WWW> resultCallback,Action<float> processCallback,float secondTimeout,int maxRetry,int retryCount)
    {
        // retryCount starts at 0, so maxRetry 3 allows up to four attempts and maxRetry 0 allows
        // only one.
        if(retryCount < maxRetry)
        {
            retryCount++;
            StartCoroutine(OnDownloadFileRoutine(url,resultCallback,processCallback,secondTimeout,maxRetry,retryCount));
        }
        else
        {
            if(resultCallback != null)
            {
                resultCallback(null);
            }
        }
    }   
}
