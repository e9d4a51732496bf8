/*
 * Each test drives the host the way typed lines would, and checks the console text each frame
 * writes. The constructor resets the two ad flags, captures console output and calls
 * Program.Start, so every test begins with level 0 loaded. Run feeds one line through Program.Run
 * as a single frame and returns only the text written during it. Engine state is static, so tests
 * share it.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, since the engine stand-in and the scripts keep static state
public class GameTests {

	readonly StringWriter output = new StringWriter();

	// Each test starts as the program does, in the menu, with both ads still to show
	public GameTests () {
		SceneManager.showAd = 0;
		SceneManager2.showAd = 0;
		Console.SetOut(output);
		Program.Start();
	}

	// Runs one typed line as one frame and returns what it wrote
	string Run (string line) {
		// The writer keeps every line since the constructor, so the length before the frame marks
		// where this frame's text starts.
		int from = output.GetStringBuilder().Length;
		Program.Run(line);
		return output.ToString().Substring(from);
	}

	static int Count (string text, string part) {
		// Splitting on a string gives one piece more than it has matches: "aXbX" split on "X"
		// gives three pieces, so the count is 2.
		return text.Split(part).Length - 1;
	}

	[Fact]
	public void PlayColoursTheButtonShowsTheMenuAdThenLoadsTheGame () {
		// The material is fetched before the click because the load at the end of that frame
		// destroys Play, and Find no longer returns it.
		Material material = GameObject.Find("Play").GetComponent<Renderer>().material;
		string seen = Run("OnMouseDown Play");
		Color color = material.color;
		Assert.NotEqual(new Color(1, 1, 1, 1), color);
		Assert.Equal(1f, color.a);
		Assert.All(new[] { color.r, color.g, color.b }, channel => Assert.InRange(channel, 0f, 1f));
		// A lower bound of 0 fails on -1, so this requires the ad line to exist and to come before
		// the load line.
		Assert.InRange(seen.IndexOf("Interstitial ad"), 0, seen.IndexOf("Level 1 loaded"));
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MoreLoadsTheMoreLevel () {
		Run("OnMouseDown More");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void StartInTheMoreLevelLoadsTheGame () {
		Run("OnMouseDown More");
		Run("OnMouseDown Start");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ReleaseGivesBackTheColourOfStart () {
		GameObject play = GameObject.Find("Play");
		// Calling SendMessage directly runs no frame, so the press and the release happen before
		// one Update pass.
		play.SendMessage("OnMouseDown");
		Run("OnMouseUp Play");
		Assert.Equal(new Color(1, 1, 1, 1), play.GetComponent<Renderer>().material.color);
	}

	[Fact]
	public void GameMusicPlaysDelayed () {
		string seen = Run("OnMouseDown Play");
		Assert.Contains("Sound of Music plays, delayed 44100 samples", seen);
	}

	[Fact]
	public void HoverOnAKeyPlaysItAndSendsUpAFirework () {
		Run("OnMouseDown Play");
		GameObject key = GameObject.Find("Key3");
		string seen = Run("OnMouseEnter Key3");
		Assert.Contains("Sound of Key3 plays", seen);
		Assert.Contains("Key3 punched", seen);
		Vector3 firework = GameObject.Find("Firework(Clone)").transform.position;
		Assert.Equal(key.transform.position.x, firework.x);
		// Key3 sits at x = 3 - 4.5 = -1.5, so the clone is expected at (-1.5, 0.8, 0).
		Assert.Equal(key.transform.position.y + 0.8f, firework.y);
		Assert.Equal(0f, firework.z);
	}

	[Fact]
	public void ClickOnAKeyPlaysItsNoteAndSendsUpAFirework () {
		Run("OnMouseDown Play");
		string seen = Run("OnMouseDown Key5");
		Assert.Contains("Clip Note5 plays at (0, 0, -8)", seen);
		// The implicit bool is true only for a found object that has not been destroyed.
		Assert.True(GameObject.Find("Firework(Clone)"));
	}

	[Fact]
	public void EscapeInTheGameShowsTheGameAdAndLoadsTheMenu () {
		Run("OnMouseDown Play");
		string seen = Run("Escape");
		Assert.Equal(1, Count(seen, "Interstitial ad"));
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void EscapeInTheMoreLevelStopsItsSoundAndLoadsTheMenu () {
		Run("OnMouseDown More");
		string seen = Run("Escape");
		Assert.Contains("Sound of Back stops", seen);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void EachLevelLogsItsScreens () {
		Run("OnMouseDown More");
		Run("OnMouseDown Start");
		string seen = output.ToString();
		Assert.Contains("Screen hit: Fireworks Piano - Main Menu", seen);
		Assert.Contains("Screen hit: Fireworks Piano - More Scene", seen);
		Assert.Contains("Screen hit: Fireworks Piano - Beginning Scene", seen);
		Assert.Contains("Screen hit: Fireworks Piano Game Scene", seen);
	}

	// The branches that the ads and analytics rest on

	[Fact]
	public void EachAdIsShownOncePerRun () {
		Run("OnMouseDown Play");
		Run("Escape");
		// Only the repeated rounds are captured here, so 0 means neither flag allowed a second
		// showing.
		string seen = Run("OnMouseDown Play") + Run("Escape");
		Assert.Equal(0, Count(seen, "Interstitial ad"));
		Assert.Equal(2, Count(output.ToString(), "Interstitial ad"));
	}

	[Fact]
	public void AnAdThatIsNotLoadedIsNotShown () {
		Run("OnMouseDown Play");
		SceneManager.showAd = 0;
		SceneManager.ShowAd();
		// The count stays at the single line from the click, so this call writes nothing.
		Assert.Equal(1, Count(output.ToString(), "Interstitial ad"));
	}

	[Fact]
	public void WithNoAnalyticsNothingIsLogged () {
		// The analytics object itself stays alive through loads; only the static reference is
		// cleared.
		GoogleAnalytics.instance = null;
		string seen = Run("OnMouseDown More");
		Assert.Equal(2, Application.loadedLevel);
		Assert.DoesNotContain("Screen hit", seen);
	}
}
