// Stands in for the Facebook SDK wrapper FacebookManager and its CallbackFromFacebook: Facebook cannot be reached, so sign-in always fails.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>What a Facebook request answers; error says why it failed.</summary>
public class CallbackFromFacebook
{
    public string error;
}

/// <summary>
/// No Facebook app or service is reachable here, so no session ever opens: the user stays signed out,
/// with no profile, no friends and no permission to publish.
/// </summary>
public class FacebookManager : MonoBehaviour
{
    const string Unreachable = "Facebook cannot be reached";

    static FacebookManager instance;

    /// <summary>The one in the scene, else a new one on an object named "[@FacebookManager]".</summary>
    public static FacebookManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<FacebookManager>();
                if (instance == null)
                    instance = new GameObject("[@FacebookManager]").AddComponent<FacebookManager>();
            }
            return instance;
        }
    }

    /// <summary>Ids of the signed-in user's friends.</summary>
    public List<string> Friends { get; } = new List<string>();

    public bool HasFriends { get { return Friends.Count > 0; } }

    public bool IsUserInfoAvailable { get { return IsLogin(); } }

    public string UserDisplayName { get { return ""; } }

    public string UserEmail { get { return ""; } }

    public bool IsLogin()
    {
        return false;
    }

    public bool CheckHavePublishActionPermision()
    {
        return IsLogin();
    }

    public void FBLogin(Action<CallbackFromFacebook> callback)
    {
        callback?.Invoke(new CallbackFromFacebook { error = Unreachable });
    }

    /// <summary>Forgets what the session had loaded.</summary>
    public void FBLogout()
    {
        Friends.Clear();
    }

    /// <summary>Without a session no friend can be read, so the list is left empty.</summary>
    public void LoadFriends()
    {
        Friends.Clear();
    }

    public void RequestPublishAction(Action<CallbackFromFacebook> callback)
    {
        callback?.Invoke(new CallbackFromFacebook { error = Unreachable });
    }

    public void ShareFeedWithScreenShot(string status, byte[] screenshot, Action<bool> callback, int mode)
    {
        callback?.Invoke(false);
    }
}
