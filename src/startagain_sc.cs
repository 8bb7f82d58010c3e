/*
 * Restarts from the first level. It shows an ad if one is ready but doesn't wait for it, then
 * resets score and level and unfreezes time.
 */
using UnityEngine;
using UnityEngine.Advertisements;
public class startagain_sc : MonoBehaviour 
{

    void Start()
    {
      
    }

    void Update()
    {

    }

    public void LoadFirstLevel()
    {
	  if (Advertisement.isReady())
		Advertisement.Show();
	
      carcontrol_sc.pnts = 0.0f;
      carcontrol_sc.levelno = 0;
      Time.timeScale = 1.0f;
      Application.LoadLevel("level0");
    }
}
