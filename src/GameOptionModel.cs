using UnityEngine;

/// <summary>
/// Attached component with empty Start and Update; holds no state.
/// </summary>
public class GameOptionModel : MonoBehaviour
{
	
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
