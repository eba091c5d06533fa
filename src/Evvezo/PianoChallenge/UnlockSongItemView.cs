/*
 * Shows a song in the unlock popup and plays it on request. Set fills the title, author and Hot or
 * New banner and keeps the model. PlaySelf opens the internet warning popup with the song if it is
 * not cached. Otherwise it asks SongManager to play the song, naming the unlock popup as the
 * source, and then closes the current scene.
 */
using UnityEngine;

namespace Evvezo.PianoChallenge
{
    public class UnlockSongItemView : MonoBehaviour
    {
        [Header("Song's information"), SerializeField]
        private UILabel songTitle;

        [SerializeField] private UILabel songAuthor;

        [Header("Color for new or hot song"), SerializeField]
        private GameObject bannerHot;

        [SerializeField] private GameObject bannerNew;

        private SongDataModel songDataModel;

        public void Set(SongDataModel song)
        {
            songTitle.text = song.chineseName;
            songAuthor.text = song.author;

            bannerHot.SetActive(song.type == SongItemType.Hot);
            bannerNew.SetActive(song.type == SongItemType.New);
            
            songDataModel = song;

            // Uses the song ID as the widget depth, so the rows draw in song-ID order.
            GetComponent<UIWidget>().depth = song.ID;

        }
        
        public void PlaySelf()
        {
            if (!SongManager.Instance.CheckSongCached(songDataModel))
            {
                SceneManager.Instance.OpenPopup(ProjectConstants.Scenes.InternetWarningPopup, songDataModel);

                return;
            }

            SongManager.Instance.TryToPlay(songDataModel, ProjectConstants.Scenes.UnlockSongPopup.ToString());

            SceneManager.Instance.CloseScene();
        }
    }
}
