using System.Collections.Generic;
using Evvezo.Utils.MessageBus;
using UnityEngine;

namespace Evvezo.PianoChallenge
{
    /// <summary>
    /// The home SongList panel: a row for each store song, normal songs then premium, and the rows'
    /// play, buy and favourite taps. No row is a video song.
    /// </summary>
    public class SongListController : MonoBehaviour
    {
        [SerializeField] private SongItemView songItemView;
        [SerializeField] private UIGrid grid;

        private readonly List<SongItemView> rows = new List<SongItemView>();

        private void OnEnable()
        {
            List<SongDataModel> songs = SingletonMono<GameManager>.Instance.StoreData.listAllSongs;
            for (int i = 0; i < songs.Count; i++)
            {
                // The rows are made on the first enable and set again on each later one.
                if (i == rows.Count)
                {
                    SongItemView item = Instantiate(songItemView);
                    item.transform.SetParent(grid.transform);
                    item.transform.localScale = new Vector3(1, 1, 1);
                    item.OnSongSelected += OnSongSelected;
                    item.OnTryToBuySong += OnTryToBuySong;
                    item.OnFavoriteSong += OnFavoriteSong;
                    rows.Add(item);
                }
                rows[i].Set(i + 1, songs[i]);
            }
            grid.Reposition();

            SingletonMono<MessageBus>.Instance.Subscribe(MessageBusType.UserDataChanged, OnUserDataChanged);
            SingletonMono<MessageBus>.Instance.Subscribe(MessageBusType.SongUnlocked, OnUserDataChanged);
        }

        private void OnDisable()
        {
            SingletonMono<MessageBus>.Instance.Unsubscribe(MessageBusType.UserDataChanged, OnUserDataChanged);
            SingletonMono<MessageBus>.Instance.Unsubscribe(MessageBusType.SongUnlocked, OnUserDataChanged);
        }

        private void OnUserDataChanged(Message msg)
        {
            foreach (SongItemView row in rows)
                row.Refresh();
        }

        private void OnSongSelected(SongItemView item)
        {
            // A song that is not on the device opens the internet warning with that song.
            if (!SongManager.Instance.CheckSongCached(item.Song))
            {
                SingletonMono<SceneManager>.Instance.OpenPopup(ProjectConstants.Scenes.InternetWarningPopup, item.Song);
                return;
            }

            SongManager.Instance.TryToPlay(item.Song, GroupHomeSceneType.SongList.ToString());
        }

        private void OnTryToBuySong(SongItemView item)
        {
            SongManager.Instance.TryToBuy(item.Song, GroupHomeSceneType.SongList.ToString(), item.Refresh);
        }

        private void OnFavoriteSong(SongItemView item, bool isFavorite)
        {
            ProfileHelper profile = SingletonMono<ProfileHelper>.Instance;
            profile.ListFavoriteSongs.Remove(item.Song.storeID);
            if (isFavorite)
                profile.ListFavoriteSongs.Add(item.Song.storeID);
            profile.SaveLocalUserData();
        }
    }
}
