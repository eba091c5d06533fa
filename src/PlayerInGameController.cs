/*
 * Fills the in-game score bar from the shared room. The local player always takes slot 0 and the
 * others follow in list order. The slot with the highest score is flagged when it is drawn. Setup
 * shows one item per player and clears the score counter, and Refresh then draws them.
 */
using System.Collections.Generic;
using Evvezo.PianoChallenge;
using UnityEngine;

public class PlayerInGameController : MonoBehaviour
{
    [SerializeField]
    private List<PlayerItemViewInGame> listItem;

    /// <summary>
    /// Four reused slots. Entries past the current player count keep older values but are never
    /// drawn.
    /// </summary>
    private ServerPlayerView[] players = new ServerPlayerView[4];

    public void Setup()
    {
        if(AvNetworkManager.Instance.Room == null)
        {
            return;
        }

        for (int i = 0; i < AvNetworkManager.Instance.Room.list_player_view.Count; i++)
        {
            listItem[i].gameObject.SetActive(true);
        }
        
        Counter.Clear();
    }

    public void Refresh()
    {
        if(AvNetworkManager.Instance.Room == null)
        {
            return;
        }

        int count = AvNetworkManager.Instance.Room.list_player_view.Count;
        List<ServerPlayerView> list_player_view = AvNetworkManager.Instance.Room.list_player_view;
        
        for (int i = 0, index=1; i < count; i++)
        {
            // Example: with three players and the local player second, list index 0 goes to slot
            // 1, index 1 to slot 0 and index 2 to slot 2.
            int insertIndex = list_player_view[i].sid == AvNetworkManager.Instance.SID ? 0 : index++;
            players[insertIndex] = list_player_view[i];
        }
        
        ///get max score
        int maxscore = players[0].score;
        int maxIndex = 0;

        for (int i = 1; i < count; i++)
        {
            // Strict comparison keeps the earlier slot on ties, so the local player is flagged in
            // a tie.
            if (maxscore < players[i].score)
            {
                maxscore = players[i].score;
                maxIndex = i;
            }
        }

        for (int i = 0; i < count; i++)
        {
            listItem[i].Refresh(players[i], i == maxIndex);
        }
    }
}
