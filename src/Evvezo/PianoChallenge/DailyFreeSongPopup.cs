/*
 * Shows the time-limited free song with a countdown. On enable it fills the labels, loads the
 * remaining seconds from the daily reward manager and resets the timer color to green. Each frame
 * subtracts elapsed time and refreshes the text only when the whole second changes, turning it red
 * under ten minutes. Past zero the play button is disabled, and closing announces a SongUnlocked
 * message for the song.
 */
using System;
using DG.Tweening;
using Evvezo.Utils.MessageBus;
using UnityEngine;

namespace Evvezo.PianoChallenge
{
	public class DailyFreeSongPopup : SSController
	{
		[SerializeField]
		private UILabel titleLabel;
		[SerializeField]
		private UILabel authorLabel;
		[SerializeField]
		private UILabel timeLabel;
		[SerializeField]
		private UIButton playButton;
		[SerializeField]
		private UILabel title;


		private float secondsRemaining;
		private int secondsDisplay;
		private bool red;

		public override void OnEnableFS ( )
		{
			var data = DailyRewardManager.Instance.FreeSongLimitedTime;
			title.text = Localization.Get("357").Replace("{0}", SingletonMono<GameManager>.Instance.GameConfigs.freeSongHours.ToString());
			titleLabel.text = data.chineseName;
			authorLabel.text = data.author;
			secondsRemaining = DailyRewardManager.Instance.FreeSongSecondsRemaining;
			timeLabel.color = new Color ( 84 / 255f, 188 / 255f, 110 / 255f );
			playButton.enabled = true;
			red = false;

			UpdateTime ( );
		}

		static string format2digit ( int n )
		{
			return n <= 9 ? "0" + n : n.ToString ( );
		}

		private void UpdateTime ( )
		{
			var second = (int)secondsRemaining;
			// secondsDisplay caches the last shown second, so the label is rebuilt at most once
			// per second.
			if (second == secondsDisplay) return;
			secondsDisplay = second;
			timeLabel.text = PianoChallenges.Utils.FormatHHMMSS ( second );
			// 600 seconds is ten minutes, and the red flag stops the color being reassigned every
			// second.
			if ( second < 600 && !red )
			{
				red = true;
				timeLabel.color = new Color ( 242 / 255f, 80 / 255f, 80 / 255f );
			}
		}

		private void Update ( )
		{
			secondsRemaining -= Time.deltaTime;
			if ( secondsRemaining < 0 )
			{
				// Checking enabled makes the disable-and-zero step run only on the first frame
				// past zero.
				if ( playButton.enabled )
				{
					playButton.enabled = false;
					playButton.state = UIButtonColor.State.Disabled;
					timeLabel.text = "00:00:00";
				}
			}
			else
			{
				UpdateTime ( );
			}
		}

		public void Play()
		{
			var data = DailyRewardManager.Instance.FreeSongLimitedTime;
			SongManager.Instance.TryToPlay(data, ProjectConstants.Scenes.DailyFreeSongPopup.ToString(), null);
		}

		public void Close()
		{
			SingletonMono<SceneManager>.Instance.CloseScene ( );
			MessageBus.Announce ( new Message ( MessageBusType.SongUnlocked, DailyRewardManager.Instance.FreeSongLimitedTime ) );
		}

	}
}
