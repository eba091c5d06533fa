/*
 * Lists unlocked songs passed in as a list. It clones one item view per song under the grid, sizes
 * the grid widget to the rows and raises short lists so they stay centred. Null or empty data
 * closes the popup at once. Collect and back both just close it.
 */
using System.Collections.Generic;
using UnityEngine;

public class UnlockSongPopup : SSController
{
    [SerializeField] private Evvezo.PianoChallenge.UnlockSongItemView songItemView;
    [SerializeField] UIGrid grid;
    
	public override void OnSet(object data)
	{
		if (data != null && (data as List<Evvezo.PianoChallenge.SongDataModel>).Count > 0)
		{
            List<Evvezo.PianoChallenge.SongDataModel> lsData = data as List<Evvezo.PianoChallenge.SongDataModel>;
            for (int i = 0; i < lsData.Count; i++)
            {
                Evvezo.PianoChallenge.UnlockSongItemView item = Instantiate(songItemView);
                item.transform.SetParent(grid.transform);
                // Forced back to unit scale after reparenting, because SetParent keeps world scale
                // by default.
                item.transform.localScale = new Vector3(1, 1, 1);
                item.Set(lsData[i]);
            }
            var widget = grid.gameObject.GetComponent<UIWidget>();
            widget.height = (int)(grid.cellHeight * lsData.Count);
            grid.Reposition();

            if (lsData.Count < 3)
            {
                Vector3 pos = grid.transform.localPosition;
                // E.g. 2 songs with 100-unit cells set y to 100, which is half the list height.
                grid.transform.localPosition = new Vector3(pos.x, lsData.Count * grid.cellHeight / 2, pos.z);

            }

            return;
		}
		ClosePopup();
	}

    public void ClosePopup()
	{
		Evvezo.PianoChallenge.SceneManager.Instance.CloseScene();
	}

	public void OnClickCollect()
	{
		ClosePopup();
	}

    public override void OnKeyBack()
    {
        OnClickCollect();
    }

}
