/*
 * Scrolls the assigned UIScrollView by scrollSpeed once per frame while the component is enabled.
 */
using UnityEngine;

public class AutoScroll : MonoBehaviour {
    public UIScrollView scrollView;
    [Tooltip("Unit per seconds")]
    public float scrollSpeed = 0.05f;

    void Update () {
        scrollView.Scroll(scrollSpeed);
    }
}
