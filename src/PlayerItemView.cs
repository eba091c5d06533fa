/*
 * Draws one waiting-room row for a server player. A null player hides the row. A WAITING player is
 * dimmed to 0.3 alpha and shown a wait marker; any other status gets full alpha and a check icon.
 * The default avatar is chosen by comparing sid with the local SID. For user ids without the
 * UserId_ prefix, the avatar is replaced by a downloaded picture.
 */
using Evvezo.PianoChallenge;
using UnityEngine;

public class PlayerItemView : MonoBehaviour
{
    [SerializeField]
    private UILabel playerName;

    [SerializeField]
    private UITexture avatarSprite;

    [SerializeField]
    private Texture defaultAvatar;
    [SerializeField]
    private Texture defaultAvatar_me; 

    [SerializeField]
    private GameObject checkIcon;

    [SerializeField]
    private GameObject wait;

    public void InitUI(ServerPlayerView player)
    {
        if (player == null)
        {
            gameObject.SetActive(false);
            return;
        }

        if (gameObject == null || avatarSprite == null)
        {
            return;
        }

        // Every non-WAITING status counts as ready here.
        float alpha = player.game_status != (int)GameStatus.WAITING ? 1.0f : 0.3f;
        UIWidget widget = gameObject.GetComponent<UIWidget>();

        if (widget != null)
        {
            widget.alpha = alpha;
        }

        avatarSprite.mainTexture = AvNetworkManager.Instance.SID != player.sid ? defaultAvatar : defaultAvatar_me;
        gameObject.SetActive(true);
        playerName.text = player.user_name;

        if (player.game_status == (int)GameStatus.WAITING)
        {
            checkIcon.SetActive(false);
            wait.SetActive(true);
        }
        else
        {
            wait.SetActive(false);
            checkIcon.SetActive(true);
        }


        // Ids with the UserId_ prefix keep the default avatar. Any other id is put into the
        // picture URL.
        if (!player.user_id.Contains("UserId_"))
        {
            DownloadFacebookAvatar(player.user_id);
        }
    }

    private void DownloadFacebookAvatar(string id)
    {
        string url = $"http://graph.facebook.com/{id}/picture?type=normal";

        Singleton<ResourceLoaderManager>.Instance.DownLoadTexture(url, (Texture2D texture) =>
        {
            // A failed download leaves the default avatar in place.
            if (texture != null)
            {
                avatarSprite.mainTexture = texture;
            }
        });
    }
}
