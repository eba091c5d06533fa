/*
 * Quit confirmation: Exit signals app pause to notifications then quits, and Stay closes.
 */
using UnityEngine;

namespace Evvezo.PianoChallenge
{
	public class ExitPopup : SSController
	{
		public void Exit ( )
		{
			Singleton<NotificationManager>.Instance.OnAppPause();
			Application.Quit();
		}
		public void Stay ( )
		{
			SingletonMono<SceneManager>.Instance.CloseScene ( );
		}
	}
}
