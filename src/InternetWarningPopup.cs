/*
 * Holds the song for a popup opened with one. Retry closes the popup, then reopens it with the
 * same song while the internet is still unreachable, and otherwise asks SongManager to play the
 * song.
 */
using Evvezo.PianoChallenge;
using UnityEngine;

public class InternetWarningPopup : SSController
{
    [SerializeField]
    private UILabel lbWarning;

    [SerializeField]
    private UILabel lbMessage;
    SongDataModel song;

    public override void OnSet(object data)
    {
        // The as cast yields null for any data that is not a song.
        song = data as SongDataModel;
    }

    public void OnClickRetry()
    {
        ClosePopup();

        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            SingletonMono<SceneManager>.Instance.OpenPopup(ProjectConstants.Scenes.InternetWarningPopup, song);
        }
        else
        {
            SongManager.Instance.TryToPlay(song, ProjectConstants.Scenes.InternetWarningPopup.ToString());
        }
    }

    public void ClosePopup()
    {
        SingletonMono<SceneManager>.Instance.CloseScene();
    }
}
