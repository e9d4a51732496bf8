using UnityEngine;

public class Toscene0 : MonoBehaviour {

	private Color initialColor;

	void Start () {
		//store initial color of the object 
		initialColor = GetComponent<Renderer>().material.color;
		
		// The seed is whole seconds since startup, so 3.7 s gives 3 and loads within the same
		// second repeat the colours.
		UnityEngine.Random.seed = (int)Time.time;
		
		//Log this screen to analytics
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("Fireworks Piano - Beginning Scene");
		}
	}

	void Update () {
		//Main menu scene loaded when esc is pressed 
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			GetComponent<AudioSource>().Stop();
			Application.LoadLevel(0);
		}
	}

	void OnMouseDown()
	{
			GetComponent<AudioSource>().Play();
			
			//Create a random color, redefine color and then load level 1
			float randomR = UnityEngine.Random.Range(0.0f, 1.0f);
			float randomG = UnityEngine.Random.Range(0.0f, 1.0f);
			float randomB = UnityEngine.Random.Range(0.0f, 1.0f);
			
			Color color = new Color(randomR, randomG, randomB, 1);
			GetComponent<Renderer>().material.color = color;
			
			// The load finishes after this frame, so the new colour can show briefly.
			Application.LoadLevel(1);
	}
	
	void OnMouseUp()
	{
		//resets color to initial color
		GetComponent<Renderer>().material.color = initialColor;
	}
}
