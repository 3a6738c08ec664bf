/*
 * xUnit tests script small scenes through Scene.Run, one per screen or gadget. They assert on
 * lines the engine prints, such as "level N loaded", "animation X plays Y" and "sound Z", and on
 * component fields afterwards. Most tests begin with a load command and then create objects. Tests
 * that change shared state (screen size, Engine.quit) set it back before they end.
 */
using System;
using UnityEngine;
using Xunit;
using static Scene;

public class ScreenTests {
	[Fact]
	public void WinnerScreenNamesTheWinnerAndPlaysAgain () {
		// With winner set to 1, the expected text uses the player 2 name.
		TicTacToe.winner = 1;
		onPlayer2.player2Text = "Bob";
		Run("load 9", "new winText TextMesh showWinner", "new gui theGui", "frames 1");
		Assert.Equal("Bob wins", Get<TextMesh>("winText").text);
		// A button at (200, 40) loads nothing, while one at (50, 50) loads level 0.
		Assert.DoesNotContain("loaded", Run("button 200 40"));
		Assert.Contains("level 0 loaded", Run("button 50 50"));
	}

	[Fact]
	public void TypedNamesAreKeptCutAndDefaultedOnContinue () {
		Run("load 1", "new p1 onPlayer1", "new p2 onPlayer2", "new names namesGUI", "new continue onContinue", "screen 1920 1080",
			"type 300 400 Alexandrina", "type 1200 400");
		// "Alexandrina" is cut to its first nine characters, and typing at (1200, 400) leaves
		// player 2 empty.
		Assert.Equal("Alexandri", onPlayer1.player1Text);
		Assert.Equal("", onPlayer2.player2Text);
		Run("type 250 235 \"A name of more than twenty-five\"");
		// The 31-character name is cut to 25 characters.
		Assert.Equal("A name of more than twent", namesGUI.player2x);
		Assert.Contains("level 2 loaded", Run("click continue"));
		Assert.Equal("Alexandri", onPlayer1.player1Text);
		// After continue, the kept player 1 name stays, and the empty player 2 name becomes
		// "Player 2".
		Assert.Equal("Player 2", onPlayer2.player2Text);
		// The default 1280 by 720 screen is restored, since the camera test's mouse positions are
		// measured against it.
		Run("screen 1280 720");
	}

	[Fact]
	public void LeverShowsAnAbilityAndAlternatesPlayer1AndPlayer2 () {
		Run("load 6", "new abilityName TextMesh", "new playerName TextMesh", "new lever leverScript", "set lever leverScript gcAnimation pull", "frames 1");
		Assert.Contains("animation lever plays pull", Run("click lever"));
		// This checks that the shown text is one of the five ability names.
		Assert.Contains(Get<TextMesh>("abilityName").text, new[] { "NULL", "DOUBLE TROUBLE", "RESET", "GAME CHANGER", "SWITCHEROO" });
		Assert.Equal("player 1 wins", Get<TextMesh>("playerName").text);
		Run("click lever");
		Assert.Equal("player 2 wins", Get<TextMesh>("playerName").text);
		Run("click lever");
		Assert.Equal("player 1 wins", Get<TextMesh>("playerName").text);
	}

	[Theory]
	[InlineData("loadlevel", "release button", 3)]
	[InlineData("loadlevel1", "release button", 7)]
	[InlineData("loadlevel2", "press button", 7)]
	[InlineData("sceneload", "release button", 4)]
	[InlineData("sceneload1", "release button", 5)]
	[InlineData("sceneload2", "press button", 6)]
	[InlineData("onBack", "press button", 1)]
	[InlineData("AndBack", "key Escape", 7)]
	[InlineData("AndBack1", "key Escape", 1)]
	public void MenuButtonsLoadTheirLevelOnTheirEvent (string script, string input, int level) {
		Run("load 11", "new button " + script, "frames 1");
		// For scripts triggered by release or Escape, a press alone must load nothing.
		// Press-triggered scripts skip this check because pressing is their trigger.
		if (!input.StartsWith("press"))
			Assert.DoesNotContain("loaded", Run("press button"));
		Assert.Contains("level " + level + " loaded", Run(input));
	}

	[Fact]
	public void MenuQuitsAndAnimatesTheTransition () {
		Run("load 1", "new \"Menu Trans\" onSet", "set \"Menu Trans\" onSet animateIn in", "set \"Menu Trans\" onSet animateOut out",
			"new quit MenuQuitButton", "new timed MenuButtonTimer", "new exit onQuit", "frames 9");
		Assert.Equal("animation Menu Trans plays in\n", Run("press timed"));
		// The first press of the timed button plays only "in", and the second press plays "in" and
		// then "out".
		Assert.Equal("animation Menu Trans plays in\nanimation Menu Trans plays out\n", Run("press timed"));
		Assert.Equal("animation Menu Trans plays in\n", Run("press quit"));
		Assert.Equal("quit\n", Run("press exit"));
		// Engine.quit is cleared so later tests do not start in the quit state.
		Engine.quit = false;
	}

	[Fact]
	public void PauseTapSpawnsTheMenuAndASecondTapUndoesIt () {
		Run("load 3", "new \"Main Camera\" Camera", "new onPausePrefab", "pos onPausePrefab 1,2,3", "new pauseTex", "new translucentCube",
			"set translucentCube Renderer enabled false", "new pauseCube onPause", "set pauseCube onPause thePrefab onPausePrefab",
			"set pauseCube onPause resumeTexture resume", "set pauseCube onPause pauseTexture pause", "set pauseCube onPause hintSound tap", "frames 1");
		Assert.Contains("sound tap", Run("click pauseCube"));
		GameObject menu = GameObject.Find("onPausePrefab(Clone)");
		// The spawned menu keeps the prefab's position and is parented to the Main Camera.
		Assert.Equal("(1, 2, 3) Main Camera", menu.transform.position + " " + menu.transform.parent.name);
		Assert.True(GameObject.Find("translucentCube").renderer.enabled);
		Assert.Equal("resume", Texture("pauseTex"));
		// A second tap removes the clone, hides the translucent cube and puts the pause texture
		// back.
		Assert.Contains("sound tap", Run("click pauseCube"));
		Assert.Equal(0, Count("onPausePrefab(Clone)"));
		Assert.False(GameObject.Find("translucentCube").renderer.enabled);
		Assert.Equal("pause", Texture("pauseTex"));
	}

	[Fact]
	public void PauseMenuButtonsReplayGoToTheMenuAndResume () {
		// Each button gets a fresh level 3 scene, and only the level it should load differs.
		foreach (var (script, level) in new[] { ("onReplay", 3), ("onMenu", 1) }) {
			Run("load 3", "new pauseCube", "new pauseTex", "set pauseCube Renderer enabled false", "set pauseCube Collider enabled false",
				"set pauseTex Renderer enabled false", "new button " + script, "new resume onResume", "new reset onReset", "frames 1");
			GameObject cube = GameObject.Find("pauseCube"), tex = GameObject.Find("pauseTex");
			Assert.Equal("", Run("click reset"));
			Run("click resume");
			Assert.True(Get<onResume>("resume").resume);
			Assert.Contains("level " + level + " loaded", Run("click button"));
			// The pause cube's renderer and collider and the texture's renderer, all disabled at
			// setup, are enabled again after the button is clicked.
			Assert.True(cube.renderer.enabled && cube.collider.enabled && tex.renderer.enabled);
		}
	}

	[Fact]
	public void SoundButtonMutesAndUnmutesAndThePanelSlides () {
		Run("load 7", "new audioTex", "new settingsCube onSettings", "set settingsCube onSettings soundOn on", "set settingsCube onSettings soundOff off",
			"new set onSet", "set set onSet animateIn in", "set set onSet animateOut out", "new plane onPlane", "new one onePlayer",
			"set one onePlayer animateIn in", "set one onePlayer animateOut out", "frames 1", "click settingsCube");
		// The first click mutes sound (volume 0) and shows the "off" texture, and the second click
		// undoes both.
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("off", Texture("audioTex"));
		Run("click settingsCube");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("on", Texture("audioTex"));
		// setThere is forced to true so the plane click has an open panel to slide out.
		Get<onSettings>("settingsCube").setThere = true;
		Assert.Equal("animation set plays out\n", Run("click plane"));
		Assert.False(Get<onSettings>("settingsCube").setThere);
		onePlayer one = Get<onePlayer>("one");
		Assert.Equal("animation one plays in\nanimation one plays out\nanimation set plays in\n",
			Printed(() => { one.ComeIn(); one.GetOut(); Get<onSet>("set").ComeIn(); }));
	}

	[Fact]
	public void EachHintButtonShowsItsPageAndEnablesOnlyItsButtons () {
		Run("load 7", "new Hint", "new previous1 previous1Hint", "new next1 next1Hint", "new next2 next2Hint", "new previous2 previous2Hint",
			"set previous1 previous1Hint firstTexture page1", "set next1 next1Hint secondTexture page2", "set previous2 previous2Hint secondTexture page2",
			"set next2 next2Hint thirdTexture page3", "set next1 next1Hint hintSound page", "frames 1");
		Assert.Contains("sound page", Run("click next1"));
		Assert.Equal("page2 previous1 next2", Page());
		Run("click next2");
		Assert.Equal("page3 previous2", Page());
		Run("click next1");
		// While page 3 shows, next1's collider is off, so clicking it leaves the page and buttons
		// unchanged.
		Assert.Equal("page3 previous2", Page());
		Run("click previous2");
		Assert.Equal("page2 previous1 next2", Page());
		Run("click previous1");
		Assert.Equal("page1 next1", Page());
	}

	/// <summary>
	/// This reports the Hint texture's name followed by every hint button whose collider is
	/// enabled.
	/// </summary>
	static string Page () {
		string page = Texture("Hint");
		foreach (string button in new[] { "previous1", "next1", "previous2", "next2" })
			if (GameObject.Find(button).collider.enabled)
				page += " " + button;
		return page;
	}

	[Fact]
	public void SplashSwapsTheLogoAtFrame50 () {
		Run("load 0", "new logoCube logoScript", "set logoCube logoScript secondTexture logo", "set logoCube logoScript soundCake cake");
		// For 49 frames there is no sound and no texture, and the 50th frame plays the cake sound
		// and sets the logo.
		Assert.DoesNotContain("sound", Run("frames 49"));
		Assert.Null(Texture("logoCube"));
		Assert.Contains("sound cake", Run("frames 1"));
		Assert.Equal("logo", Texture("logoCube"));
	}

	[Fact]
	public void CamerasOrbitTheCenterAsTheirInputSays () {
		Run("load 3", "new center", "new edge Camera CameraRotate", "new drag rotateCamera", "new box newCameraRotate", "new spin rotateXO",
			"new right rightRotateScript", "set edge CameraRotate center center", "set drag rotateCamera center center", "set box newCameraRotate center center",
			"pos edge 0,0,-10", "pos drag 0,0,-10", "pos box 0,0,-10", "mouse 10 360");
		// At the left edge, the camera orbits about one degree around the centre at radius 10:
		// about 10·sin 1° ≈ 0.175 on x and 10·cos 1° ≈ 9.998 on z. At mid-screen it holds still,
		// and at the right edge it turns back to (0, 0, -10).
		Assert.Equal("(0.175, 0, -9.998)", Position("edge"));
		Run("mouse 640 360");
		Assert.Equal("(0.175, 0, -9.998)", Position("edge"));
		Run("mouse 1270 360");
		Assert.Equal("(0, 0, -10)", Position("edge"));
		Run("touch 1100 400 Began", "touch 1150 400 Moved");
		// A 50-pixel drag on the right side moves both cameras to x of -0.07, which is roughly 0.4
		// degrees at radius 10.
		Assert.Equal("(-0.07, 0, -10)", Position("drag"));
		Assert.Equal("(-0.07, 0, -10)", Position("box"));
		Run("touch 100 400 Began", "touch 50 400 Moved");
		Assert.Equal("(0, 0, -10)", Position("drag"));
		// The drag back on the left side returns "drag" to its start, while "box" keeps its
		// earlier position.
		Assert.Equal("(-0.07, 0, -10)", Position("box"));
		Assert.Equal(7f, Get<rotateXO>("spin").transform.eulerAngles.y, 3);
		Run("press right");
		Assert.True(Get<rightRotateScript>("right").rightCubeDown);
		Run("release right");
		Assert.False(Get<rightRotateScript>("right").rightCubeDown);
	}

	static string Position (string name) {
		return GameObject.Find(name).transform.position.ToString();
	}

	[Fact]
	public void FloaterRisesAndSettlesAtTheWater () {
		Run("load 3", "new body Rigidbody Floater", "set body Floater waterLevel 1", "set body Floater floatHeight 2", "set body Floater bounceDamp 0.5",
			"pos body 0,-3,0", "frames 600");
		// After 600 frames, the body rests at the water level of 1 with almost no vertical speed,
		// to one decimal place.
		Assert.Equal(1, GameObject.Find("body").transform.position.y, 1);
		Assert.Equal(0, Get<Rigidbody>("body").velocity.y, 1);
	}

	[Fact]
	public void MoverCollectsPickupsByName () {
		Run("load 3", "new points TextMesh", "new coin pickUp", "pos coin 2,0,0", "new rock", "pos rock 3,0,0", "new coin pickUp", "pos coin 4,0,0",
			"new mover move", "set mover move pickUp coin", "frames 30");
		// The mover ends at x=6 and takes both objects named "coin", so the count is 2. The rock
		// stays because its name does not match the pickUp value.
		Assert.Equal("(6, 0, 0)", Position("mover"));
		Assert.Equal("2", Get<TextMesh>("points").text);
		Assert.Equal(0, Count("coin"));
		Assert.Equal(1, Count("rock"));
	}

	/// <summary>
	/// This counts how many times the engine calls getText.
	/// </summary>
	class CountedText : GetText {
		public int calls;
		public override void getText () { calls++; }
	}

	[Fact]
	public void TextHookIsCalledEveryFrame () {
		Run("load 3");
		// The component is added straight after load, so the three frames that follow make exactly
		// three calls.
		CountedText text = (CountedText)new GameObject("text").AddComponent(typeof(CountedText));
		Run("frames 3");
		Assert.Equal(3, text.calls);
	}
}
