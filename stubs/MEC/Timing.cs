// Stands in for More Effective Coroutines (MovementEffects.Timing): coroutines that yield the local time to resume at.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MovementEffects
{
    public enum Segment
    {
        Update,
        SlowUpdate
    }

    /// <summary>Names one coroutine started on a Timing instance.</summary>
    public struct CoroutineHandle
    {
        internal readonly IEnumerator<float> coroutine;

        internal CoroutineHandle(IEnumerator<float> coroutine)
        {
            this.coroutine = coroutine;
        }
    }

    /// <summary>
    /// Runs IEnumerator&lt;float&gt; coroutines from its Update. A coroutine yields the local time at which
    /// it resumes, so any time already passed (0 too) resumes it in the next frame it is checked.
    /// </summary>
    public class Timing : MonoBehaviour
    {
        static Timing shared;

        readonly List<IEnumerator<float>> updateCoroutines = new List<IEnumerator<float>>();
        readonly List<IEnumerator<float>> slowUpdateCoroutines = new List<IEnumerator<float>>();
        readonly Dictionary<IEnumerator<float>, float> resumeTimes = new Dictionary<IEnumerator<float>, float>();
        float lastSlowUpdate;

        public float TimeBetweenSlowUpdateCalls { get; set; } = 1f / 7f;

        public static float LocalTime { get { return Time.time; } }

        public static float WaitForSeconds(float waitTime)
        {
            return LocalTime + waitTime;
        }

        /// <summary>Runs the coroutine in the Update segment of a shared instance, made on first use.</summary>
        public static CoroutineHandle RunCoroutine(IEnumerator<float> coroutine)
        {
            if (shared == null)
            {
                var home = new GameObject("Timing");
                DontDestroyOnLoad(home);
                shared = home.AddComponent<Timing>();
            }
            return shared.RunCoroutineOnInstance(coroutine, Segment.Update);
        }

        /// <summary>Takes the coroutine's first step now; later steps come from this instance's Update.</summary>
        public CoroutineHandle RunCoroutineOnInstance(IEnumerator<float> coroutine, Segment segment)
        {
            List<IEnumerator<float>> list = segment == Segment.SlowUpdate ? slowUpdateCoroutines : updateCoroutines;
            list.Add(coroutine);
            Advance(list, coroutine);
            return new CoroutineHandle(coroutine);
        }

        /// <summary>Stops the coroutine; true if it was running on this instance.</summary>
        public bool KillCoroutineOnInstance(IEnumerator<float> coroutine)
        {
            resumeTimes.Remove(coroutine);
            return updateCoroutines.Remove(coroutine) | slowUpdateCoroutines.Remove(coroutine);
        }

        void Update()
        {
            RunDue(updateCoroutines);
            if (slowUpdateCoroutines.Count > 0 && LocalTime >= lastSlowUpdate + TimeBetweenSlowUpdateCalls)
            {
                lastSlowUpdate = LocalTime;
                RunDue(slowUpdateCoroutines);
            }
        }

        void RunDue(List<IEnumerator<float>> list)
        {
            foreach (IEnumerator<float> coroutine in list.ToArray())
                if (list.Contains(coroutine) && resumeTimes[coroutine] <= LocalTime)
                    Advance(list, coroutine);
        }

        // A coroutine that ends, throws or was killed during its step leaves the list.
        void Advance(List<IEnumerator<float>> list, IEnumerator<float> coroutine)
        {
            bool more;
            try
            {
                more = coroutine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (more && list.Contains(coroutine))
                resumeTimes[coroutine] = coroutine.Current;
            else
                KillCoroutineOnInstance(coroutine);
        }
    }
}
