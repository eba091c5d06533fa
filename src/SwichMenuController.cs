/*
 * Controller for the home menu. OnSet opens the GroupHomeSceneType panel passed as data. Back uses
 * the SDK exit when it is supported, or else the exit confirmation.
 */
using UnityEngine;
using Evvezo.PianoChallenge;

public class SwichMenuController : SSController
{

    public override void OnEnable()
    {
        base.OnEnable();
    }

    public override void OnSet(object data)
    {
        if (data != null)
        {
            try
            {
                // Data that isn't a GroupHomeSceneType throws InvalidCastException, which the
                // catch rethrows unchanged. Null data does nothing.
                GroupHomeSceneType panel = (GroupHomeSceneType)data;
                GroupHomeSceneManager.Instance.OpenPanel(panel);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
    }
    public override void OnKeyBack()
    {
        if (ASCSDKInterface.Instance.IsSupportExit())
        {
            ASCSDKInterface.Instance.SDKExit();
        }
        else
        {
            SceneManager.Instance.OpenExitConfirmation();
        }
    }
}
