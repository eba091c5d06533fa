using UnityEngine;

namespace Evvezo.PianoChallenge
{
    /// <summary>
    /// The coloured background behind the menus.
    /// </summary>
    public class MainMenuController : MonoBehaviour
    {
        [SerializeField]
        private UIWidget background;

        public void ResetBackgroundColor()
        {
            background.color = Color.white;
        }
    }
}
