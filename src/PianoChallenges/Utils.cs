using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using Parse;
using UnityEngine;

namespace PianoChallenges
{
    public static class Utils
    {
        private static DoOnMainThread mainThread;

        /// <summary>
        /// The object that runs queued callbacks and downloads; made the first time it is needed.
        /// </summary>
        private static DoOnMainThread MainThread
        {
            get
            {
                if (mainThread == null)
                    mainThread = new GameObject("DoOnMainThread").AddComponent<DoOnMainThread>();
                return mainThread;
            }
        }

        /// <summary>
        /// Calls the cloud function; the finished task reaches the callback on the main thread, in
        /// the frame after it finishes.
        /// </summary>
        public static void CallParseFunction(string functionName, IDictionary<string, object> parameters, Action<Task<object>> callback)
        {
            DoOnMainThread thread = MainThread;
            ParseCloud.CallFunctionAsync<object>(functionName, parameters)
                .ContinueWith(task => thread.QueueOnMainThread(() => callback(task)), TaskContinuationOptions.ExecuteSynchronously);
        }

        /// <summary>
        /// Calls back with the downloaded image; a failed download never calls back.
        /// </summary>
        public static void DownloadSprite(string url, Action<Sprite> callback)
        {
            MainThread.StartCoroutine(Download(url, callback));
        }

        private static IEnumerator Download(string url, Action<Sprite> callback)
        {
            WWW www = new WWW(url);
            yield return www;
            if (string.IsNullOrEmpty(www.error))
            {
                Texture2D texture = www.texture;
                callback(Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector3(0.5f, 0.5f, 0f)));
            }
        }

        /// <summary>
        /// 3725 seconds give "01:02:05".
        /// </summary>
        public static string FormatHHMMSS(int seconds)
        {
            return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
        }

        /// <summary>
        /// Same items in the same order; two null lists are equal.
        /// </summary>
        public static bool ListsEqual<T>(List<T> a, List<T> b)
        {
            if (a == null || b == null)
                return a == b;
            if (a.Count != b.Count)
                return false;
            for (int i = 0; i < a.Count; i++)
            {
                if (!EqualityComparer<T>.Default.Equals(a[i], b[i]))
                    return false;
            }
            return true;
        }

        public static int SecondsSinceEpoch()
        {
            return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }
    }
}
