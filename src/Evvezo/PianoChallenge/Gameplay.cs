using System;
using System.Collections.Generic;
using Evvezo.Utils;
using Evvezo.Utils.MessageBus;
using UnityEngine;

namespace Evvezo.PianoChallenge
{
    /// <summary>
    /// Plays a level: the start tile starts the song clock, each tile can be pressed from when it
    /// comes on screen until it passes, and a tile that passes unpressed ends the play. After its
    /// last tile the song goes on from its first, and each pass has one bonus tile.
    /// </summary>
    public class Gameplay : MonoBehaviour
    {
        /// <summary>
        /// A tile comes on screen this long before its time and passes this long after it.
        /// </summary>
        private const float SCREEN_SECONDS = 2f;
        private const float PASS_SECONDS = 0.5f;
        private const int MAX_CROWNS = 3;

        public static Gameplay instance;

        public event Action OnGameOver;

        [SerializeField]
        private NoteStart start;

        [SerializeField]
        private InGameUIController ui;

        [SerializeField]
        private NoteBonus bonus;

        private readonly List<NoteSimple> tiles = new List<NoteSimple>();
        private int nextTile;
        private float songTime;
        private float passSeconds;
        private bool paused;
        private bool continued;

        public LevelDataModel CachedLevelData { get; internal set; }

        public NoteStart noteStart
        {
            get { return start; }
        }

        void Awake()
        {
            instance = this;
        }

        public int GetTotalTiles()
        {
            return CachedLevelData.noteData.Count;
        }

        /// <summary>
        /// Lays out one tile per note group of the cached level and waits for the start tile.
        /// </summary>
        internal void Prepare()
        {
            foreach (NoteSimple tile in tiles)
                Destroy(tile.gameObject);
            tiles.Clear();
            float secondsPerTick = 60f / CachedLevelData.BPM / CachedLevelData.tickPerQuarterNote;
            foreach (NoteData head in CachedLevelData.noteData)
            {
                NoteSimple tile = new GameObject("tile" + tiles.Count).AddComponent<NoteSimple>();
                tile.transform.SetParent(transform);
                tile.time = head.tickAppear * secondsPerTick;
                tile.notes = CachedLevelData.dicNotePlay[head];
                tiles.Add(tile);
            }
            NoteData last = CachedLevelData.noteData[tiles.Count - 1];
            passSeconds = (last.tickAppear + last.durationInTick) * secondsPerTick;
            LayOutBonus();
            Counter.Clear();
            ui.ShowScore(0);
            nextTile = 0;
            continued = false;
            paused = false;
            Ready();
        }

        private void Ready()
        {
            songTime = tiles[nextTile].time - SCREEN_SECONDS / 2;
            ui.gameplayState = GameplayState.READY;
            start.SetStartNoteClickable(true);
        }

        internal void StartPlaying()
        {
            if (!continued)
            {
                FirebaseHelper.MarkGameplayStart();
                FirebaseHelper.IncreaseSongStarts();
            }
            ui.gameplayState = GameplayState.PLAYING;
            SyncToRoom(GameStatus.PLAYING);
        }

        private bool InBattle
        {
            get { return SingletonMono<GameManager>.Instance.SessionData.playMode == GAME_PLAY_MODE.ONLINE; }
        }

        /// <summary>
        /// In a battle the room hears this player's status and score as they change.
        /// </summary>
        private void SyncToRoom(GameStatus status)
        {
            if (!InBattle)
                return;
            SyncDataView data = new SyncDataView((int)status, 0, 0, 0, Counter.GetQuantity(Counter.KeyScore), null);
            AvNetworkManager.SendRequestToServer(new RequestSyncBehavior(data), typeof(ResponseSyncBehavior),
                response => Development.Log("Sync to room answered " + response.result_code));
        }

        void Update()
        {
            if (ui.gameplayState != GameplayState.PLAYING || paused)
                return;
            songTime += Time.deltaTime;
            bonus.isClickable = !bonus.isFinish && songTime >= bonus.time - SCREEN_SECONDS && songTime <= bonus.time + PASS_SECONDS;
            NoteSimple tile = tiles[nextTile];
            tile.isClickable = songTime >= tile.time - SCREEN_SECONDS;
            if (songTime > tile.time + PASS_SECONDS)
            {
                tile.isClickable = false;
                ui.gameplayState = GameplayState.PAUSED;
                RecordScore();
                if (InBattle)
                {
                    SyncToRoom(GameStatus.GAME_DIE);
                    MessageBus.Announce(new Message(MessageBusType.OnMeDieOnline));
                    EndPlay();
                }
                else if (OnGameOver != null)
                {
                    OnGameOver();
                }
            }
        }

        internal void OnTilePressed(NoteSimple tile)
        {
            foreach (NoteData note in tile.notes)
                AudioManager.Instance.PlaySound(note.nodeID, note.volume);
            Counter.Add(Counter.KeyScore, 1);
            ui.ShowScore(Counter.GetQuantity(Counter.KeyScore));
            SyncToRoom(GameStatus.PLAYING);
            nextTile++;
            if (nextTile < tiles.Count)
                return;
            RecordScore();
            if (Counter.GetQuantity(Counter.KeyScore) < tiles.Count * (MAX_CROWNS + 1))
            {
                NextPass();
                return;
            }
            ui.gameplayState = GameplayState.FINISHED;
            if (InBattle)
                EndPlay();
            SendMessageUpwards("EndGame");
        }

        /// <summary>
        /// The song goes on from its first tile, with no start tile.
        /// </summary>
        private void NextPass()
        {
            foreach (NoteSimple tile in tiles)
            {
                tile.isFinish = false;
                tile.gameObject.SetActive(true);
            }
            nextTile = 0;
            songTime -= passSeconds;
            LayOutBonus();
        }

        /// <summary>
        /// The pass's bonus tile, of a random type, comes at the time of one of its tiles.
        /// </summary>
        private void LayOutBonus()
        {
            bonus.bonusType = (BonusType)UnityEngine.Random.Range(0, (int)BonusType.ThreeDiamonds + 1);
            bonus.time = tiles[UnityEngine.Random.Range(0, tiles.Count)].time;
            bonus.isClickable = false;
            bonus.isFinish = false;
            bonus.gameObject.SetActive(true);
        }

        /// <summary>
        /// The play has ended: the usage counters hear it, and a single-player play adds its score
        /// once as exp, the levels it reaches opening over the result screen.
        /// </summary>
        internal void EndPlay()
        {
            FirebaseHelper.MarkGameplayEnd();
            FirebaseHelper.IncreaseSongEnds();
            if (InBattle)
                return;
            int score = Counter.GetQuantity(Counter.KeyScore);
            ProfileHelper profile = SingletonMono<ProfileHelper>.Instance;
            List<int> levels = profile.AddExpForUser(score, SingletonMono<GameManager>.Instance.configUserLevel);
            profile.MarkUserDataChanged();
            MessageBus.Announce(new Message(MessageBusType.ExpIncreased, score));
            if (levels.Count > 0)
                SingletonMono<SceneManager>.Instance.OpenPopup(ProjectConstants.Scenes.LevelUpPopUp, levels);
        }

        public void PauseGame(bool pause)
        {
            paused = pause;
        }

        /// <summary>
        /// One continue a play.
        /// </summary>
        public bool CanContinue()
        {
            return !continued;
        }

        /// <summary>
        /// Goes on from the tile that was missed; after a pause the start tile resumes the song.
        /// </summary>
        public void ContinueGame(bool afterPause)
        {
            continued = true;
            paused = false;
            Ready();
            if (!afterPause)
                StartPlaying();
        }

        public void ProcessBonusTile(NoteBonus note)
        {
            SingletonMono<ProfileHelper>.Instance.CurrentDiamond += (int)note.bonusType + 1;
        }

        /// <summary>
        /// Keeps the song's best score, stars and crowns in the profile: a star for each third of the
        /// first pass's tiles and a crown for each further full pass.
        /// </summary>
        private void RecordScore()
        {
            int score = Counter.GetQuantity(Counter.KeyScore);
            int stars = Math.Min(score * 3 / tiles.Count, 3);
            int crowns = Math.Min(Math.Max(score / tiles.Count - 1, 0), MAX_CROWNS);
            string songId = CachedLevelData.songData.storeID;
            ProfileHelper profile = SingletonMono<ProfileHelper>.Instance;
            ScoreItemModel record = profile.ListHighScore.Find(item => item.itemName == songId);
            if (record == null)
            {
                record = new ScoreItemModel { itemName = songId };
                profile.ListHighScore.Add(record);
            }
            record.highestScore = Math.Max(record.highestScore, score);
            record.highestStar = Math.Max(record.highestStar, stars);
            record.highestCrown = Math.Max(record.highestCrown, crowns);
            profile.MarkUserDataChanged();
        }
    }
}
