using UnityEngine;

public class Toscene1 : MonoBehaviour {

	private Color initialColor;

	// Use this for initialization
	void Start () {
		//store initial color of the object 
		initialColor = GetComponent<Renderer>().material.color;
		
		// The seed is truncated to whole seconds, so 2.4 s gives 2.
		UnityEngine.Random.seed = (int)Time.time;
		
		//Log this screen to analytics
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("Fireworks Piano - Main Menu");
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	//Onclick event, create random color and load level 1 
	//and display an ad
	void OnMouseDown()
	{	
			GetComponent<AudioSource>().Play();

			float randomR = UnityEngine.Random.Range(0.0f, 1.0f);
			float randomG = UnityEngine.Random.Range(0.0f, 1.0f);
			float randomB = UnityEngine.Random.Range(0.0f, 1.0f);
			
			Color color = new Color(randomR, randomG, randomB, 1);
			// Setting the colour through material gives this object its own material copy.
			GetComponent<Renderer>().material.color = color;
			Application.LoadLevel(1);
			// This still runs after LoadLevel, because the load completes only after this frame.
			SceneManager.ShowAd();
	}
	
	void OnMouseUp()
	{
		//resets color to initial color
		GetComponent<Renderer>().material.color = initialColor;
	}
}
