// Stands in for the ASC ad SDK's interface (ASCSDKInterface, CallBackStatus): no ad is ever loaded and SDK exit is unsupported.
using System;
using UnityEngine;

public enum CallBackStatus
{
    SUCCESS,
    FAILED
}

/// <summary>The ad network is never reached, so no video or interstitial ever loads.</summary>
public class ASCSDKInterface
{
    static ASCSDKInterface instance;

    bool initialized;

    public static ASCSDKInterface Instance
    {
        get
        {
            if (instance == null)
                instance = new ASCSDKInterface();
            return instance;
        }
    }

    /// <summary>Hears how a rewarded video ended.</summary>
    public Action<CallBackStatus> OnVideoCallBack { get; set; }

    public void Init()
    {
        initialized = true;
    }

    public bool GetVideoFlag()
    {
        return false;
    }

    public bool GetIntersFlag()
    {
        return false;
    }

    public bool IsSupportExit()
    {
        return false;
    }

    /// <summary>With no video loaded the callback hears FAILED at once.</summary>
    public void ShowVideo()
    {
        OnVideoCallBack?.Invoke(GetVideoFlag() ? CallBackStatus.SUCCESS : CallBackStatus.FAILED);
    }

    /// <summary>With no interstitial loaded nothing is shown.</summary>
    public void ShowInters(string level)
    {
        Debug.Log("ASCSDK: no interstitial loaded for level " + level);
    }

    /// <summary>Reports a level start; the SDK ignores it before Init.</summary>
    public void StartLevel(string level)
    {
        if (!initialized)
            return;
        Debug.Log("ASCSDK: level " + level + " started");
    }

    /// <summary>No banner is ever shown, so there is nothing to hide.</summary>
    public void HideBanner()
    {
        Debug.Log("ASCSDK: no banner shown");
    }

    /// <summary>Closes the application through the SDK where the SDK supports it; here it does not.</summary>
    public void SDKExit()
    {
        if (!IsSupportExit())
            return;
        Application.Quit();
    }
}
