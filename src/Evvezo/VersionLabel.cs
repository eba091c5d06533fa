/*
 * Shows the app version with a leading v on a label at start.
 */
using UnityEngine;


namespace Evvezo
{
	public class VersionLabel : MonoBehaviour
	{
		public UILabel lbVersion;

		void Start()
		{
			lbVersion.text = "v" + Application.version;
		}
	}
}
