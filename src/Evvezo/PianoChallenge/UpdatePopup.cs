/*
 * Asks the player to update. A "mandatory" updatePrompt in the game config hides the continue
 * button and shows the mandatory text. Continue closes the popup and then runs the callback passed
 * in as data.
 */
using UnityEngine;

namespace Evvezo.PianoChallenge
{
	public class UpdatePopup : SSController
	{
		private const string STORE_LINK = "https://play.google.com/store/apps/details?id=YOUR_APP_ID";
		
		[SerializeField] private GameObject continueButton;
		[SerializeField] private UILabel instruction;

		private System.Action onContinue;

		public override void OnSet(object data)
		{
			// Data that isn't an Action leaves onContinue null, so Continue only closes.
			onContinue = data as System.Action;
			string prompt = GameManager.Instance.GameConfigs.updatePrompt;

			continueButton.SetActive(prompt != "mandatory");
			instruction.text = Localization.Get(prompt == "mandatory" ? "LW_POP_UP_UPDATE_MANDATORY_DES" : "LW_POP_UP_UPDATE_RECOMMENDED_DES");
		}
		
		public void Continue()
		{
			SceneManager.Instance.CloseScene();
			if (onContinue != null)
			{
				onContinue();
			}
		}

		public void GotoStore()
		{
			Application.OpenURL(STORE_LINK);
		}
	}
}
