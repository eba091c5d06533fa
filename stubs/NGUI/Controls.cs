// Stands in for the NGUI UI library: buttons, toggle, progress bar and slider, grid, table, scroll view and wrap content.
using UnityEngine;

public class UIWidgetContainer : MonoBehaviour
{
}

public class UIButtonColor : UIWidgetContainer
{
    public enum State
    {
        Normal,
        Hover,
        Pressed,
        Disabled
    }

    public State state { get; set; }
}

public class UIButton : UIButtonColor
{
}

public class UIToggle : UIWidgetContainer
{
    public bool value { get; set; }
}

public class UIProgressBar : UIWidgetContainer
{
    float progress;

    /// <summary>Clamped to 0..1.</summary>
    public float value
    {
        get { return progress; }
        set { progress = Mathf.Clamp01(value); }
    }
}

public class UISlider : UIProgressBar
{
}

public class UIGrid : UIWidgetContainer
{
    public float cellHeight = 200f;

    /// <summary>Set to true to reposition in the next Update.</summary>
    public bool repositionNow;

    void Start()
    {
        Reposition();
    }

    void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    /// <summary>One column, top to bottom: the i-th active child goes to (0, -i * cellHeight, 0).</summary>
    public void Reposition()
    {
        int row = 0;
        foreach (Transform child in transform)
        {
            if (child.gameObject.activeSelf)
            {
                child.localPosition = new Vector3(0f, -row * cellHeight, 0f);
                row++;
            }
        }
    }
}

public class UITable : UIWidgetContainer
{
    /// <summary>Set to true to reposition in the next Update.</summary>
    public bool repositionNow;

    void Start()
    {
        Reposition();
    }

    void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    /// <summary>One column, top to bottom: each active child goes below the ones before it, by their widgets' heights.</summary>
    public void Reposition()
    {
        float y = 0f;
        foreach (Transform child in transform)
        {
            if (!child.gameObject.activeSelf)
                continue;
            child.localPosition = new Vector3(0f, y, 0f);
            UIWidget widget = child.GetComponent<UIWidget>();
            if (widget != null)
                y -= widget.height;
        }
    }
}

public class UIScrollView : MonoBehaviour
{
    /// <summary>Moves the content up by delta: a positive delta adds it to localPosition.y.</summary>
    public void Scroll(float delta)
    {
        Vector3 p = transform.localPosition;
        transform.localPosition = new Vector3(p.x, p.y + delta, p.z);
    }
}

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView { get; set; }
}

public class UIWrapContent : MonoBehaviour
{
    public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

    public int minIndex;
    public int maxIndex;
    public OnInitializeItem onInitializeItem;

    void Start()
    {
        WrapContent();
    }

    /// <summary>
    /// Rows run downward: child i is handed over as wrapIndex i and realIndex -i. When minIndex and
    /// maxIndex differ, rows whose realIndex is outside minIndex..maxIndex are skipped; equal
    /// bounds mean no limit.
    /// </summary>
    public void WrapContent()
    {
        if (onInitializeItem == null)
            return;
        for (int i = 0; i < transform.childCount; i++)
        {
            int realIndex = -i;
            if (minIndex != maxIndex && (realIndex < minIndex || realIndex > maxIndex))
                continue;
            onInitializeItem(transform.GetChild(i).gameObject, i, realIndex);
        }
    }
}
