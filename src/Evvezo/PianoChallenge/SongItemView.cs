/*
 * Shows one song row in a list and forwards clicks on it as events that pass this view to
 * subscribers. Set stores the index, song model and video flag, then Refresh rebuilds the row:
 * labels, banners and tint, then lock, price and free-period state, then the notify badge, then
 * star or crown records. RefreshLockStatus must run before RefreshRecords, because RefreshRecords
 * reads lockBG.activeSelf, which RefreshLockStatus has just set. During a limited-time free
 * period, Update counts freeSecondsRemaining down each frame. When the count goes negative, Update
 * calls Refresh again to recompute the lock.
 */
using System;
using Evvezo.Utils;
using UnityEngine;

namespace Evvezo.PianoChallenge
{
    public class SongItemView : MonoBehaviour
    {
        [Header("Song's information"), SerializeField]
        private UILabel lbSongTitle;

        [SerializeField] private UILabel lbAuthor;
        [SerializeField] private UILabel lbIndex;
        [SerializeField] private UISprite background;

        [Header("Song record")] [SerializeField]
        private GameObject starImages;

        [SerializeField] private GameObject crownImages;

        [Header("Color for new or hot song"), SerializeField]
        private GameObject bannerHot;

        [SerializeField] private GameObject bannerNew;

        [Header("Lock Panel Songs"), SerializeField]
        private GameObject lockBG;

        [SerializeField] private UILabel lblDeficientStar;
        [SerializeField] private GameObject btnPlayObj;
        [SerializeField] private GameObject btnPlayDisable;
        [SerializeField] private GameObject records;
        [SerializeField] private UILabel priceRuby;
        [SerializeField] private GameObject discountText;
        [SerializeField] private UILabel timeText;
        [SerializeField] private GameObject buyNotify;

        [Header("Video Free Songs"), SerializeField]
        private GameObject btnVideoObj;

        [SerializeField] private GameObject freeNotify;
        [Header("Favorite"), SerializeField]
        private UIButton favoritebtn;
        [SerializeField] private UISprite favoritebtnActive;
        
        /// <summary>
        /// Timer label colours: TIME_COLOR when a free period starts, EXPIRING_COLOR once under 600
        /// seconds remain. The two background tints are picked in RefreshSongInfo by whether
        /// pricePrimary is nonzero.
        /// </summary>
        private static Color EXPIRING_COLOR = new Color(242/255f, 80/255f, 80/255f);
        private static Color TIME_COLOR = new Color(84/255f, 188/255f, 110/255f);
        private static Color NORMAL_BG_COLOR = new Color32(168, 100, 204, 100);
        private static Color PREMIUM_BG_COLOR = new Color32(168, 100, 204, 100);
        
        public event Action<SongItemView> OnSongSelected;
        public event Action<SongItemView> OnTryToBuySong;
        public event Action<SongItemView> OnVideoSong;
        public event Action<SongItemView, bool> OnFavoriteSong;   
        private SongDataModel song;
        /// <summary>
        /// Set only by RefreshLockStatus, and Update does nothing while it is false.
        /// </summary>
        private bool inFreePeriod;
        private float freeSecondsRemaining;
        /// <summary>
        /// Last whole second written to timeText, so the label is rewritten once per second rather
        /// than every frame.
        /// </summary>
        private int freeSecondsDisplay;
        /// <summary>
        /// Makes the switch to the expiring colour happen once per free period; RefreshLockStatus
        /// clears it when a period starts.
        /// </summary>
        private bool freeExpireSoon;

        private int index;
        private bool isVideoSong;

        public SongDataModel Song {
            get { return this.song; }
        }

        public void Set(int index, SongDataModel song, bool isVideoSong = false)
        {
            this.index = index;

            this.song = song;

            this.isVideoSong = isVideoSong;

            this.Refresh();
        }

        private void RefreshSongInfo()
        {
            lbAuthor.text = song.author;
            lbSongTitle.text = song.chineseName;

            // An index of zero or less hides the index label.
            if (index > 0)
            {
                lbIndex.gameObject.SetActive(true);
                lbIndex.text = index.ToString();
            }
            else
            {
                lbIndex.gameObject.SetActive(false);
            }

            bannerHot.GetComponent<UILabel>().text = Localization.Get("401");
            bannerNew.GetComponent<UILabel>().text = Localization.Get("402");

            bannerHot.SetActive(song.type == SongItemType.Hot);
            bannerNew.SetActive(song.type == SongItemType.New);

            if (song.pricePrimary != 0)
            {
                background.color = PREMIUM_BG_COLOR;
            }
            else
            {
               background.color = NORMAL_BG_COLOR;
            }
        }

        private void UpdateFreeSongTime()
        {
            // The cast truncates, so 599.7 becomes 599, which is under 600 and turns the timer
            // red; 600.2 becomes 600 and does not yet.
            int freeSecondsRoundDown = (int) freeSecondsRemaining;
            
            if (freeSecondsRoundDown == freeSecondsDisplay)
                return;

            freeSecondsDisplay = freeSecondsRoundDown;

            timeText.text = PianoChallenges.Utils.FormatHHMMSS(freeSecondsRoundDown);
            
            if (freeSecondsRoundDown < 600 && !freeExpireSoon)
            {
                freeExpireSoon = true;
                
                timeText.color = EXPIRING_COLOR;
            }
        }

        private void Update()
        {
            if (!inFreePeriod)
                return;
            
            freeSecondsRemaining -= Time.deltaTime;

            // Refresh rereads the remaining seconds from DailyRewardManager. If they are no longer
            // between zero and FreeSongMaxSeconds, inFreePeriod turns false and the countdown
            // stops.
            if (freeSecondsRemaining < 0)
            {
                Refresh();
                
                return;
            }
            
            UpdateFreeSongTime();
        }

        private void RefreshLockStatus()
        {
            var requireLevelNotMatch = ProfileHelper.Instance.Level < song.LvToUnlock;
            var isPremiumSong = song.pricePrimary != 0;
            var shouldLock = false;
            // Cleared on every refresh, so a free period is kept only if the checks below confirm
            // it again.
            inFreePeriod = false;
            
            // Video songs are never locked here; they only swap the play button for the video
            // button.
            if (!isVideoSong)
            {
                // The level lock wins over the price lock. A premium song locks only when it is
                // not bought and neither the weekly nor the monthly VIP pass is on.
                if (requireLevelNotMatch)
                {
                    shouldLock = true;
                }
                else if (isPremiumSong && !SongManager.IsBought(song) && !AdHelper.Instance.isVIPPassWeekEnabled && !AdHelper.Instance.isVIPPassMonthEnabled)
                {
                    shouldLock = true;
                
                    if (song == DailyRewardManager.Instance.FreeSongLimitedTime)
                    {
                        freeSecondsRemaining = DailyRewardManager.Instance.FreeSongSecondsRemaining;

                        // The free period counts only when the remaining time is strictly between
                        // zero and FreeSongMaxSeconds.
                        inFreePeriod = freeSecondsRemaining > 0 && freeSecondsRemaining < DailyRewardManager.Instance.FreeSongMaxSeconds; 
                    }  else {
                        inFreePeriod = false;

                    }
                
                    if (inFreePeriod)
                    {
                        timeText.color = TIME_COLOR;
                        // Cleared so that UpdateFreeSongTime can switch to the expiring colour
                        // again during this period.
                        freeExpireSoon = false;
                        
                        UpdateFreeSongTime();                
                    }
                }
            }

            // A song in its free period stays locked (lock panel shown, favourite hidden) but can
            // still be played.
            var canPlaySong = !shouldLock || inFreePeriod;

            favoritebtn.gameObject.SetActive(!shouldLock);

            lockBG.SetActive(shouldLock);

            records.SetActive(!shouldLock);

            lblDeficientStar.gameObject.SetActive(requireLevelNotMatch && !inFreePeriod);

            priceRuby.transform.parent.gameObject.SetActive(isPremiumSong  && !inFreePeriod);
            
            if (isVideoSong)
            {
                btnVideoObj.SetActive(true);
                btnPlayObj.SetActive(false);
                btnPlayDisable.SetActive(false);
            }
            else
            {
                btnVideoObj.SetActive(false);
                btnPlayObj.SetActive(canPlaySong);
                // The disabled play button appears only for a locked song that is not premium and
                // not bought, that is a free song locked by level.
                btnPlayDisable.SetActive(!canPlaySong && !isPremiumSong && !SongManager.IsBought(song));

            }

            timeText.gameObject.SetActive(inFreePeriod);
            // Compared with the song model instance that DailyRewardManager holds.
            var isDiscountSong = song == DailyRewardManager.Instance.DiscountSongToday;

            discountText.SetActive(shouldLock && isDiscountSong && !inFreePeriod);
         
            if (shouldLock)
            {
                if (inFreePeriod)
                {
                   
                    
                }
                else if (isPremiumSong)
                {
                    // A discount halves the price, so 100 becomes 50 and is shown as "x 50".
                    var price = isDiscountSong ? song.pricePrimary / 2 : song.pricePrimary;

                    priceRuby.text = "x " + price;
                }
                else
                {
                    // The localized text has each "-" replaced by the required level, so for level
                    // 5 every hyphen becomes "5".
                    lblDeficientStar.text = Localization.Get("270").Replace("-", song.LvToUnlock.ToString());
                }
            }
            else
            {
                // The favourite marker is synced only for unlocked rows, since the favourite
                // button is hidden for locked ones.
                SetFavoriteBtn(SongManager.Instance.IsFavorite(song));
            }
        }

        private void RefreshNotification()
        {
            if (song.ShouldNotify())
            {
                buyNotify.SetActive(true);
            }
            else
            {
                buyNotify.SetActive(false);
            }
        }

        private void SetFavoriteBtn(bool value )
        {
            if (value)
            {
                favoritebtnActive.gameObject.SetActive(true);
            }else
            {
                favoritebtnActive.gameObject.SetActive(false);
            }
        }
        private void RefreshRecords()
        {
            var star = HighScoreManager.Instance.GetHighScore(song.storeID, ScoreType.Star);
            var crown = HighScoreManager.Instance.GetHighScore(song.storeID, ScoreType.Crown);

            // Locked rows hide both star and crown records.
            if (lockBG != null && lockBG.activeSelf)
            {
                starImages.SetActive(false);
                crownImages.SetActive(false);
            }
            else
                ShowStarsOrCrowns(star, crown);
        }

        public void Refresh()
        {
            RefreshSongInfo();

            RefreshLockStatus();

            RefreshNotification();

            RefreshRecords();
        }

        /// <summary>
        /// Expects at least six children in pairs: child 2i is the earned icon and child 2i+1 its
        /// grey twin. For n = 2, children 0 and 2 show, 4 hides, and grey 5 shows. Any n of 3 or
        /// more fills all three, and n of 0 or less shows all grey.
        /// </summary>
        private void ShowAchievements(int n, GameObject obj)
        {
            // first 3 gameobjects are stars or crowns, last 3 gameobjects are grey one.
            for (var i = 0; i < 3; i++)
            {
                obj.transform.GetChild(i * 2).gameObject.SetActive(i < n);
                obj.transform.GetChild(i * 2).GetComponent<UISprite>().alpha = 1;
                obj.transform.GetChild(i * 2 + 1).gameObject.SetActive(i >= n);
            }
        }

        public void ShowStarsOrCrowns(int stars, int crowns)
        {
            // Any crown takes priority over stars, so a song with crowns shows no stars.
            starImages.SetActive(crowns <= 0);
            crownImages.SetActive(crowns > 0);
            
            if (crowns <= 0)
            {
                ShowAchievements(stars, starImages);
            }
            else
            {
                ShowAchievements(crowns, crownImages);
            }
        }

        public void OnSongItemClicked()
        {
            OnSongSelected.CallbackWithValue(this);
        }

        public void OnSongBuyItemClicked()
        {
            OnTryToBuySong.CallbackWithValue(this);
        }

        public void OnSongVideoClicked()
        {
            OnVideoSong.CallbackWithValue(this);
        }

        public void OnSongFavoriteItemClicked()
        {
            // The toggle is based on the favourite state stored in SongManager, not on what the
            // button currently shows.
            var newValue = !SongManager.Instance.IsFavorite(song);
            
           // The analytics event is logged only when someone subscribes, but the button is updated
           // either way.
           if (OnFavoriteSong!= null)
           {
               OnFavoriteSong(this, newValue);
               AnalyticsHelper.Instance.LogFavorite(song.name, newValue);
           }
           
           SetFavoriteBtn(newValue);
        }
    }
}
