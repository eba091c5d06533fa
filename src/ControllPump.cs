/*
 * Shows and hides the pump by playing its position tween forward or in reverse; the rotation tween
 * is only held here.
 */
using UnityEngine;

public class ControllPump : MonoBehaviour {
    public TweenPosition tweenPos;
    public TweenRotation tweenRotate;

    public void ShowPump()
    {
        tweenPos.PlayForward();

    }

    public void HidePump()
    {
        tweenPos.PlayReverse();
    }

 
}
