/*
 * Holds one finger's id, phase and position. The phase starts as Canceled and the position starts
 * at zero.
 */
using UnityEngine;


public class TouchCover
{
    public int fingerId;
    public TouchPhase phase = TouchPhase.Canceled;
    public Vector3 position = Vector3.zero;


    public TouchCover(int _fingerId)
    {
        fingerId = _fingerId;
    }

    public void Reset()
	{
	}
	
}
