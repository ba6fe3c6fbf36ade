/*
 * Plays one random clip from Sounds on start and keeps the AudioSource pitch following the game's
 * time scale, never below 0.5.
 */
using System;
using UnityEngine;

[RequireComponent (typeof (AudioSource))]
public class AS_SoundOnHit : MonoBehaviour {
	
	AudioSource audiosource;
	public AudioClip[] Sounds;
	
	// Use this for initialization
	void Start () {
		if(GetComponent<AudioSource>() != null && Sounds != null && Sounds.Length > 0) {
			audiosource = GetComponent<AudioSource>();
			audiosource.pitch = Time.timeScale;
			// A time scale of 0.2 gives pitch 0.5; a time scale of 1 keeps 1.
			if (audiosource.pitch < 0.5) {
				audiosource.pitch = 0.5f;
			}
			audiosource.PlayOneShot(Sounds[UnityEngine.Random.Range(0, Sounds.Length)]);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(audiosource != null && Sounds != null && Sounds.Length > 0) {
			audiosource.pitch = Time.timeScale;
			if (audiosource.pitch < 0.5) {
				audiosource.pitch = 0.5f;
			}
		}
	}
}
