/*
 * Fills one ranking row with a record's user name, score and avatar. A missing avatar is
 * downloaded by userId and stored on the record, so later uses of that record skip the download.
 */
using UnityEngine;

namespace Evvezo.PianoChallenge
{
    public class ResultLevelRankingItemView : MonoBehaviour
    {
    	[SerializeField]
    	private UITexture sprAvatar;

    	[SerializeField]
    	private UILabel lbFbName;

    	[SerializeField]
    	private UILabel lbScore;

    	public ResultLevelRankingItemView()
        {

        }

    	public void InitUI(SongRecord record)
    	{
    		lbFbName.text = record.userName;
    		lbScore.text = record.score.ToString();
            // With neither an avatar nor a userId, the texture is left as it was.
            if (record.avatar == null && record.userId != null)
            {
                PianoChallenges.Utils.DownloadSprite("https://graph.facebook.com/" + record.userId + "/picture?type=normal", sprite =>
                {
                    this.sprAvatar.mainTexture = sprite.texture;
                    record.avatar = sprite;
                });
            }
            else if (record.avatar != null)
            {
                this.sprAvatar.mainTexture = record.avatar.texture;
            }
    	}
    }
}
