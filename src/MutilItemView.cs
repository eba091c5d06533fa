/*
 * Draws one player slot in the lobby. A slot shows either a waiting placeholder or a joined player
 * with a name, an avatar and an owner icon. The player's sid is stored so that chat messages and
 * avatar downloads can be matched to the slot. The waiting slot that holds a lobby reference polls
 * it each frame for the countdown. Chat arrives as a list of icon names that appear in a bubble
 * for a short time.
 */
using Evvezo.PianoChallenge;
using DG.Tweening;
using UnityEngine;
using Object = UnityEngine.Object;

public class MutilItemView : MonoBehaviour
{
    [SerializeField] GameObject panelJoined;
    [SerializeField] GameObject panelWaiting;
    [SerializeField] UILabel lbName;
    [SerializeField] Texture defaultAvatar;
    [SerializeField] Texture defaultAvatar_me;
    [SerializeField] UITexture avatarSprite;
    [SerializeField] GameObject iconChat;
    [SerializeField] GameObject gridObj;
    [SerializeField] GameObject masterIcon, waitingAnimation;
    [SerializeField] UILabel timeText;
    [SerializeField] GameObject chat;
    private string m_idPlayer;


    public string PlayerSid()
    {
        return m_idPlayer;
    }

    private MultiPlayerJoinRoomHandler lobby;

    /// <summary>
    /// Clears the sid so chat is no longer sent to this slot. The timer shows only when a lobby is
    /// given and the slot is the waiting one.
    /// </summary>
    public void OnNoPlayerJoined(MultiPlayerJoinRoomHandler lobby, bool waiting)
    {
        this.lobby = lobby;
        lbName.text = Localization.Get("197");
        m_idPlayer = null;
        panelWaiting.SetActive(true);
        panelJoined.SetActive(false);
        waitingAnimation.SetActive(waiting);
        this.timeText.gameObject.SetActive(lobby != null && waiting);
    }

    public void OnPlayerJoined(ServerPlayerView player = null, bool isMaster = false)
    {
        panelWaiting.SetActive(false);
        panelJoined.SetActive(true);

        Debug.Log(player.user_name);

        lbName.text = player.user_name;
        m_idPlayer = player.sid;
        // An id without "UserId_" is treated as an online account, and its picture is downloaded.
        // Otherwise the local player, matched by sid or by the empty sid set in OnEnable, gets the
        // own avatar and a localized label instead of the name.
        if (player.user_id.Contains("UserId_") == false)
        {
            DownloadFacebookAvatar(player.user_id);
        }
        else if(player.sid == SingletonMono<AvNetworkManager>.Instance.SID || player.sid == string.Empty)
        {
            this.avatarSprite.mainTexture = defaultAvatar_me;
            lbName.text = Localization.Get("225");
        }
        else
        {
            this.avatarSprite.mainTexture = defaultAvatar;
        }
        
        masterIcon.SetActive(isMaster);
    }

    private int lastShownTime = 0;
    private int chatShown = 0;

    /// <summary>
    /// Writes the label only when the remaining time changes, not every frame.
    /// </summary>
    private void Update()
    {
        if (timeText.gameObject.activeSelf && lobby != null)
        {
            if (lastShownTime != lobby.getRemainingTime())
            {
                lastShownTime = lobby.getRemainingTime();
                timeText.text = lastShownTime.ToString();
            }
        }
    }

    /// <summary>
    /// Puts in the default avatar first, so the previous player's picture is not shown while the
    /// download runs. The sid is saved so a late result can be compared with it.
    /// </summary>
    private void DownloadFacebookAvatar(string id)
    {
        string path = "http://graph.facebook.com/" + id + "/picture?type=normal";
        string playerId = m_idPlayer;
        this.avatarSprite.mainTexture = defaultAvatar;

        Singleton<ResourceLoaderManager>.Instance.DownLoadTexture(path, texture =>
        {
            // A download that ends after the slot went to another player is dropped.
            if (texture != null && m_idPlayer == playerId)
            {
                avatarSprite.mainTexture = texture;
            }
        });
    }

    /// <summary>
    /// The content is sprite names separated by ';'. Empty entries are skipped, so "a;;b" gives two
    /// icons. Old icons are recycled first.
    /// </summary>
    public void ShowChat(string content)
    {
        if (string.IsNullOrEmpty(content))
            return;

        if (gridObj.transform.childCount > 0)
        {
            foreach (Transform value in gridObj.transform)
            {
                value.Recycle();
            }
        }
        string[] icon = content.Split(';');
        for (int i = 0; i < icon.Length; i++)
        {
            if (string.IsNullOrEmpty(icon[i]) == false)
            {
                Transform effect = iconChat.Spawn().gameObject.transform;
                effect.transform.SetParent(gridObj.transform, false);
                effect.localScale = Vector3.one;
                effect.GetComponent<UISprite>().spriteName = icon[i];
                effect.GetComponent<UISprite>().depth = 30;
                // Chat icons are shown only and cannot be clicked.
                effect.GetComponent<UIButton>().enabled = false;
            }

            gridObj.GetComponent<UIGrid>().repositionNow = true;
        }

        chat.SetActive(true);

        // Only the timer of the newest message hides the bubble.
        int shown = ++chatShown;
        // For example, with messages 1 second apart, the first timer ends at 1.5 s and is ignored,
        // and the second hides the bubble at 2.5 s.
        DOTween.Sequence().AppendInterval(1.5f).OnComplete(() => { if (shown == chatShown) chat.SetActive(false); }).Play();

    }
}
