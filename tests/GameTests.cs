/*
 * Drives the game scripts through the example program and the stubbed engine, captures everything
 * written to the console and compares it with the expected lines. Run feeds input lines to
 * Program.Main, while the splash test builds the menu scene directly and steps frames itself.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so the tests that share the scripts' static state never run at once.
public class GameTests {
	/// <summary>
	/// xUnit creates a new instance for each test, so each test gets its own writer and sees only
	/// its own output.
	/// </summary>
	StringWriter output = new ();

	public GameTests () { Console.SetOut (output); }

	string Run (string input)
	{
		// Main reads until ReadLine returns null, so the run ends once every input line is used
		// up.
		Console.SetIn (new StringReader (input));
		Program.Main ();
		return output.ToString ();
	}

	[Fact]
	public void SplashFadesThenMenuAppears ()
	{
		MainMenuScene.IsgameStarted = false;
		// Time.time is static and keeps counting from earlier tests, so it is reset here; then
		// frame 25 falls at 0.5 s and frame 100 at 2 s.
		Time.time = 0;
		var menu = Program.Build (0).GetComponent<MainMenuScene> ();
		for (int frame = 1; frame <= 102; frame++) {
			PlayerLoop.Frame (0.02f);
			if (frame == 25)
				Assert.Equal (0.9f, menu.spriterenderer.material.color.a, 3);
			if (frame == 100)
				Assert.True (menu.spriterenderer.gameObject.activeSelf);
		}
		Assert.EndsWith ("Splash hidden\nMain menu shown\n", output.ToString ());
	}

	[Fact]
	public void ReturnToMenuStartsAdsAndSkipsSplash ()
	{
		// IsgameStarted is static and decides whether the menu shows the splash, so each test that
		// depends on it sets it itself.
		MainMenuScene.IsgameStarted = true;
		Assert.Equal ("scene 0 loads\nads started for YOUR_HEYZAP_PUBLISHER_ID\nbanner ad at top\nSplash hidden\nMain menu shown\nvideo ad\n", Run (""));
	}

	[Fact]
	public void ExitDialogOpensClosesAndQuits ()
	{
		Assert.EndsWith ("Exit dialog shown\nExit dialog hidden\nExit dialog shown\nquit\n", Run ("Exitbutton\nOn_noClick\nExitbutton\nOnyesclick"));
	}

	[Fact]
	public void StoreLinksOpenRateAndDeveloperPages ()
	{
		Assert.EndsWith ("opened market://details?id=com.example.garbage.truck.simulator\nopened https://play.google.com/store/apps/developer?id=Example+Studio\nCalled\n", Run ("Button_Rateus\nMoreAppsLink"));
	}

	[Fact]
	public void PlayOpensLevelSelectionOnFreshInstall ()
	{
		// The stub's PlayerPrefs keeps its values in a static dictionary shared by all tests in
		// the run, so this resets the saved progress.
		PlayerPrefs.SetInt ("levels", 0);
		Assert.Contains ("scene 1 loads\ninterstitial ad\nLock 1 shown\nLock 2 shown\nLock 3 shown\nLock 4 shown\n1\nscene 0 loads\n", Run ("Playbutton\nSelect 1\nBack"));
	}

	[Fact]
	public void GarbageClickShowsLevelPanel ()
	{
		Assert.EndsWith ("Garbage panel hidden\nLevel panel shown\n", Run ("Playbutton\nGarbage_click"));
	}

	[Fact]
	public void LevelLoadsAndItsPointerAndObjectMove ()
	{
		Assert.EndsWith ("Loading shown\nscene 3 loads\nmap pointer at (10, 50, 20), spinning object at 45\n", Run ("Playbutton\nSelect 0"));
	}
}
