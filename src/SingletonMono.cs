/*
 * Lazy singleton for MonoBehaviours. Instance finds an existing T in the scene, or else creates a
 * named GameObject with T attached, and caches the result.
 */
using UnityEngine;

public class SingletonMono<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T singleton;

    /// <summary>
    /// Only reports whether Instance was already resolved; it never searches or creates.
    /// </summary>
    public static bool IsInstanceValid()
    {
        return singleton != null;
    }

    public static T Instance
    {
        get
        {
            if (singleton == null)
            {
                singleton = (T)FindObjectOfType(typeof(T));

                if (singleton == null)
                {
                    GameObject singletonObject = new GameObject();
                    singletonObject.name = "[@" + typeof(T).Name + "]";

                    singleton = singletonObject.AddComponent<T>();
                }
            }

            return singleton;
        }
    }

    

    /// <summary>
    /// Unity calls Reset when the component is added or reset in the editor, which renames the
    /// object after T.
    /// </summary>
    void Reset()
    {
        gameObject.name = typeof(T).Name;
    }

   
}
