/*
 * Copies the static mc into an instance field every frame, so it shows in the Inspector.
 */
using UnityEngine;

public class globalvarprob_sc : MonoBehaviour 
{
    public int mccopy;
	
	void Start () 
	{
	
	}
	
	void Update () 
	{
        mccopy=carcontrol_sc.mc;
	}
}
