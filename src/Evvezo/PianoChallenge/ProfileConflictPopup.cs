/*
 * Shows a local save and a cloud save side by side so the player can pick one. OnSet receives a
 * ConflictInfo, fills both columns of labels and keeps the info for the two choice handlers. Each
 * choice reports through the info's onConfirm callback, then closes the scene. The back key only
 * shows an Android toast, so picking a side is the way out.
 */
using UnityEngine;

namespace Evvezo.PianoChallenge {
    public class ProfileConflictPopup : SSController {
        [SerializeField]
        private UILabel localLevelText;
        [SerializeField]
        private UILabel localDiamondsText;
        [SerializeField]
        private UILabel localCrownsText;
        [SerializeField]
        private UILabel localStarsText;
        [SerializeField]
        private UILabel localSongsText;
        [SerializeField]
        private UILabel cloudLevelText;
        [SerializeField]
        private UILabel cloudDiamondsText;
        [SerializeField]
        private UILabel cloudCrownsText;
        [SerializeField]
        private UILabel cloudStarsText;
        [SerializeField]
        private UILabel cloudSongsText;

        /// <summary>
        /// Set by OnSet; ChooseLocal and ChooseCloud read onConfirm and the cloud save from it, so
        /// OnSet must run first.
        /// </summary>
        private ConflictInfo conflictInfo;

        /// <summary>
        /// Sums highestStar over every highscore entry, and an empty list gives 0. The cloud model
        /// carries its stars and crowns totals already, so this and CountCrowns are applied only to
        /// the local save.
        /// </summary>
        private static int CountStars(UserDataModel save) {
            int res = 0;
            foreach(var itemModel in save.listHighscore) {
                res += itemModel.highestStar;
            }
            return res;
        }

        private static int CountCrowns(UserDataModel save) {
            int res = 0;
            foreach(var itemModel in save.listHighscore) {
                res += itemModel.highestCrown;
            }
            return res;
        }

        /// <summary>
        /// Counts normal songs whose LvToUnlock is at most level, plus every bought song, and a
        /// null bought list adds nothing. Example: level 5, unlock levels 1, 3 and 7, and two
        /// bought songs gives 2 + 2 = 4.
        /// </summary>
        private static int CountSongs(int level, System.Collections.Generic.List<string> boughtSongs) {
            int res = 0;
            var allNormalSongs = SingletonMono<GameManager>.Instance.StoreData.listNormalSongs;
            foreach(var song in allNormalSongs) {
                if(song.LvToUnlock <= level) {
                    ++res;
                }
            }
            if(boughtSongs != null) {
                res += boughtSongs.Count;
            }
            return res;
        }

        public override void OnSet (object data) {
            // data is expected to be a ConflictInfo; anything else leaves conflictInfo null and
            // the reads below throw.
            conflictInfo = data as ConflictInfo;

            var cloudSave = conflictInfo.cloudSave;
            int totalCrowns = cloudSave.crowns;
            int totalStars = cloudSave.stars;
            int totalSongs = CountSongs(cloudSave.level, cloudSave.boughtSongs);
            cloudLevelText.text = cloudSave.level.ToString();
            cloudDiamondsText.text = cloudSave.diamonds.ToString();
            cloudCrownsText.text = totalCrowns.ToString();
            cloudStarsText.text = totalStars.ToString();
            cloudSongsText.text = totalSongs.ToString();

            // The local model keeps crowns and stars per song, so they are summed here, and its
            // field names (diamond, listBoughtSongs) differ from the cloud ones.
            var localSave = conflictInfo.localSave;
            totalCrowns = CountCrowns(localSave);
            totalStars = CountStars(localSave);
            totalSongs = CountSongs(localSave.level, localSave.listBoughtSongs);
            localLevelText.text = localSave.level.ToString();
            localDiamondsText.text = localSave.diamond.ToString();
            localCrownsText.text = totalCrowns.ToString();
            localStarsText.text = totalStars.ToString();
            localSongsText.text = totalSongs.ToString();
        }

        public void ChooseLocal() {
            // Passing null to onConfirm marks the local save as the one to keep; the callback runs
            // before the scene closes.
            Helpers.CallbackWithValue<CloudDataModel>(conflictInfo.onConfirm, null);
            SingletonMono<SceneManager>.Instance.CloseScene();
        }

        public void ChooseCloud() {
            Helpers.CallbackWithValue<CloudDataModel>(conflictInfo.onConfirm, conflictInfo.cloudSave);
            SingletonMono<SceneManager>.Instance.CloseScene();
        }

        /// <summary>
        /// Shows a short Android toast through JNI and leaves the popup open.
        /// </summary>
        public override void OnKeyBack()
        {
            AndroidJavaObject currentActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
            string msg = "Cannot go back at this stage";
            AndroidJavaClass toastClass = new AndroidJavaClass("android.widget.Toast");
            AndroidJavaObject toast = toastClass.CallStatic<AndroidJavaObject>("makeText", currentActivity, msg, toastClass.GetStatic<int>("LENGTH_SHORT"));
            toast.Call("show");
        }
    }
}
