using UnityEngine;

public class NoteDie : MonoBehaviour {
    public SpriteRenderer sprite;
    public void Setup(float height) {
        Vector3 scale = sprite.transform.localScale;
        // Height is scaled by 100/480 and truncated to a whole number, e.g. 960 gives 200.
        scale.y = (int)(height / 480f * 100f);
        sprite.transform.localScale = scale;
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
