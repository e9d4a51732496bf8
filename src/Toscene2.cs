using UnityEngine;

public class Toscene2 : MonoBehaviour {

	private Color initialColor;

	// Use this for initialization
	void Start () {
		//store initial color of the object
		initialColor = GetComponent<Renderer>().material.color;
		
		// The seed is whole seconds since startup, so 5.9 s gives 5.
		UnityEngine.Random.seed = (int)Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		//Main menu scene loaded when esc is pressed
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			GetComponent<AudioSource>().Stop();
			Application.LoadLevel(0);
		}
	}
	
	//Create a random color, redefine color and then load level 2
	void OnMouseDown()
	{
			GetComponent<AudioSource>().Play();
		
			float randomR = UnityEngine.Random.Range(0.0f, 1.0f);
			float randomG = UnityEngine.Random.Range(0.0f, 1.0f);
			float randomB = UnityEngine.Random.Range(0.0f, 1.0f);
		
			// Alpha stays at 1 so the button stays opaque, and each channel lies between 0 and 1.
			Color color = new Color(randomR, randomG, randomB, 1);
			GetComponent<Renderer>().material.color = color;
			
			Application.LoadLevel(2);
	}
	
	void OnMouseUp()
	{
		//resets color to initial color
		GetComponent<Renderer>().material.color = initialColor;
	}
}
