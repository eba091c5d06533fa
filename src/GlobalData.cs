/*
 * Keeps the first object of each name alive across scene loads, and at once destroys any later
 * object with the same name.
 */
using System.Collections.Generic;
using UnityEngine;

public class GlobalData : MonoBehaviour
{
	static Dictionary<string, GameObject> cache = new Dictionary<string, GameObject>();

	void Awake()
	{
		DontDestroyOnLoad(gameObject);

		if (cache.ContainsKey(name))
			DestroyImmediate(gameObject);
		else
			cache[name] = gameObject;
	}

	void Start()
	{

	}
}
