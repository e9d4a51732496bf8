using UnityEngine;

public class Tofirstscene : MonoBehaviour {

	// Use this for initialization
	void Start () {
		//Log this screen to analytics
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("Fireworks Piano - More Scene");
		}
	}
	
	// Update is called once per frame
	void Update () {
		//Main menu scene loaded when esc is pressed 
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// The sound stops before returning to the main menu, scene index 0.
			GetComponent<AudioSource>().Stop();
			Application.LoadLevel(0);
		}
	}
}
