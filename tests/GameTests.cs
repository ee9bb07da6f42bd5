/*
 * Plays each level of the game headlessly and checks the resulting scene and console output. Play
 * redirects the console, starts the program, zeroes the round counter, loads the level and runs
 * one frame. Do then passes commands such as "wait 2.1", "tap btn0" and "drag knife 0 0" to
 * Program.Command in order. At, On and Alpha look up scene objects by name, and Count searches the
 * captured output. Play has to run first in every test, because it installs the output writer and
 * resets the shared engine state.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each job of the game, played through the host's level list and typed commands.
/// </summary>
public class GameTests {
	/// <summary>
	/// One full pouring round on level 3. The pouring test plays it in two parts so it can check
	/// the layers before and after the knife drag.
	/// </summary>
	static readonly string[] pourRound = { "wait 2.1", "tap btn", "wait 8.1", "drag knife 0 0", "wait 7.5" };
	/// <summary>
	/// Taps the three air buttons in order, 0.4 s apart. A button tapped too early only reports
	/// that it is not active.
	/// </summary>
	static readonly string[] freezeRound = { "wait 1.4", "tap btn0", "wait 0.4", "tap btn1", "wait 0.4", "tap btn2", "wait 5.5" };
	/// <summary>
	/// Captures everything the game writes to the console. xUnit builds a new test instance for
	/// each test, so each test starts with an empty writer.
	/// </summary>
	StringWriter output = new StringWriter ();

	/// <summary>
	/// Starts the game as the host does, goes to the level and runs the commands.
	/// </summary>
	void Play (int level, params string[] commands) {
		// Redirected before Start so that lines from start-up and level loads, such as "level 3
		// loaded", are captured too.
		Console.SetOut (output);
		Program.Start ();
		// The engine state is static and carries over between tests, so the round counter is
		// zeroed. The third-round test sets it to 2 after Play returns.
		GameManager.Instance.sceneCount = 0;
		// Level 0 gets no load and runs on whatever Start leaves. Any other level is loaded, and
		// one frame runs before the first command.
		if (level > 0) {
			Application.LoadLevel (level);
			Engine.Frame ();
		}
		Do (commands);
	}

	static void Do (params string[] commands) {
		foreach (string command in commands)
			Program.Command (command);
	}

	static Transform At (string name) {
		return GameObject.Find (name).transform;
	}

	static bool On (string name) {
		// A button counts as on only while its tk2dButton component is enabled.
		return GameObject.Find (name).GetComponent<tk2dButton> ().enabled;
	}

	static float Alpha (string name) {
		return GameObject.Find (name).GetComponent<tk2dSprite> ().color.a;
	}

	int Count (string line) {
		// The line is escaped so dots and other symbols match literally. The count covers all
		// output so far; for example, level 3 loaded by Play and again by a replay gives 2.
		return Regex.Matches (output.ToString (), Regex.Escape (line)).Count;
	}

	[Fact]
	public void MainMenuDropsTheTitleGrowsTheButtonsAndOpensLoadingOrTheStore () {
		// At 0.9 s the play button is still disabled and at scale 0. By 2.5 s the title has
		// dropped and both buttons are on at full scale.
		Play (0, "wait 0.9");
		Assert.False (On ("playBtn"));
		Assert.Equal (0, At ("playBtn").localScale.x);
		Do ("wait 1.6");
		Assert.Equal (1.622835f, At ("title").position.y, 4);
		Assert.True (On ("playBtn") && On ("rateBtn"));
		Assert.Equal (1, At ("rateBtn").localScale.x, 4);
		// The 0.04 s wait lets the play tap's level change happen.
		Do ("tap rateBtn", "tap playBtn", "wait 0.04");
		Assert.Contains ("URL opened https://play.google.com/store/apps/details?id=com.daltalix.chocolate.coins.factory", output.ToString ());
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void LoadingShowsAnInterstitialMovesTheDotsAndGoesToLevel3ThenLevel8 () {
		Play (2, "wait 2.6");
		Assert.Equal (1.455f, At ("dot0").position.x, 4);
		Do ("wait 2.5");
		Assert.Equal (3, Application.loadedLevel);
		Assert.Equal (1, GameManager.Instance.adCount);
		// Taken after the first pass, so the second pass must add exactly one more interstitial
		// line.
		int shown = Count ("Google interstitial");
		// The second pass shows the interstitial that the first one requested.
		Application.LoadLevel (2);
		Do ("wait 5.1");
		Assert.Equal (shown + 1, Count ("Google interstitial"));
		Assert.Equal (8, Application.loadedLevel);
	}

	[Fact]
	public void MeltingTakesFourPiecesThenFireAndCutterAndGoesOnToLoading () {
		// The second button stays off until the first has been tapped and its step has had time to
		// run.
		Play (1, "wait 2.1");
		Assert.False (On ("btn1"));
		Do ("tap btn0", "wait 1.6");
		for (int piece = 0; piece < 4; piece++)
			Do ("drag choco" + piece + " 3 3", "wait 1");
		Assert.Equal (5.646355f, At ("choco0").localPosition.x, 4);
		Assert.Equal (0.7984309f, At ("choco3").localPosition.y, 4);
		// Fire comes before the cutter. After 9.9 s the fire particles have played, the sprinkle
		// animation has stopped and the next button is fully opaque.
		Do ("tap btn1", "tap btn2", "wait 9.9");
		Assert.Contains ("particles fireParticles0 played", output.ToString ());
		Assert.False (GameObject.Find ("chocoSprink").GetComponent<tk2dSpriteAnimator> ().Playing);
		Assert.Equal (1, Alpha ("nextButton"));
		Do ("tap nextButton", "wait 0.04");
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void PouringFadesInTwoLayersAndTheKnifeSpreadsTheTopOneThenReplays () {
		// Only the first three steps run here, so both layers are checked right after they fade in
		// and before the knife is dragged.
		Play (3, pourRound[0], pourRound[1], pourRound[2]);
		Assert.True (Alpha ("layr0") >= 1 && Alpha ("layr1") >= 1);
		Do (pourRound[3], pourRound[4]);
		Assert.True (Alpha ("layr1") < 0.1f);
		// The alpha goes above 1, so it is not clamped.
		Assert.True (Alpha ("choc") > 1);
		// Four seconds after the round, the level loads again, giving a second "level 3 loaded"
		// line, and the counter reads 1.
		Do ("wait 4");
		Assert.Equal (2, Count ("level 3 loaded"));
		Assert.Equal (1, GameManager.Instance.sceneCount);
	}

	[Fact]
	public void FreezingRunsTheThreeAirButtonsInOrderThenReplays () {
		Play (4, freezeRound);
		Assert.Contains ("particles air2 played", output.ToString ());
		Assert.Equal (2, Count ("level 4 loaded"));
		Assert.Equal (1, GameManager.Instance.sceneCount);
	}

	[Fact]
	public void PouringAndFreezingShowNextAfterTheirThirdRound () {
		Play (3);
		// Set after Play, which zeroes the counter, so the round that follows is the third.
		GameManager.Instance.sceneCount = 2;
		Do (pourRound);
		Do ("wait 6");
		// On the third round the counter returns to 0 and the next button appears instead of a
		// replay. Pouring then leads to level 4 and freezing to level 5.
		Assert.Equal (0, GameManager.Instance.sceneCount);
		Assert.True (On ("nextButton"));
		Do ("tap nextButton", "wait 0.04");
		Assert.Equal (4, Application.loadedLevel);
		GameManager.Instance.sceneCount = 2;
		Do (freezeRound);
		Do ("wait 2");
		Assert.Equal (0, GameManager.Instance.sceneCount);
		Do ("tap nextButton", "wait 0.04");
		Assert.Equal (5, Application.loadedLevel);
	}

	[Fact]
	public void ATapOnADisabledButtonSendsNothing () {
		// At 1.4 s btn0 is on but btn1 is not. The tap only prints a message and no air1 effect
		// follows.
		Play (4, "wait 1.4", "tap btn1");
		Assert.Contains ("btn1 is not active", output.ToString ());
		Assert.DoesNotContain ("air1", output.ToString ());
		Assert.True (On ("btn0"));
	}

	[Fact]
	public void CoinPickingShowsAUnityAdAndSendsOutThreeTraysWithTwoCoinGroupsEach () {
		Play (5);
		for (int tray = 0; tray < 3; tray++)
			Do ("wait 3.1", "tap btn0", "wait 2.3", "tap moveBtn" + tray, "wait 1");
		Do ("wait 2.1");
		Assert.Contains ("Unity ad shown", output.ToString ());
		for (int tray = 0; tray < 3; tray++) {
			Assert.Equal (10, At ("tray" + tray).position.x, 4);
			Assert.Equal ("CSH", GameObject.Find ("layr" + tray).GetComponent<tk2dSprite> ().spriteName);
		}
		Assert.Equal (1, Alpha ("coins5"));
		Do ("tap nextButton", "wait 0.04");
		Assert.Equal (6, Application.loadedLevel);
	}

	[Fact]
	public void CoinDroppingDropsSixGroupsAndFourteenCoveredCoins () {
		// The 24 s wait lets every group and coin finish falling.
		Play (6, "wait 1.1", "tap btn0", "wait 2.6", "tap btn1", "wait 24");
		Assert.Equal (-1.92f, At ("coins5").position.y, 4);
		// The dropped group has been detached from its parent.
		Assert.Null (At ("coins5").parent);
		Assert.Equal (-0.6f, At ("CoinsLayer").localPosition.y, 4);
		Rigidbody2D body;
		// The last of the fourteen coins ends up with a Rigidbody2D and a collider 0.3 wide.
		Assert.True (GameObject.Find ("coin13").TryGetComponent (out body));
		Assert.Equal (0.3f, GameObject.Find ("coin13").GetComponent<BoxCollider2D> ().size.x);
		Do ("tap nextButton", "wait 0.04");
		Assert.Equal (7, Application.loadedLevel);
	}

	[Fact]
	public void BoxingPutsTwelveCoinsIntoTwoBoxesAndClosesEachLid () {
		Play (7, "wait 1.1");
		for (int box = 0; box < 2; box++) {
			// Six coins are tapped per box, 0.8 s apart, before that box's lid is tapped.
			for (int coin = box * 6; coin < box * 6 + 6; coin++)
				Do ("tap coin" + coin, "wait 0.8");
			Do ("tap boxLid" + box, "wait 3.1");
		}
		Assert.Equal ("box1", At ("coin11").parent.name);
		Assert.Equal (0.7395067f, At ("coin11").localPosition.x, 4);
		Assert.Equal (20.1f, At ("boxLid0").eulerAngles.z, 4);
		Assert.Equal (7.178027f, At ("box0").localPosition.x, 4);
		Do ("wait 1");
		// After the second lid closes, the game returns to level 1.
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void TruckLoadingTakesFourDraggedBoxesAndTheTruckLeaves () {
		Play (8, "wait 4.1");
		for (int box = 0; box < 4; box++)
			Do ("drag box" + box + " 1 1", "wait 0.3");
		Do ("wait 1");
		Assert.Equal ("truck", At ("box3").parent.name);
		Assert.Equal (-2.11039f, At ("box3").localPosition.x, 4);
		Assert.Equal (0.2140781f, At ("box3").localPosition.y, 4);
		Do ("wait 3.6");
		Assert.Equal (9, Application.loadedLevel);
	}

	[Fact]
	public void ABoxNotYetOfferedStaysWhereItIs () {
		Play (8, "wait 4.1", "drag box1 2 2", "wait 1");
		// Dragged before box0, box1 keeps its place and parent, and no pick sound plays.
		Assert.Equal (0, At ("box1").position.x);
		Assert.Null (At ("box1").parent);
		Assert.DoesNotContain ("pickSound", output.ToString ());
	}

	[Fact]
	public void TruckDriveDrivesTheTruckAndTheEndingFollows () {
		Play (9, "wait 1");
		Assert.InRange (At ("truck").position.x, 0.5f, 1f);
		// Partway through the drive, the truck lies between x 0.5 and 1 and its tyre has turned
		// clockwise.
		Assert.True (At ("tyr0").eulerAngles.z < 0);
		Do ("wait 1.1");
		Assert.Equal (10, Application.loadedLevel);
	}

	[Fact]
	public void EndingShowsChartboostGrowsReplayAndHomeAndEachWorks () {
		Play (10, "wait 3.9");
		Assert.Contains ("Chartboost interstitial shown", output.ToString ());
		Assert.Equal (-2.28f, At ("truck").position.x, 4);
		Assert.True (On ("replayBtn") && On ("homeBtn"));
		// As after a whole game, which went through Loading twice.
		GameManager.Instance.adCount = 2;
		// The 5.2 s wait covers the replay's trip through Loading to level 3.
		Do ("tap rateBtn", "tap replayBtn", "wait 5.2");
		Assert.Contains ("URL opened https://play.google.com", output.ToString ());
		Assert.Equal (3, Application.loadedLevel);
		// The level is loaded again to check the home button.
		Application.LoadLevel (10);
		Do ("wait 3.9", "tap homeBtn", "wait 0.04");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void DragLiftsTheItemMovesItSnapsItBackAndThenReportsTheDrop () {
		Play (8, "wait 4.1");
		GameObject box = GameObject.Find ("box0");
		Renderer renderer = box.GetComponent<Renderer> ();
		// A known baseline order, so the test can show it is raised during the drag and restored
		// afterwards.
		renderer.sortingOrder = 3;
		Vector3 moved = Vector3.zero, dropped = Vector3.zero;
		int lifted = 0;
		bool colliderOn = false;
		box.GetComponent<Drag> ().ActionMoveEvent += () => {
			moved = box.transform.position;
			lifted = renderer.sortingOrder;
			colliderOn = GameObject.Find ("collider").GetComponent<BoxCollider2D> ().enabled;
		};
		box.GetComponent<Drag> ().ActionUpEvent += () => dropped = box.transform.position;
		// During the move the box sits at the drag point with order 15 and the collider enabled.
		// On release it snaps back to x 0 before the up event fires, its order returns to 3 and
		// the collider turns off.
		Do ("drag box0 1.5 -1");
		Assert.Equal (1.5f, moved.x);
		Assert.Equal (-1f, moved.y);
		Assert.Equal (15, lifted);
		Assert.True (colliderOn);
		Assert.Equal (0, dropped.x);
		Assert.Equal (3, renderer.sortingOrder);
		Assert.False (GameObject.Find ("collider").GetComponent<BoxCollider2D> ().enabled);
		Assert.Contains ("sound pickSound played", output.ToString ());
		Assert.Contains ("sound dropSound played", output.ToString ());
	}

	[Fact]
	public void CollideDestroysOnlyTheCoinsLayerThatTouchesIt () {
		Play (6);
		GameObject floor = new GameObject ("floor");
		floor.AddComponent<BoxCollider2D> ();
		floor.AddComponent<collide> ();
		// Placed at x 3, the layer does not touch the floor and survives the first wait.
		GameObject layer = new GameObject ("layer") { tag = "coinsLayer" };
		layer.AddComponent<BoxCollider2D> ();
		layer.transform.position = new Vector3 (3, 0, 0);
		// The coin overlaps the floor from the start, yet it is never destroyed.
		GameObject coin = new GameObject ("coin") { tag = "coin" };
		coin.AddComponent<BoxCollider2D> ();
		Do ("wait 0.1");
		Assert.Contains (layer, Engine.objects);
		Assert.Contains (coin, Engine.objects);
		// Once moved to 0.5 the layer touches the floor, and it is gone after the next wait.
		layer.transform.position = new Vector3 (0.5f, 0, 0);
		Do ("wait 0.1");
		Assert.DoesNotContain (layer, Engine.objects);
		Assert.Contains (coin, Engine.objects);
	}

	[Fact]
	public void EffectsAnimateFromStart () {
		Play (9);
		GameObject.Find ("down").AddComponent<DownArrowEffect> ();
		GameObject.Find ("left").AddComponent<LeftArrowEffect> ();
		GameObject.Find ("pulse").AddComponent<PlayButtonTween> ();
		// Starts at scale 2, so the grow effect's change is measured from there.
		At ("grow").localScale = new Vector3 (2, 2, 1);
		GameObject.Find ("grow").AddComponent<ScaleBtnEffect> ();
		GameObject.Find ("spin").AddComponent<Rotation> ();
		// At 0.54 s each effect has moved, scaled or turned from its start. The pulse also leaves
		// z scale at 0.
		Do ("wait 0.54");
		Assert.Equal (-0.2f, At ("down").position.y, 4);
		Assert.Equal (0.2f, At ("left").position.x, 4);
		Assert.Equal (1.06f, At ("pulse").localScale.x, 4);
		Assert.Equal (0, At ("pulse").localScale.z);
		Assert.Equal (2.1f, At ("grow").localScale.y, 4);
		Assert.Equal (-5f, At ("spin").eulerAngles.z, 2);
		// Half a second later the down arrow is back at y 0 and the grown object is back at scale
		// 2.
		Do ("wait 0.5");
		Assert.Equal (0, At ("down").position.y, 4);
		Assert.Equal (2, At ("grow").localScale.y, 4);
	}
}
