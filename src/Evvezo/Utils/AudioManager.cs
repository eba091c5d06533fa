/*
 * Unity-side front for the native Android audio pool. Initialize builds the pool and keeps the
 * loaded sound-bank bytes, PlaySound sends ids to the pool unless cancelSound is set, and app
 * pause and resume are forwarded to the native side. Initialized reports whether the native pool
 * has finished loading.
 */
using System;
using UnityEngine;

namespace Evvezo.Utils
{
    public class AudioManager : SingletonMono<AudioManager>
    {
        [SerializeField]
        AudioSource bgmPlayer;

        /// <summary>
        /// Holds the byte array returned by AndroidNativeAudio.Initialize until CleanUpLoading
        /// drops it.
        /// </summary>
        byte[] audioData;

        public bool cancelSound = false;

        /// <summary>
        /// Passed as the native pool's maxPlayers when Initialize runs.
        /// </summary>
        [SerializeField]
        int maxSFXStream = 16;

        public bool Initialized
        {
            get { return AndroidNativeAudio.AudioPoolLoaded(); }
        }

        public void CleanUpLoading()
        {
            audioData = null;
        }

        public void Initialize(Action<float> onProgress = null, Action onCompleted = null)
        {
            audioData = AndroidNativeAudio.Initialize(maxSFXStream);
        }

        public bool MuteSFX { get; set; }

        public void PlaySound(int id, float volume = 1.0f)
        {
            if (cancelSound)
                return;

            AndroidNativeAudio.Play(id, volume);
        }

        void OnApplicationPause(bool pause)
        {
            // Unity calls this with true on pause and false on resume, and each value is forwarded
            // to the matching native call.
            if (pause)
            {
                AndroidNativeAudio.OnApplicationPause();
            }
            else
            {
                AndroidNativeAudio.OnApplicationResume();
            }
        }
    }
}
