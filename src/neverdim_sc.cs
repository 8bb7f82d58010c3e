using UnityEngine;

public class neverdim_sc : MonoBehaviour 
{
	void Awake () 
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep; //never ever close the screen (disable blackouts)
	}

	void Start () 
	{
	
	}
	
	void Update () 
	{
	
	}
}
