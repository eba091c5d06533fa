/*
 * Popup for today's discounted song. On full-screen enable it shows title, author and half the
 * primary price, with buy visible and play hidden. Buying goes through the song manager, and the
 * toggle stores whether the discount should be shown.
 */
using DG.Tweening;
using UnityEngine;

namespace Evvezo.PianoChallenge
{
	public class DailyDiscountPopup : SSController
	{
		[SerializeField]
		private UILabel titleLabel;
		[SerializeField]
		private UILabel authorLabel;
		[SerializeField]
		private UILabel priceLabel;

		[SerializeField]
		private GameObject buyButton;
		[SerializeField]
		private GameObject playButton;
		[SerializeField]
		private UIToggle notificationToggle;

		public override void OnEnableFS ( )
		{
			var data = DailyRewardManager.Instance.DiscountSongToday;
			titleLabel.text = data.chineseName;
			authorLabel.text = data.author;
			priceLabel.text = "x" + (data.pricePrimary / 2);
			buyButton.SetActive(true);
			playButton.SetActive(false);
		}

		public void OnNotificationOptionChanged()
		{
			DailyRewardManager.Instance.ShouldShowDiscount = notificationToggle.value;
		}

		public void Buy()
		{
			var data = DailyRewardManager.Instance.DiscountSongToday;
			// The scene name tags this popup as the purchase source, and the callback swaps the
			// buy button for the play button.
			SongManager.Instance.TryToBuy(data, ProjectConstants.Scenes.DailyDiscountPopup.ToString(), () =>
				{
					buyButton.SetActive(false);
					playButton.SetActive(true);
				});
		}

		public void Play()
		{
			var data = DailyRewardManager.Instance.DiscountSongToday;
			SongManager.Instance.TryToPlay(data, ProjectConstants.Scenes.DailyDiscountPopup.ToString(), null);
		}

		public void Close()
		{
			SingletonMono<SceneManager>.Instance.CloseScene ( );
		}

	}
}
