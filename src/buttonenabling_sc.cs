/*
 * Shows or hides four end-screen objects as a group. The car hides them when a scene starts, and
 * shows them after a crash or after the final level.
 */
using UnityEngine;

public class buttonenabling_sc : MonoBehaviour 
{
	public GameObject again_b;
	public GameObject exit_b;
	public GameObject gameplayby;
	public GameObject gamemusicby;


	void Start () 
	{
	}

	void Update () 
	{
	}

	public void HideButtons () 
	{
		again_b.SetActive (false);
		exit_b.SetActive (false);
		gameplayby.SetActive (false);
		gamemusicby.SetActive (false);
	}

	public void ShowButtons () 
	{
		again_b.SetActive (true);
		exit_b.SetActive (true);
		gameplayby.SetActive (true);
		gamemusicby.SetActive (true);
	}	
}
