/*
 * Shows a song's title and high score on two labels.
 */
using UnityEngine;

namespace Evvezo.PianoChallenge
{
   public class InfoTile : MonoBehaviour
    {
        [SerializeField]
        private UILabel lbSongTitle;
        [SerializeField]
        private UILabel lbHighScore;
        [SerializeField]
        private UILabel listen;

        void OnEnable()
        {
        }

        public void SetSongInfo(string title, int score)
        {
            // The score label is optional; when it is not assigned, only the title is written.
            if (lbHighScore != null)
                lbHighScore.text = score.ToString();

            lbSongTitle.text = title;
        }
    }

}
