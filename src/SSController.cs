using UnityEngine;

/// <summary>
/// The controller a scene or popup opens with. SceneManager hands it the data it was opened with
/// through OnSet and calls OnEnableFS once it is shown; the back key reaches OnKeyBack.
/// </summary>
public class SSController : MonoBehaviour
{
    /// <summary>
    /// The data the scene was opened with.
    /// </summary>
    public object Data { get; private set; }

    public virtual void OnSet(object data)
    {
        Data = data;
    }

    /// <summary>
    /// Unity's OnEnable, OnDisable and Start, and the shown hook, for the scenes to extend; the
    /// base has nothing to do in them.
    /// </summary>
    public virtual void OnEnable()
    {
    }

    public virtual void OnDisable()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void OnEnableFS()
    {
    }

    /// <summary>
    /// Closes the scene.
    /// </summary>
    public virtual void OnKeyBack()
    {
        Evvezo.PianoChallenge.SceneManager.Instance.CloseScene();
    }
}
