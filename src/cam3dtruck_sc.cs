/*
 * Makes the camera follow the truck's x each physics step, leaving y and z unchanged.
 */
using UnityEngine;

public class cam3dtruck_sc : MonoBehaviour 
{
	public Transform tru;
	private Vector3 kp;

	void Start () 
	{
	}
	
	void FixedUpdate () 
	{
		kp=transform.position;
		kp.x=tru.transform.position.x;
		transform.position=kp;
	}
}
