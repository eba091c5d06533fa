/*
 * A MonoBehaviour whose Start and Update callbacks both do nothing.
 */
using UnityEngine;


namespace Evvezo.Utils
{
    public class TimeBaseRechargeCountDown : MonoBehaviour {

        void Start () {
		
        }
	
        void Update () {
		
        }
    }
}
