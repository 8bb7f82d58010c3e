/*
 * Each frame, shows the banked points plus the car's current x, rounded to a whole number.
 */
using UnityEngine;
using UnityEngine.UI;

public class points_sc : MonoBehaviour 
{
    public Transform pos;
	private Text tx_pnts;

	void Start () 
	{
		tx_pnts=gameObject.GetComponent<Text>();
	}
	
	void Update ()
	{
		tx_pnts.text="pnts:" + (carcontrol_sc.pnts + pos.position.x).ToString("F0");
	}
}
