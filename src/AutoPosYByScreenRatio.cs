/*
 * Moves this object's local Y toward its parent's origin, once in Awake, when the screen is wider
 * than 9:16.
 */
using UnityEngine;

public class AutoPosYByScreenRatio : MonoBehaviour
{
    void Awake()
    {

        float designWidth = 9f;
        float designHeight = 16f;
        float designRatio = designWidth / designHeight;

        float currRatio = Screen.width * 1.0f / Screen.height;
        float ratio = designRatio / currRatio;


        // For example, 1536x2048 gives a ratio of 0.75. Screens as narrow as 9:16 or narrower give
        // 0.99 or more and keep Y.
        if(ratio < 0.99f)
        {
            Vector3 pos = transform.localPosition;
            pos.y = ratio * pos.y;
            transform.localPosition = pos;
        }
    }

    void Start()
    {

    }

    void Update()
    {

    }
}
