/*
 * Plays the second AudioSource on this object whenever mc is 1 and that source is silent. Nothing
 * here stops it.
 */
using UnityEngine;

public class runmusic_sc : MonoBehaviour
{

    public AudioClip runmus;
    private AudioSource[] source;
    private AudioSource runsound;


    void Start()
    {
        source = GetComponents<AudioSource>();
        runsound = source[1];
    }


    void Update()
    {
        if (carcontrol_sc.mc == 1 && !runsound.isPlaying)
            runsound.Play();    
    }
}
