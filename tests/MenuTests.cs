/*
 * Drives the Intro splash chain and the MenuInicial menu by stepping frames, moving the pointer
 * and clicking, then checks sprite alpha, the loaded level name and the quit flag.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests {

	static float Alpha(string name) {
		return GameObject.Find(name).GetComponent<SpriteRenderer>().color.a;
	}

	[Fact]
	public void SplashesFadeOutOnceTheirClipIsPast90PercentThenLoadTheNext() {
		Game.Load("Intro");
		// Frames 45 and 55 bracket the moment the fade begins.
		Game.Frames(45);
		Assert.Equal(1, Alpha("Calsavan"));
		Game.Frames(10);
		Assert.True(Alpha("Calsavan") < 1);
		Assert.True(Game.Until(() => Application.loadedLevelName == "DuskEye", 100));

		// Counted from the frame on which DuskEye loaded.
		Game.Frames(46);
		Assert.Equal(1, Alpha("DuskEye"));
		Game.Frames(10);
		Assert.True(Alpha("DuskEye") < 1);
		Assert.True(Game.Until(() => Application.loadedLevelName == "MenuInicial", 100));
	}

	[Fact]
	public void MenuButtonsLoadTheirLevelsOrQuit() {
		Game.Load("MenuInicial");
		// Clicks pick buttons by height: 1 loads House, -0.5 Credits, and -2 means back on Credits
		// but quit on the menu.
		Game.Click(0, 1);
		Assert.Equal("House", Application.loadedLevelName);

		Game.Load("MenuInicial");
		Game.Click(0, -0.5f);
		Assert.Equal("Credits", Application.loadedLevelName);
		Game.Click(0, -2);
		Assert.Equal("MenuInicial", Application.loadedLevelName);
		// Game.Load cleared the flag, so false shows the credits click returned without quitting.
		Assert.False(Application.quitRequested);
		Game.Click(0, -2);
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void ButtonShowsItsOverSpriteOnlyWhileThePointerIsOnIt() {
		Game.Load("MenuInicial");
		GameObject start = GameObject.Find("Start");
		ChangeButtonSprite sprites = start.GetComponent<ChangeButtonSprite>();
		Input.pointer = new Vector2(0.3f, 1.2f);
		Game.Frames(2);
		Assert.Same(sprites.overSprite, start.GetComponent<SpriteRenderer>().sprite);
		// An x of 3 is off the button.
		Input.pointer = new Vector2(3, 1);
		Game.Frames(1);
		Assert.Same(sprites.idleSprite, start.GetComponent<SpriteRenderer>().sprite);
		// Hovering alone must not load anything.
		Assert.Equal("MenuInicial", Application.loadedLevelName);
	}

	[Fact]
	public void TitlePulsesDownToAlphaMinThenBackUpToAlphaMax() {
		Game.Load("MenuInicial");
		Pulse pulse = GameObject.Find("Title").GetComponent<Pulse>();
		List<float> alphas = new List<float>();
		for (int i = 0; i < 150; i++) {
			Game.Frames(1);
			alphas.Add(Alpha("Title"));
		}
		Assert.Equal(pulse.alphaMin, alphas.Min());
		// Taking the maximum only after the minimum proves alpha climbed back up, not just that it
		// started high.
		Assert.Equal(pulse.alphaMax, alphas.Skip(alphas.IndexOf(alphas.Min())).Max());
	}

	[Fact]
	public void EscapeReturnsToTheMenu() {
		Game.Load("House");
		Game.Frames(1);
		// A key held for a single frame is enough.
		Input.keysDown.Add(KeyCode.Escape);
		Game.Frames(1);
		Assert.Equal("MenuInicial", Application.loadedLevelName);
	}
}
