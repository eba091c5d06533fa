using JsonFx.Json;
using PianoChallenges;
using Framework.Logger;
using Framework.Storage;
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
