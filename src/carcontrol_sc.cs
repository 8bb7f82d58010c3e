/*
 * Drives the car's motorized wheel from the shared mode in mc, which the pedal sets. A roll-over
 * lasting more than four seconds freezes the game and shows the end buttons.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class carcontrol_sc : MonoBehaviour 
{
	public buttonenabling_sc os;
	public static int mc=0;
	public float speed_sp;
	public WheelJoint2D tp;
	JointMotor2D tpm;
	public int health;
    public static float pnts;
    public static int levelno;
	public float time_tilt;

	
	void Awake ()
	{
		// The finish trigger and a crash both leave timeScale at 0, so each newly loaded scene
		// restores it here.
		Time.timeScale=1.0f;
	}

	void Start ()
	{
		Advertisement.Initialize("YOUR_GAME_ID",false);
		os.HideButtons();
		tpm.maxMotorTorque=1;
		// JointMotor2D is a struct, so each change to tpm only takes effect once it is assigned
		// back to tp.motor.
		tp.motor = tpm;
		health=1;
		time_tilt=0f;
    }

	void FixedUpdate () 
	{
		// rotation.z is a quaternion component, so a value beyond ±0.5 means the car is rotated
		// more than 60 degrees.
		if(transform.rotation.z<-0.5f && transform.rotation.z>-1.5f
			|| transform.rotation.z>0.5f && transform.rotation.z<1.5f)
		 {
			time_tilt+=Time.deltaTime;
		}
		else
		{
			time_tilt=0f;
		}
		if (time_tilt>4f){health=3;Kuolit();}
	}

	void Update () 
	{
		switch(mc)
			{
              case 1:
				Gassing();
				break;	
              case 2:  
			   Braking();
			  break;
			  case 3:
  			   Rolling();
			  break;
			  case 4:
			  break;
			default: 
			   break;
			}
	}
	public void Braking()
	{
		tpm.maxMotorTorque=40;
		tpm.motorSpeed=0;
		tp.motor = tpm;
	}	

	public void Gassing()
	{
			tpm.motorSpeed=-600;
		    tpm.maxMotorTorque=40;
			tp.motor = tpm;
	}

	public void Rolling()
	{
		tpm.maxMotorTorque=0;
		tp.motor = tpm;
	}
	public void Kuolit()
	{
		os.ShowButtons();
		Time.timeScale=0.0f;
	}
}
