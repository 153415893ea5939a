/*
 * Plays scenes through Host as a player would and checks the results in PlayerPrefs, scene
 * objects, the loaded level name and the captured console output. Start resets the static engine
 * settings, redirects the console into output and loads a scene. Do then passes command lines to
 * Host.Do, and each line runs one or more frames. Because this state is static, each test relies
 * on Start to clear what earlier tests left behind.
 */
using System.IO;
using UnityEngine;
using Xunit;

// Each test loads a fresh scene in the console host, with empty PlayerPrefs, and plays commands.
public class GameTests {
	/// <summary>
	/// Collects everything printed during the test; assertions search it for URLs and ad messages.
	/// </summary>
	readonly StringWriter output = new StringWriter ();

	/// <summary>
	/// Resets the settings a previous test may have changed. A coins value of 0 leaves TotalCoins
	/// unset, which GetInt reads as 0.
	/// </summary>
	void Start (string scene, int coins = 0) {
		PlayerPrefs.DeleteAll ();
		if (coins > 0)
			PlayerPrefs.SetInt ("TotalCoins", coins);
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Application.quitting = false;
		System.Console.SetOut (output);
		Host.Load (scene);
	}

	void Do (params string[] lines) {
		foreach (string line in lines)
			Host.Do (line);
	}

	/// <summary>
	/// Throws if no active object has the name, since Find then gives null.
	/// </summary>
	static string Text (string name) {
		return GameObject.Find (name).GetComponent<GUIText> ().text;
	}

	[Fact]
	public void MainMenuPlayLoadsCarPicker () {
		Start ("mainmenu");
		Do ("click play");
		Assert.Equal ("CarSelect", Application.loadedLevelName);
	}

	[Fact]
	public void ExitDialogBlocksPlayAndRateUntilNoAndYesQuits () {
		Start ("mainmenu");
		Assert.Null (GameObject.Find ("exit"));
		// With the exit dialog open, play and rate do nothing: the level stays the same and no
		// market URL is printed.
		Do ("key escape", "click play", "click rate");
		Assert.Equal ("mainmenu", Application.loadedLevelName);
		Assert.NotNull (GameObject.Find ("exit"));
		Assert.DoesNotContain ("market://", output.ToString ());
		// "no" closes the dialog, and after that rate prints the URL.
		Do ("click no", "click rate");
		Assert.Null (GameObject.Find ("exit"));
		Assert.Contains ("market://details?id=", output.ToString ());
		Do ("key escape", "click yes");
		Assert.True (Application.quitting);
	}

	[Fact]
	public void CarPickerShowsSavedCoinsLocksCarsAndPicksCar1 () {
		Start ("CarSelect", 150);
		// Both counters show the saved total with a leading space.
		Assert.Equal (" 150", GameObject.Find ("coins").GetComponent<TextMesh> ().text);
		Assert.Equal (" 150", Text ("cointext"));
		for (int n = 2; n <= 6; n++)
			Assert.NotNull (GameObject.Find ("lock" + n));
		Do ("click car1");
		Assert.Equal (1, PlayerPrefs.GetInt ("car"));
		Assert.Equal ("SceneSelect", Application.loadedLevelName);
	}

	[Theory]
	[InlineData (2, 20000)]
	[InlineData (3, 45000)]
	[InlineData (4, 70000)]
	[InlineData (5, 100000)]
	[InlineData (6, 120000)]
	public void LockedCarSellsAtItsPriceAndUnlockPanelBlocksPickingUntilCancel (int car, int price) {
		// One coin short: clicking the car opens the unlock panel without spending anything, and
		// while the panel is open car1 is not picked.
		Start ("CarSelect", price - 1);
		Do ("click car" + car, "click car1");
		Assert.NotNull (GameObject.Find ("unlockbg"));
		Assert.Equal ("CarSelect", Application.loadedLevelName);
		Assert.Equal (price - 1, PlayerPrefs.GetInt ("TotalCoins"));
		Do ("click cancel");
		// Gives the price plus 7, so the purchase leaves 7: for car 2, that is 20007 - 20000.
		PlayerPrefs.SetInt ("TotalCoins", price + 7);
		Do ("click car" + car);
		Assert.Equal (7, PlayerPrefs.GetInt ("TotalCoins"));
		Assert.Equal (1, PlayerPrefs.GetInt ("car" + car));
		Assert.Null (GameObject.Find ("lock" + car));
		Assert.Equal ("CarSelect", Application.loadedLevelName);
		// Another locked car, which 7 coins cannot buy, opens the panel again, and the panel
		// blocks picking even the bought car until cancel.
		Do ("click car" + (car == 2 ? 3 : 2), "click car" + car);
		Assert.Equal ("CarSelect", Application.loadedLevelName);
		Do ("click cancel", "click car" + car);
		Assert.Null (GameObject.Find ("unlockbg"));
		Assert.Equal (car, PlayerPrefs.GetInt ("car"));
		Assert.Equal ("SceneSelect", Application.loadedLevelName);
	}

	[Fact]
	public void CarPickerEscapeLoadsMainMenuAndAsksForInterstitial () {
		Start ("CarSelect");
		Do ("key escape");
		Assert.Equal ("mainmenu", Application.loadedLevelName);
		Assert.Contains ("AdMob: interstitial asked for", output.ToString ());
	}

	[Fact]
	public void DragScrollsRowWithinItsLimits () {
		Start ("CarSelect");
		Transform row = GameObject.Find ("row").transform;
		Do ("drag 100");
		// A drag of 100 moves the row by 1.
		Assert.Equal (1, row.position.x, 4);
		// Further drags stop at the row's limits, 7.186126 and -2.919123, and leave its y
		// unchanged.
		Do ("drag 650", "drag 50");
		Assert.Equal (7.186126f, row.position.x);
		Do ("drag -1015", "drag -50");
		Assert.Equal (-2.919123f, row.position.x);
		Assert.Equal (0.3490793f, row.position.y);
		Do ("drag 100");
		// From the lower limit, a drag of 100 moves the row back by 1.
		Assert.Equal (-1.919123f, row.position.x, 4);
	}

	[Fact]
	public void UpgradePlayLoadsLevel () {
		Start ("CarUpgrade");
		Do ("click play");
		Assert.Equal ("path", Application.loadedLevelName);
	}

	[Theory]
	[InlineData ("click back")]
	[InlineData ("key escape")]
	public void UpgradeBackAndEscapeLoadSceneSelect (string line) {
		Start ("CarUpgrade");
		Do (line);
		Assert.Equal ("SceneSelect", Application.loadedLevelName);
	}

	[Fact]
	public void PauseStopsTimeSoundAndBackdropAndResumeUndoesThem () {
		Start ("path");
		Transform backdrop = GameObject.Find ("backdrop").transform;
		Do ("click pause");
		// Read after the pause click, so only the paused frames are measured.
		float x = backdrop.position.x;
		Do ("frames 5");
		Assert.NotNull (GameObject.Find ("pause panel"));
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal (x, backdrop.position.x);
		Do ("click resume 1", "frames 5");
		Assert.Null (GameObject.Find ("pause panel"));
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);
		Assert.True (backdrop.position.x < x);
	}

	[Fact]
	public void PauseMenuButtonLoadsMenuRunningAndRestartReloadsLevel () {
		Start ("path");
		Do ("click pause", "click MenuButton");
		Assert.Equal ("Menu", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);
		// The second Start resets the scene and settings for the restart case.
		Start ("path");
		Do ("click pause", "click restart");
		Assert.False (Application.quitting);
		Assert.Equal ("path", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
		Assert.Null (GameObject.Find ("pause panel"));
	}

	[Fact]
	public void CoinsAddToSavedTotalKnockCoinAwayAndPlaySound () {
		Start ("path", 1000);
		string[] tags = { "coin1", "coin2", "coin3", "coin4", "coin5" };
		// Each coin tag adds its own amount on top of 1000: 5, 10, 50, 100 and 500.
		int[] totals = { 1005, 1015, 1065, 1165, 1665 };
		AudioSource sound = GameObject.Find ("player").GetComponent<AudioSource> ();
		for (int i = 0; i < tags.Length; i++) {
			// Cleared before each hit because isPlaying stays set after Play.
			sound.isPlaying = false;
			Do ("hit " + tags [i]);
			Assert.Equal (totals [i], PlayerPrefs.GetInt ("TotalCoins"));
			Assert.Equal (" " + totals [i], Text ("coin text"));
			// The coin that was hit is sent off with an x velocity of 40.
			Assert.Equal (40, GameObject.Find (tags [i]).GetComponent<Rigidbody2D> ().velocity.x);
			Assert.Equal ("coin", sound.clip.name);
			Assert.True (sound.isPlaying);
		}
	}

	[Fact]
	public void DistanceShowsFarthestWholeUnitsAndNeverDrops () {
		Start ("path");
		Transform player = GameObject.Find ("player").transform;
		// 3.7 shows as " 3", and moving back to 1.2 keeps the farthest value.
		player.position = new Vector3 (3.7f, 0, 0);
		Do ("frames 1");
		Assert.Equal (" 3", Text ("distance text"));
		player.position = new Vector3 (1.2f, 0, 0);
		Do ("frames 1");
		Assert.Equal (" 3", Text ("distance text"));
	}

	[Fact]
	public void FuelPickupEmptiesBarAndIsRemoved () {
		Start ("path");
		control.Instance.barDisplay = 0.5f;
		Do ("hit fules");
		Assert.Equal (0, control.Instance.barDisplay);
		Assert.Null (GameObject.Find ("fules"));
	}

	[Fact]
	public void TimerInvokeRemovesItsObjectOnTheCallAfterDestryAfterCalls () {
		Start ("path");
		// Two calls leave the player in place; the third removes it.
		Do ("send player TimerInvoke", "send player TimerInvoke");
		Assert.NotNull (GameObject.Find ("player"));
		Do ("send player TimerInvoke");
		Assert.Null (GameObject.Find ("player"));
	}

	[Fact]
	public void ReturnDrivesPlayerRight () {
		Start ("path");
		// Velocity 10 applies from the key frame itself, so five frames of 0.02 s give 10 × 0.02 ×
		// 5 = 1.
		Do ("key return", "frames 4");
		Assert.Equal (10, GameObject.Find ("player").GetComponent<Rigidbody2D> ().velocity.x);
		Assert.Equal (1, GameObject.Find ("player").transform.position.x, 4);
	}

	[Fact]
	public void TapOnMonsterOrGuiButtonNudgesMonsterAndSpritesToggle () {
		Start ("path");
		SpriteRenderer monster = GameObject.Find ("monster").GetComponent<SpriteRenderer> ();
		Assert.Equal ("sprite1", monster.sprite.name);
		// A click on resume 1 while the game is not paused leaves the monster where it is.
		Do ("click resume 1");
		Assert.Equal (600, monster.transform.position.x);
		// Screen y 450 is GUI y 480 - 450 = 30. Each nudge adds x × 0.02 × 10, taking the monster
		// from 600 to 720 and then from 720 to 864.
		Do ("click 400 450");
		Assert.Equal (600 + 600 * 0.02f * 10, monster.transform.position.x, 3);
		Do ("click monster");
		Assert.Equal (720 + 720 * 0.02f * 10, monster.transform.position.x, 3);
		// Each call swaps between the two sprites.
		Do ("send monster ChangeTheDamnSprite");
		Assert.Equal ("sprite2", monster.sprite.name);
		Do ("send monster ChangeTheDamnSprite");
		Assert.Equal ("sprite1", monster.sprite.name);
	}

	[Fact]
	public void LevelStartCachesAndShowsInterstitial () {
		Start ("path");
		// Loading the level both caches and shows the interstitial, so the show finds one cached.
		Assert.Contains ("Chartboost: interstitial shown at Default", output.ToString ());
	}
}
