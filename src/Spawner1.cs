using UnityEngine;

public class Spawner1 : MonoBehaviour {
	
	//firework prefab to be spawned
	public GameObject fisek;
	
	//note sound plays when spawner object is clicked
	public AudioClip sound;

	// Use this for initialization
	void Start () {
		iTween.Init(gameObject);
		//Log this screen to analytics
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("Fireworks Piano Game Scene");
		}
	}
	
	void Update () {
		//Main menu scene loaded when esc is pressed 
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// This asks for the ad before the load, and shows nothing once this class has shown
			// its ad.
			SceneManager2.ShowAd();
			Application.LoadLevel(0);
		}
	}
	
	//Spawn a firework game object slighty on top 
	//of the spawner object
	private void Spawn()
	{
		Invoke("SpawnObject", 0.5f);
		// The firework appears 0.8 units above the key at z 0, whatever the key's depth.
		Instantiate(fisek, new Vector3(transform.position.x, transform.position.y + 0.8f, 0f), Quaternion.identity);
	}
	
	//when the spawner object is entered by mouse 
	//play tone, punch scale and spawn firework
	void OnMouseEnter()
	{
		GetComponent<AudioSource>().Play();
		iTween.PunchScale(gameObject, new Vector3(0.3f, 0.3f, 0f), 0.3f);
		Spawn();
	}
	
	//when the spawner object is clicked by mouse
	void OnMouseDown()
	{
		// The clip plays from a fixed point, not from the key, so every click sounds from the same
		// place.
		AudioSource.PlayClipAtPoint(sound, new Vector3(0f, 0f, -8f));
		iTween.PunchScale(gameObject, new Vector3(0.2f, 0.2f, 0f), 0.3f);
		Spawn();
	}
}
