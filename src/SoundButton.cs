/*
 * A MonoBehaviour whose Start and Update callbacks both do nothing.
 */
using PianoChallenges;
using UnityEngine;



public class SoundButton : MonoBehaviour {

    void Start () {
		
	}
	
	void Update () {
		
	}
}
