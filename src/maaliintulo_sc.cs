/*
 * Handles reaching the finish. The first collision freezes time and advances the static level
 * number. It then either adds the car's x to the points and loads the next scene, or shows the end
 * buttons.
 */
using UnityEngine;

public class maaliintulo_sc : MonoBehaviour 
{
    public GameObject auto;
	public carcontrol_sc cc;
	public buttonenabling_sc os;
    bool eka; //needed to prevent from too fast triggering of maaliintulo script.
	
	void Start () 
	{
		eka=false;
	}
	
	void Update () 
	{
	
	}
	
	void OnCollisionEnter2D (Collision2D col)
	{

        if (eka==false)
        {

            eka = true;
            Time.timeScale = 0.0f;
            carcontrol_sc.levelno++;

            
            // Scene indices 1 to 4 are loaded from here. When levelno reaches 5, for example after
            // index 4, the game ends instead.
            if (carcontrol_sc.levelno < 5)
            {
                carcontrol_sc.pnts += auto.transform.position.x;
                Application.LoadLevel(carcontrol_sc.levelno);
            }
                
            else
            {
                Time.timeScale = 0.0f;
                os.ShowButtons();
            }
        }
		
	}
}
