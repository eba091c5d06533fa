/*
 * Builds an emoji picker and drives its open and close animation. Start spawns iconNumber copies
 * of iconChat under tableIcon and names each icon and its sprite "e1", "e2" and so on. It then
 * wires each icon's click to SendEmoji, which sends the icon's name plus a semicolon as a
 * chat-room request and then toggles the panel. OnShowChat and CompletedShowChat share the shown
 * flag: the border tween opens or closes, and the content appears only when the tween reports
 * completion while shown is still true.
 */
using System;
using UnityEngine;

public class ChatController : MonoBehaviour
{
    [SerializeField] private GameObject tableIcon;
    [SerializeField] private GameObject iconChat;
    [SerializeField] private TweenScale tweenBoderChat;
    [SerializeField] private GameObject chatContent;
    [SerializeField] private int iconNumber;
    private bool shown;
    private int iconLimit;
    private string chatText;

    void Start()
    {
        // Starts closed, with the tween stopped at zero scale and the content hidden, so the first
        // OnShowChat plays it open.
        tweenBoderChat.enabled = false;
        tweenBoderChat.value = Vector3.zero;
        chatContent.SetActive(false);
        for (int i = 0; i < iconNumber; i++)
        {
            Transform i_Icon = iconChat.Spawn().gameObject.transform;
            i_Icon.transform.SetParent(tableIcon.transform, false);
            i_Icon.localScale = Vector3.one;
            // With iconNumber 3 the icons are named e1, e2 and e3, and SendEmoji sends that name.
            i_Icon.name = "e" + (i + 1);
            i_Icon.GetComponent<UISprite>().spriteName = "e" + (i + 1);
            UIEventListener.Get(i_Icon.gameObject).onClick = SendEmoji;
        }
        tableIcon.GetComponent<UITable>().repositionNow = true;
    }

    private void SendEmoji(GameObject icon)
    {
        string chatcontentText = icon.name + ";";
        Action<BaseResponse> callback = o =>
        {

        };
        AvNetworkManager.SendRequestToServer(new RequestChatRoom(chatcontentText), typeof(ResponseChatRoom), callback);
        OnShowChat();
    }

    public void JoinChat()
    {
        this.gameObject.SetActive(true);
    }

    public void OutChat()
    {
        this.gameObject.SetActive(false);
    }
    public void OnShowChat()
    {
        if (!shown)
        {
            tweenBoderChat.PlayForward();
        }
        else
        {
            chatContent.SetActive(false);
            tweenBoderChat.PlayReverse();
        }
        shown = !shown;
    }

    public void CompletedShowChat()
    {
        if (shown)
        {
            chatContent.SetActive(true);
        }
    }
}
