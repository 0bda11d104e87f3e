/*
 * Start swaps the "Musique" object's clip to hurry and restarts it. Each frame, this object then
 * rises until its y reaches 0.9, playing its own sound once.
 */
using UnityEngine;

public class daylightwater : MonoBehaviour {
	
	

	public float SETUP_Declencher;
	
	public Transform TRANSFORM_This;
	
	public GameObject[] PARTICLES_Torch;
	
	public AudioClip hurry;
	
	private int SoundActive;

	// Use this for initialization

	public virtual void Start () {
	
		TRANSFORM_This = transform;
		
		SoundActive = 0;

		GameObject go =  GameObject.Find("Musique");

		AudioSource music = go.GetComponent<AudioSource>();
			music.Stop();
			music.clip = hurry;
			music.Play();
		
	}
	
	// Update is called once per frame
	public virtual void Update () {

		if(TRANSFORM_This.position.y < 0.9f) {
		
			Vector3 position = TRANSFORM_This.position;
			// The rise is 1/30 unit per second, so going from y 0 to 0.9 takes 27 seconds whatever
			// the frame rate.
			position.y = TRANSFORM_This.position.y + (Time.deltaTime /30);
			TRANSFORM_This.position = position;
			
		
			if(SoundActive == 0) {
				SoundActive = 1;
				audio.Play();
			}
		}
		
	}
}
