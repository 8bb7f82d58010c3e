/*
 * Zeroes the static level number and points, which otherwise persist across scene loads.
 */
using UnityEngine;

public class level0_sc : MonoBehaviour 
{
	void Start () 
	{
        carcontrol_sc.levelno=0;
        carcontrol_sc.pnts = 0.0f;
    }
	
	void Update () 
	{
	
	}
}
