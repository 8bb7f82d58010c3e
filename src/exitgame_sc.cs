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
		// Quits once the ad has closed, or at once when none is ready.
		if (Advertisement.isReady())
		    Advertisement.Show(null, new ShowOptions { resultCallback = result => Application.Quit() });
		else
		    Application.Quit();
	}
}
