/*
 * Runs the first-launch welcome screen. On enable it looks up the configured first song, shows its
 * name and starts a timed coroutine. The coroutine plays the audio and steps through the hello,
 * welcome and decoration tweens over about 9.5 seconds (1 + 1.5 + 2 + 3 + 2). PlaySong reverses
 * the decoration and fades the audio over one second. Only then does it store the song in the
 * session data, report a level start and open the main game scene.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using Evvezo.PianoChallenge;
using Evvezo.Utils;

public class OnBoarding : SSController
{
	[SerializeField] private TweenScale helloScale;
	[SerializeField] private TweenPosition helloPos;
	[SerializeField] private TweenAlpha helloAlpha;
	[SerializeField] private Animation wellcomeAnm;
	[SerializeField] private TweenAlpha wcAlpha;
	[SerializeField] private TweenAlpha pcAlpha;
	[SerializeField] private TweenAlpha decorAlpha;
	[SerializeField] private TweenScale decorScale;
	[SerializeField] private UILabel lbNameSong;
	[SerializeField] private UIWidget diskCover;

	private SongDataModel song;
	public AudioSource au;

	private bool canPlay = true;

	public override void OnEnable()
	{
		AnalyticsHelper.Instance.LogOnBoarding("Wellcome Scene");
		song = GameManager.Instance.StoreData.GetSongDataModelByStoreId(GameManager.Instance.GameConfigs.idsongfirst);
		AnalyticsHelper.Instance.LogFirstSong(song.ID, song.name);
		lbNameSong.text = song.chineseName;
		StartCoroutine(TweenIcon());
		diskCover.alpha = 0;
	}

	public IEnumerator TweenIcon()
	{
		yield return new WaitForSeconds(1f);
		au.Play();
		helloPos.PlayForward();
		helloScale.PlayForward();
		yield return new WaitForSeconds(1.5f);
		wellcomeAnm.Play();
		helloAlpha.PlayForward();
		yield return new WaitForSeconds(2f);
		pcAlpha.PlayForward();
		yield return new WaitForSeconds(3f);
		// About 7.5 seconds in, pcAlpha is reversed while wcAlpha plays forward, swapping which
		// element is visible.
		pcAlpha.PlayReverse();
		wcAlpha.PlayForward();
		yield return new WaitForSeconds(2f);
		decorAlpha.PlayForward();
		decorScale.PlayForward();
		AnalyticsHelper.Instance.LogOnBoarding("Song Scene");
	}

	public void PlaySong()
	{
		if (canPlay)
		{
			// Cleared at once so that repeated taps during the one-second fade cannot start the
			// scene twice.
			canPlay = false;
			AnalyticsHelper.Instance.LogOnBoarding("Play Song");

			decorAlpha.PlayReverse();
			decorScale.PlayReverse();

			au.DOFade(0, 1).OnComplete(() =>
			{
				GameManager.Instance.SessionData.song = song;
				ASCSDKInterface.Instance.StartLevel(GameManager.Instance.SessionData.song.ID.ToString());
				SceneManager.Instance.OpenScene(ProjectConstants.Scenes.MainGame);
			}).Play();
		}
	}
}
