using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The waiting room before a match: one slot per player in the room, showing who is ready.
/// </summary>
public class WaittingPanelControll : MonoBehaviour
{
    [SerializeField]
    private List<PlayerItemView> players;

    public void RefreshSyncUI()
    {
        List<ServerPlayerView> inRoom = AvNetworkManager.Instance.Room.list_player_view;
        for (int i = 0; i < players.Count; i++)
            players[i].InitUI(i < inRoom.Count ? inRoom[i] : null);
    }
}
