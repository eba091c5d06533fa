/*
 * Keeps the in-game gameplay state and score label, reached through a static instance that each
 * Awake overwrites, so the last one woken is the one found.
 */
using UnityEngine;

namespace Evvezo.PianoChallenge
{
    public enum GameplayState
    {
        READY,
        PLAYING,
        PAUSED,
        FINISHED
    }

    /// <summary>
    /// The in-game screen: the score and where the play stands.
    /// </summary>
    public class InGameUIController : MonoBehaviour
    {
        public static InGameUIController instance;

        [SerializeField]
        private UILabel scoreLabel;

        public GameplayState gameplayState { get; set; }

        void Awake()
        {
            instance = this;
        }

        public void ShowScore(int score)
        {
            scoreLabel.text = score.ToString();
        }
    }
}
