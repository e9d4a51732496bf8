using UnityEngine;

public class PlayGameMusic : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GetComponent<AudioSource>().Stop();
		// The delay is in samples, so 44100 starts the music about one second late.
		GetComponent<AudioSource>().Play(44100);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
