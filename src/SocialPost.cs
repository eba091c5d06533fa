/*
 * Captures the screen as PNG bytes and opens the share popup with them. ShareProgress can later
 * post those stored bytes with a status through FacebookManager, asking for publish permission
 * first if it is missing. isProcessing blocks overlapping runs, and only EndProcess or SendCancel
 * clear it. The waiting and share-icon objects are toggled to match.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Evvezo.PianoChallenge;
using Evvezo.Utils;
using ProjectConstants;
using UnityEngine;

public class SocialPost : MonoBehaviour
{
    public GameObject waitingObject, shareIcon;
    /// <summary>
    /// True from the start of a capture until the pixels are read; it is public so other code can
    /// check it.
    /// </summary>
    [HideInInspector]
    public bool isTakingScreenshot = false;
    private bool isProcessing;

    /// <summary>
    /// The PNG from the last capture; ShareScreen posts this later, so a capture must come first.
    /// </summary>
    byte[] screenShot;

    /// <summary>
    /// Resets the icons only; an unfinished isProcessing keeps blocking new shares.
    /// </summary>
    void OnEnable()
    {
        waitingObject.SetActive(false);
        shareIcon.SetActive(true);
    }

    public void OnShareScreanShotToFacebookClick()
    {
        ShareScreenshot();
    }

    public void ShareScreenshot()
    {
        // Ignores clicks while a capture or post is still running.
        if (isProcessing) return;
        isProcessing = true;
        isTakingScreenshot = true;
        StartCoroutine(ShareScreenShotToFacebook());
    }
    private IEnumerator ShareScreenShotToFacebook()
    {
        // Waits until the frame has finished rendering, so ReadPixels copies the complete frame.
        yield return new WaitForEndOfFrame();
        int width = Screen.width;
        int height = Screen.height;

        Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        tex.Apply();
        this.screenShot = tex.EncodeToPNG();
        // The texture is no longer needed once the PNG bytes are kept.
        Destroy(tex);
        this.isTakingScreenshot = false;
        waitingObject.SetActive(true);
        shareIcon.SetActive(false);
        // isProcessing stays true here; it is cleared by EndProcess after a post or by SendCancel.
        SingletonMono<SceneManager>.Instance.OpenPopup(Scenes.ShareFacebookPopUp, screenShot);
    }

    public void ShareProgress(string status)
    {
        // Posts directly only when the user is logged in and has publish permission; otherwise it
        // asks for permission first.
        if (SingletonMono<FacebookManager>.Instance.IsLogin())
        {
            if (SingletonMono<FacebookManager>.Instance.CheckHavePublishActionPermision())
            {
                ShareScreen(status);
            }
            else
            {
                LoginThenShare(status);
            }
        }
        else
        {
            LoginThenShare(status);
        }
    }

    void LoginThenShare(string status)
    {
        SingletonMono<FacebookManager>.Instance.RequestPublishAction(new Action<CallbackFromFacebook>((res2) =>
        {
            bool isLoggedIn = SingletonMono<FacebookManager>.Instance.IsLogin();
            // Both checks are repeated after the request because the callback argument is not
            // inspected. Failing either ends the process without posting.
            if (isLoggedIn && SingletonMono<FacebookManager>.Instance.CheckHavePublishActionPermision())
            {
                ShareScreen(status);
            }
            else
            {
                EndProcess();
            }
        }));
    }

    void ShareScreen(string status)
    {
        SingletonMono<FacebookManager>.Instance.ShareFeedWithScreenShot(status, screenShot, new Action<bool>((shareResult) =>
        {
            // The share result is ignored; the UI is reset whether or not the post succeeded.
            EndProcess();
        }), 1);
    }

    void EndProcess()
    {
        waitingObject.SetActive(false);
        shareIcon.SetActive(true);
        isProcessing = false;
    }

    /// <summary>
    /// Same reset as EndProcess, and it also clears isTakingScreenshot.
    /// </summary>
    public void SendCancel()
    {
        isTakingScreenshot = false;
        isProcessing = false;

        waitingObject.SetActive(false);
        shareIcon.SetActive(true);
    }
}
