// Stands in for the NGUI UI library: UITweener and the alpha, scale, position and rotation tweens, played over frames.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;

    float factor;
    float direction = 1f;

    public void PlayForward()
    {
        Play(1f);
    }

    public void PlayReverse()
    {
        Play(-1f);
    }

    void Play(float towards)
    {
        direction = towards;
        enabled = true;
        OnUpdate(factor);
    }

    /// <summary>Moves the factor by deltaTime / duration; at 0 or 1 the tween applies it and disables itself.</summary>
    void Update()
    {
        factor += duration > 0f ? direction * Time.deltaTime / duration : direction;
        bool finished = factor >= 1f || factor <= 0f;
        factor = Mathf.Clamp01(factor);
        OnUpdate(factor);
        if (finished)
            enabled = false;
    }

    /// <summary>Applies the value at factor, 0 being from and 1 being to.</summary>
    protected abstract void OnUpdate(float factor);
}

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void OnUpdate(float factor)
    {
        UIRect rect = GetComponent<UIRect>();
        if (rect != null)
            rect.alpha = from + (to - from) * factor;
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    public Vector3 value
    {
        get { return transform.localScale; }
        set { transform.localScale = value; }
    }

    protected override void OnUpdate(float factor)
    {
        value = Vector3.Lerp(from, to, factor);
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public Vector3 value
    {
        get { return transform.localPosition; }
        set { transform.localPosition = value; }
    }

    protected override void OnUpdate(float factor)
    {
        value = Vector3.Lerp(from, to, factor);
    }
}

public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;

    /// <summary>Euler angles, kept here since the engine's transform has no rotation.</summary>
    public Vector3 value { get; set; }

    protected override void OnUpdate(float factor)
    {
        value = Vector3.Lerp(from, to, factor);
    }
}
