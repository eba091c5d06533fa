/*
 * Once in Awake, on screens wider than 9:16, sets this object's local Y scale to the design ratio
 * over the screen ratio, and sets X too when forceX is on.
 */
using UnityEngine;

public class AutoScaleYByScreen : MonoBehaviour
{
    public bool forceX;

    void Awake()
    {

        float designWidth = 9f;
        float designHeight = 16f;
        float designRatio = designWidth / designHeight;

        float currRatio = Screen.width * 1.0f / Screen.height;
        float ratio = designRatio / currRatio;

        if(ratio < 0.99f)
        {
            Vector3 scale = transform.localScale;
            if (forceX)
            {
                scale.x = ratio;
            }

            // The ratio replaces the scale rather than multiplying it, so a prefab scale of 2
            // becomes 0.75 on a 3:4 screen.
            scale.y = ratio;
            transform.localScale = scale;
        }

    }
}
