/*
 * In Awake, sets the local Y scale, and X when forceX is on, to 9:16 over the screen ratio, with
 * no threshold.
 */
using UnityEngine;

public class AutoScaleYByScreen2 : MonoBehaviour
{
    public bool forceX;

    void Awake()
    {

        float designWidth = 9f;
        float designHeight = 16f;
        float designRatio = designWidth / designHeight;

        float currRatio = Screen.width * 1.0f / Screen.height;
        float ratio = designRatio / currRatio;

        // With no threshold, a 1080x2340 screen gives about 1.22, so the object can be stretched
        // as well as shrunk.
        Vector3 scale = transform.localScale;
        if (forceX)
        {
            scale.x = ratio;
        }

        scale.y = ratio;
        transform.localScale = scale;
    }
}
