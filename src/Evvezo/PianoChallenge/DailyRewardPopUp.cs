/*
 * Daily reward popup. Each OnSet rebuilds the item views from the configured diamond and life
 * lists, falling back to built-in seven-day lists when a list is null or empty. Days before the
 * day index show as claimed, the current day as claimable and later days as unclaimable. Claim,
 * also reached by back, closes the popup, claims today, then checks today's offers.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Evvezo.PianoChallenge
{
	public class DailyRewardPopUp : SSController
	{
		[SerializeField]
		private List<DailyRewardItemView> listDailyItem;

		public override void OnSet ( object data )
		{
			InitUI();
		}

		private void InitUI() {
			var dayIndex = DailyRewardManager.Instance.DayIndex;
			var diamonds  = SingletonMono <GameManager>.Instance.GameConfigs.dailyrewardDiamonds;
			var lives = SingletonMono<GameManager>.Instance.GameConfigs.dailyrewardLives;

			// default rewards when no config is available
            if(diamonds == null || diamonds.Count <= 0) {
                diamonds = new List<int>(){
				    5,
					7,
					9,
					0,
					5,
					7,
					10
				};
            }

			if(lives == null || lives.Count <= 0) {
				lives = new List<int>(){
				    0,
					0,
					0,
					3,
					2,
					3,
					5
				};
			}

			for(int i = 0; i < listDailyItem.Count; i++ )
			{
				var hasConfig = false;
				if(i < diamonds.Count) {
					hasConfig = true;
					listDailyItem[i].diamondReward = diamonds[i];
				}

				if(i < lives.Count) {
					hasConfig = true;
					listDailyItem[i].liveReward = lives[i];
				}

				// A view gets a state only when some list has an entry at its index, so with
				// seven-entry lists an eighth view is left untouched.
				if(!hasConfig) continue;
				
				if(i < dayIndex) {
					listDailyItem[i].InitUI(DailyRewardType.Claimed, i);
				}
				else if (i == dayIndex) {
					listDailyItem[i].InitUI(DailyRewardType.Claimable, i);
				}
				else {
					listDailyItem[i].InitUI(DailyRewardType.Unclaimable, i);
				}
			}

		}
		public void Claim(){
			SingletonMono<SceneManager>.Instance.CloseScene ( );
			DailyRewardManager.Instance.ClaimToday();
			DailyRewardManager.Instance.CheckOffersToday();
		}
			public override void OnKeyBack ( )
		{
			Claim();
		}
	}
}
