using UnityEngine;
using UnityEngine.Advertisements;

public class exitgame_sc : MonoBehaviour 
{
	void Start () 
	{
	
	}

	void Update () 
	{
	
	}

    public void ExitGame() 
    {
		// Show is not awaited; Quit follows immediately.
		if (Advertisement.isReady())
		    Advertisement.Show();
		Application.Quit();
	}
}
