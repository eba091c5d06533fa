/*
 * Draws one in-game score slot. It updates the score label, dims the slot while the player waits,
 * and shows a death marker with a sound when the status becomes GAME_DIE. It also sets the local
 * or remote default avatar, replacing it with a downloaded picture for ids without the UserId_
 * prefix.
 */
using Evvezo.PianoChallenge;
using UnityEngine;

public class PlayerItemViewInGame : MonoBehaviour
{
    [SerializeField]
    private UITexture textureAvatar;

    [SerializeField]
    private UISprite bg;

    [SerializeField]
    private UILabel lbScore;

    
    [SerializeField]
    private GameObject die;

    [SerializeField]
    private Texture defaultAvatar;
    [SerializeField]
    private Texture defaultAvatar_me;

    [SerializeField]
    private AudioClip dieSound;

    private bool onTop;

    private ServerPlayerView player;

    public void Refresh(ServerPlayerView player, bool onTop)
    {
        lbScore.text = player.score.ToString();

        if (this.player != null && this.player.sid == player.sid)
        {
            return;
        }
        
        float alpha = player.game_status != (int)GameStatus.WAITING ? 1.0f : 0.3f;
        // The component is used without a null check, so the slot must carry a UIWidget.
        gameObject.GetComponent<UIWidget>().alpha = alpha;

        if (onTop != this.onTop)
        {
            this.onTop = onTop;
        }
        
        if (player.game_status == (int)GameStatus.GAME_DIE)
        {
            // Checking activeSelf first makes the death sound play once, on the change into
            // GAME_DIE, not on every refresh.
            if (!die.activeSelf)
            {
                die.SetActive(true);
                SingletonMono<AudioEffect>.Instance.PlaySound(dieSound);
            }
        }
        else if (die.activeSelf)
        {
            die.SetActive(false);
        }
        
        //setAvatar
        bool isMe = player.sid == SingletonMono<AvNetworkManager>.Instance.SID;
        
        if (isMe)
        {
            // The default is set before the download starts, so the slot shows an avatar until the
            // texture arrives.
            textureAvatar.mainTexture = defaultAvatar_me;
        }
        else
        {
            textureAvatar.mainTexture = defaultAvatar;   
        }

        if (!player.user_id.Contains("UserId_"))
        {
            DownloadFacebookAvatar(player);
        }
    }

    private void DownloadFacebookAvatar(ServerPlayerView player)
    {
        string url = $"http://graph.facebook.com/{player.user_id}/picture?type=normal";

        Singleton<ResourceLoaderManager>.Instance.DownLoadTexture(url, (Texture2D texture) =>
        {
            // A null texture from a failed download keeps the default.
            if (texture != null)
            {
                textureAvatar.mainTexture = texture;
            }
        });
    }
}
