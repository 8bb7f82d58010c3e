/*
 * Sets the shared car mode while the pedal is held: 1 (throttle) on press, 3 (free rolling) on
 * release.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class gaspedal_sc : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
	void Start () 
	{
			
	}

	void Update () 
	{
	
	}

	public void OnPointerDown (PointerEventData data)
	{
		carcontrol_sc.mc=1;
	}

	public void OnPointerUp (PointerEventData data)
	{
		carcontrol_sc.mc=3;
	}
}
