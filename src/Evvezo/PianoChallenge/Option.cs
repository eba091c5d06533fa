/*
 * Holds the HD graphics setting in PlayerPrefs as 1 or 0, off when unset, and saves on every
 * write.
 */
using UnityEngine;

namespace Evvezo.PianoChallenge
{
	public class Option
	{
		public Option ()
		{
		}

        public bool HDGraphicOn
        {
            get
            {
                return PlayerPrefs.GetInt("HDGraphicOn",0) ==1 ;
            }
            set
            {
                PlayerPrefs.SetInt("HDGraphicOn", value ? 1 : 0);
                PlayerPrefs.Save();
            }
        }
	}
}
