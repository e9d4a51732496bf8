// Stand-in for the iTween animation script: there is no renderer to animate, so a punch is written as one line.
using System;
using UnityEngine;

public class iTween {
	// Nothing to prepare here
	public static void Init (GameObject target) {
	}

	public static void PunchScale (GameObject target, Vector3 amount, float time) {
		Console.WriteLine(target.name + " punched by " + amount + " for " + time + " s");
	}
}
