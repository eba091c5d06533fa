using System;
using System.Collections.Generic;
using Evvezo.Utils;
using Evvezo.Utils.MessageBus;
using UnityEngine;

namespace Evvezo.PianoChallenge
{
    /// <summary>
    /// Plays a level: the start tile starts the song clock, each tile can be pressed from when it
    /// comes on screen until it passes, and a tile that passes unpressed ends the play.
    /// </summary>
    public class Gameplay : MonoBehaviour
    {
        /// <summary>
        /// A tile comes on screen this long before its time and passes this long after it.
        /// </summary>
        private const float SCREEN_SECONDS = 2f;
        private const float PASS_SECONDS = 0.5f;

        public static Gameplay instance;

        public event Action OnGameOver;

        [SerializeField]
        private NoteStart start;

        [SerializeField]
        private InGameUIController ui;

        private readonly List<NoteSimple> tiles = new List<NoteSimple>();
        private int nextTile;
        private float songTime;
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

        public int GetTotalTitles()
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
                    MessageBus.Annouce(new Message(MessageBusType.OnMeDieOnline));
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
            ui.gameplayState = GameplayState.FINISHED;
            RecordScore();
            SendMessageUpwards("EndGame");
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
        /// Keeps the song's best score and stars in the profile: a star for each third of the tiles.
        /// </summary>
        private void RecordScore()
        {
            int score = Counter.GetQuantity(Counter.KeyScore);
            int stars = score * 3 / tiles.Count;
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
            profile.MarkUserDataChanged();
        }
    }
}
