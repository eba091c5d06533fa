/*
 * Shows the title of the assigned song model. Assigning Model redraws the label only when a
 * different instance comes in.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Evvezo.PianoChallenge
{
	public class LastPlayItem : MonoBehaviour {
		[SerializeField]
		private UILabel lbSongTitle;
		[SerializeField]
		private UI2DSprite diskSprite;
		[SerializeField]
		private List<Sprite> listDisk;

		private SongDataModel model;

		public SongDataModel Model{
			get{ return model;}
			set{ 
				// Reassigning the same model instance does nothing, so repeated sets cost no UI
				// work.
				if(model != value) {
					model = value;
					RefreshView ();
				}
			}
		}
		private void RefreshView(){
			lbSongTitle.text = model.chineseName;
		}

	}
}
