using System;
using System.Collections.Generic;

namespace Evvezo.PianoChallenge
{
    /// <summary>
    /// A song of the store.
    /// </summary>
    [Serializable]
    public class SongDataModel
    {
        public int ID;
        public string storeID;
        public string name;
        public string chineseName;
        public string author;
        public int pricePrimary;
        public int LvToUnlock;
        public int starsToUnlock;
        public SongItemType type;

        /// <summary>
        /// Whether the row invites buying: a premium song not bought yet that the player has the
        /// level and the diamonds for.
        /// </summary>
        public bool ShouldNotify()
        {
            ProfileHelper profile = SingletonMono<ProfileHelper>.Instance;
            return pricePrimary != 0 && !SongManager.IsBought(this) && profile.Level >= LvToUnlock && profile.CurrentDiamond >= pricePrimary;
        }
    }

    /// <summary>
    /// The store's songs: free normal ones and premium ones bought with diamonds.
    /// </summary>
    [Serializable]
    public class StoreDataModel
    {
        public List<SongDataModel> listNormalSongs;
        public List<SongDataModel> listPremiumSongs;

        [NonSerialized]
        private List<SongDataModel> allSongs;

        /// <summary>
        /// The normal songs, then the premium ones.
        /// </summary>
        public List<SongDataModel> listAllSongs
        {
            get
            {
                if (allSongs == null)
                {
                    allSongs = new List<SongDataModel>(listNormalSongs);
                    allSongs.AddRange(listPremiumSongs);
                }
                return allSongs;
            }
        }

        public SongDataModel GetSongDataModelById(int id)
        {
            return listAllSongs.Find(song => song.ID == id);
        }

        public SongDataModel GetSongDataModelByStoreId(string storeId)
        {
            return listAllSongs.Find(song => song.storeID == storeId);
        }

        /// <summary>
        /// The songs that unlock at this level.
        /// </summary>
        public List<SongDataModel> GetSongDataModelByLevel(int level)
        {
            return listAllSongs.FindAll(song => song.LvToUnlock == level);
        }
    }
}
