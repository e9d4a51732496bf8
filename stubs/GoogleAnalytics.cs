// Stand-in for the Google Analytics script: its server can't be reached, so each screen hit is written as one line.
using System;
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour {

	public static GoogleAnalytics instance;

	public GoogleAnalytics () {
		instance = this;
	}

	public void LogScreen (string title) {
		Console.WriteLine("Screen hit: " + title);
	}
}
