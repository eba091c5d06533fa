/*
 * Wraps iTween calls that take callbacks as method names on target objects. One moves an object
 * between local positions; the other tweens a float linearly and reports each step and the finish.
 */
using System;
using UnityEngine;

public class PianoUtils{
    public static System.Random rand = new System.Random();

    public static void DoTweenMoveEaseType(GameObject target, GameObject objCallback, Vector3 vecStart, Vector3 vecEnd, string callbackFinish, iTween.EaseType easeType, float time = 0.3f) {
        // Snapping to vecStart first makes the move start there instead of at the current
        // position; islocal makes both vectors relative to the parent.
        target.transform.localPosition = vecStart;
        iTween.MoveTo(target, iTween.Hash("position", vecEnd, "islocal", true, "time", time, "easetype", easeType, "oncompletetarget", objCallback, "oncomplete", callbackFinish));
    }

    public static void DoTweenValueTo(GameObject target, float startValue, float endValue, string updateFunction, string finishFunction, float time = 0.7f, float delay = 0.0f) {
        // Update and finish callbacks both go to target itself, so it must define methods named
        // updateFunction and finishFunction.
        iTween.ValueTo(target, iTween.Hash("from", startValue, "to", endValue, "time", time, "easetype", iTween.EaseType.linear,
            "delay", delay, "onupdatetarget", target, "onupdate", updateFunction, "onupdateparams", startValue, "oncomplete", finishFunction, "oncompletetarget", target
            ));
    }
}
