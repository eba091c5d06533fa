/*
 * Fills one leaderboard row from a PlayerRecord: its rank, name, crown and star counts, avatar,
 * and a highlight background for the player's own row. If the record has no avatar yet, the
 * default sprite shows first and a Facebook Graph profile picture is then fetched by user id. The
 * downloaded sprite is saved back onto the record, so a later fill from the same record uses it
 * directly and skips the download.
 */
using UnityEngine;

namespace Evvezo.PianoChallenge
{
    public class LeaderboardItemView : MonoBehaviour
    {
        [SerializeField]
        private UILabel lblIndex;

        [SerializeField]
        private UI2DSprite avatar;

        [SerializeField]
        private UILabel lblUserName;

        [SerializeField]
        private UILabel lblTotalGrown;

        [SerializeField]
        private UILabel lblTotalStar;

        [SerializeField]
        private GameObject meBg;

        [SerializeField] Sprite defaultSprite;

        public void InitUI(PlayerRecord record, int rank)
        {
            lblIndex.text = rank.ToString();
            lblUserName.text = record.userName;
            lblTotalGrown.text = record.crowns.ToString();
            lblTotalStar.text = record.stars.ToString();

            var isMe = record.IsMe;

            if (record.avatar != null)
            {
                avatar.sprite2D = record.avatar;
            }
            else
            {
                avatar.sprite2D = defaultSprite;

                if (record.userId!= null)
                {
                   DownloadFacebookAvatar(record);
                }
            }

            // This is set both on and off because rows are reused for different records, so a
            // highlight left from an earlier record must be cleared.
            meBg.SetActive(isMe);
        }

        void DownloadFacebookAvatar(PlayerRecord record)
        {
          string url = "https://graph.facebook.com/" + record.userId + "/picture?type=normal";

            PianoChallenges.Utils.DownloadSprite(url,sprite=> {
                avatar.sprite2D = sprite;
                record.avatar = sprite;
            });
        }
    }

}
