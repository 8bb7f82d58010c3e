/*
 * Shows the build index of the current scene as the level label, once at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class leveldsp_sc : MonoBehaviour 
{
	private Text leveldsp;

	
	void Start () 
	{
		leveldsp=gameObject.GetComponent<Text>();
        leveldsp.text = "level:" + Application.loadedLevel;
    }
	
	void Update () 
	{
	    
	}
}
