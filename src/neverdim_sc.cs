using UnityEngine;

public class neverdim_sc : MonoBehaviour 
{
	void Awake () 
	{
		// -1 is Unity's SleepTimeout.NeverSleep.
		Screen.sleepTimeout = -1; //never ever close the screen (disable blackouts)
	}

	void Start () 
	{
	
	}
	
	void Update () 
	{
	
	}
}
