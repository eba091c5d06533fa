/*
 * A MonoBehaviour whose Start and Update callbacks both do nothing.
 */
using UnityEngine;

public class StartBanner : MonoBehaviour {

    void Start () {
		
	}
	
	void Update () {
		
	}
}
