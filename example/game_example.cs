// The start: does the engine's part, building each level from the scripts and running its frames from typed actions.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part for the scripts: it builds each level's objects, sends them the engine's
/// messages in order, and turns typed actions into input and frames.
/// </summary>
public class game_example
{
	/// <summary>
	/// Act returns this for an empty line, an unknown action, or a second word that isn't a number.
	/// </summary>
	const string actions = "actions: press, release, drive X, tilt DEG, wait S, finish, again, exit";
	/// <summary>
	/// The current level's objects in creation order. Send walks this list, so messages reach
	/// objects in the order Load adds them, and a reload drops the old level's objects.
	/// </summary>
	List<GameObject> objects;
	public GameObject truck, camera, music, finish;
	public buttonenabling_sc os;
	public bool quit;
	gaspedal_sc pedal;
	Text leveltext, pointstext;

	/// <summary>
	/// The callbacks are set before LoadLevel because LoadLevel calls load at once. LoadLevel by
	/// name maps through scenes, so "level2" becomes index 2.
	/// </summary>
	public game_example ()
	{
		Application.scenes = new [] { "level0", "level1", "level2", "level3", "level4" };
		Application.load = Load;
		Application.quit = () => quit = true;
		Application.LoadLevel (0);
	}

	/// <summary>
	/// Only objects made here get Awake, Start and the frame messages.
	/// </summary>
	GameObject Add ()
	{
		GameObject added = new GameObject ();
		objects.Add (added);
		return added;
	}

	// Builds the level as its scene holds it, then calls Awake and Start.
	void Load (int level)
	{
		objects = new List<GameObject> ();
		truck = Add ();
		carcontrol_sc car = truck.AddComponent<carcontrol_sc> ();
		car.tp = truck.AddComponent<WheelJoint2D> ();
		// The same object is given to the car and kept in os, so Act and the tests see the buttons
		// the car works with.
		car.os = os = Add ().AddComponent<buttonenabling_sc> ();
		os.again_b = Add ();
		os.again_b.AddComponent<startagain_sc> ();
		os.exit_b = Add ();
		os.exit_b.AddComponent<exitgame_sc> ();
		os.gameplayby = Add ();
		os.gamemusicby = Add ();
		pedal = Add ().AddComponent<gaspedal_sc> ();
		pointstext = Add ().AddComponent<Text> ();
		pointstext.gameObject.AddComponent<points_sc> ().pos = truck.transform;
		leveltext = Add ().AddComponent<Text> ();
		leveltext.gameObject.AddComponent<leveldsp_sc> ();
		camera = Add ();
		camera.transform.position = new Vector3 { y = 1, z = -10 };
		camera.AddComponent<cam3dtruck_sc> ().tru = truck.transform;
		camera.AddComponent<neverdim_sc> ();
		camera.AddComponent<globalvarprob_sc> ();
		music = Add ();
		music.AddComponent<AudioSource> ();
		// Two sources are added, and Act reads the second, which holds the clip. Its 44100 samples
		// at 44100 Hz give a length of 1 second, so the stub's isPlaying stays true for 1 second
		// of game time after Play.
		music.AddComponent<AudioSource> ().clip = AudioClip.Create ("engine", 44100, 1, 44100, false);
		music.AddComponent<runmusic_sc> ();
		finish = Add ();
		maaliintulo_sc line = finish.AddComponent<maaliintulo_sc> ();
		line.auto = truck;
		line.cc = car;
		line.os = os;
		if (level == 0)
			Add ().AddComponent<level0_sc> ();
		// Every object gets Awake before any object gets Start.
		Send ("Awake");
		Send ("Start");
	}

	void Send (string message)
	{
		foreach (GameObject sent in objects)
			sent.SendMessage (message);
	}

	// One frame: FixedUpdate while time runs, then Update.
	void Frame ()
	{
		// Time.time is static, so it keeps counting across reloads and across tests, 0.02 per
		// frame.
		Time.time += Time.deltaTime;
		// While time is frozen (timeScale 0), FixedUpdate is skipped but Update still runs.
		if (Time.timeScale > 0)
			Send ("FixedUpdate");
		Send ("Update");
	}

	// Does one action and a frame; gives what the screen shows, the actions for an unknown one, or null once the game ends.
	public string Act (string typed)
	{
		// The invariant culture makes "4.1" parse on every locale. A second word is parsed even
		// for actions that ignore it, so "press x" gets the action list.
		string[] words = typed.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		float value = 0;
		if (words.Length == 0 || words.Length > 1 && !float.TryParse (words [1], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
			return actions;
		switch (words [0])
		{
		case "press":
			pedal.OnPointerDown (new PointerEventData ());
			break;
		case "release":
			pedal.OnPointerUp (new PointerEventData ());
			break;
		case "drive":
			// Vector3 is a struct, so the copy is changed and written back, and y and z are kept.
			Vector3 moved = truck.transform.position;
			moved.x = value;
			truck.transform.position = moved;
			break;
		case "tilt":
			// A rotation about z by half the angle: tilt 90 gives z = sin 45° ≈ 0.707 and w ≈
			// 0.707.
			truck.transform.rotation = new Quaternion { z = (float) Math.Sin (value * Math.PI / 360), w = (float) Math.Cos (value * Math.PI / 360) };
			break;
		case "wait":
			// "wait 4.1" runs 205 frames and "wait 0" runs none. The frame below still follows, so
			// the totals are 206 and 1.
			for (int frames = (int) Math.Round (value / Time.deltaTime); frames > 0; frames--)
				Frame ();
			break;
		case "finish":
			// Stands in for a touch at the finish line: every component on finish that has
			// OnCollisionEnter2D gets the call.
			finish.SendMessage ("OnCollisionEnter2D", new Collision2D ());
			break;
		case "again":
			if (os.again_b.activeSelf)
				os.again_b.GetComponent<startagain_sc> ().LoadFirstLevel ();
			break;
		case "exit":
			if (os.exit_b.activeSelf)
				os.exit_b.GetComponent<exitgame_sc> ().ExitGame ();
			break;
		default:
			return actions;
		}
		// Once quit is set, no frame runs, and the null return lets Main stop.
		if (quit)
			return null;
		Frame ();
		JointMotor2D motor = truck.GetComponent<WheelJoint2D> ().motor;
		return string.Join (" ", leveltext.text, pointstext.text, "motor:" + motor.motorSpeed + "/" + motor.maxMotorTorque,
			"cam:" + camera.transform.position.x, "sound:" + (music.GetComponents<AudioSource> () [1].isPlaying ? "on" : "off"),
			"buttons:" + (os.again_b.activeSelf ? "shown" : "hidden"), "time:" + Time.timeScale);
	}

	public static void Main ()
	{
		game_example started = new game_example ();
		string typed;
		// Stops on quit or at the end of input.
		while (!started.quit && (typed = Console.ReadLine ()) != null)
		{
			string shown = started.Act (typed);
			if (shown != null)
				Console.WriteLine (shown);
		}
	}
}
