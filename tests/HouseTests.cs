/*
 * Checks the House level's walking, camera tracking, locked door and key pickup by loading the
 * level through Game, holding the horizontal axis, stepping frames and asserting on objects found
 * by name. Each test begins with Game.Load, which clears held input, so no test depends on
 * another's leftover input.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HouseTests {

	static int LockedTexts() {
		// Counting rather than testing existence lets the door test tell one locked message from a
		// second one.
		return GameObject.scene.Count(o => o.name == "TextLocked(Clone)");
	}

	[Fact]
	public void HeroWalksAtMaxSpeedAndFlipsToFaceLeft() {
		Game.Load("House");
		GameObject hero = GameObject.Find("Hero");
		HeroNormalController walker = hero.GetComponent<HeroNormalController>();
		Game.Hold(1);
		// Exact equality holds only if the speed settles at maxSpeed within these 30 frames.
		Game.Frames(30);
		Assert.Equal(walker.maxSpeed, hero.GetComponent<Rigidbody2D>().velocity.x);
		Assert.True(hero.GetComponent<Animator>().GetBool("isWalking"));
		Assert.Equal(1, hero.transform.localScale.x);

		Game.Hold(-1);
		Game.Frames(1);
		Assert.Equal(-1, hero.transform.localScale.x);
		Game.Hold(0);
		Game.Frames(1);
		Assert.False(hero.GetComponent<Animator>().GetBool("isWalking"));
	}

	[Fact]
	public void CameraFollowsTheHerosXAndKeepsItsHeightAndDepth() {
		Game.Load("House");
		Game.Hold(1);
		Game.Frames(30);
		Vector3 camera = GameObject.Find("Main Camera").transform.position;
		Assert.Equal(GameObject.Find("Hero").transform.position.x, camera.x);
		Assert.True(camera.x > 1);
		Assert.Equal(1, camera.y);
		Assert.Equal(-10, camera.z);
	}

	[Fact]
	public void DoorIsLockedUntilTheKeyIsTakenThenLoadsFase01() {
		Game.Load("House");
		GameObject hero = GameObject.Find("Hero"), key = GameObject.Find("Key");
		Game.Hold(1);
		// Walking right reaches the door before the key; Until gives false if no locked text shows
		// within 100 frames.
		Assert.True(Game.Until(() => LockedTexts() > 0, 100));
		Game.Hold(0);
		// Stopping the hero checks that 60 more frames at the door neither add a second text nor
		// load another level.
		hero.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
		Game.Frames(60);
		Assert.Equal(1, LockedTexts());
		Assert.Equal("House", Application.loadedLevelName);
		Assert.True(key.GetComponent<Renderer>().enabled);

		Game.Hold(1);
		// A hidden key renderer marks the pickup, which should also start its particles and sound.
		Assert.True(Game.Until(() => !key.GetComponent<Renderer>().enabled, 100));
		Assert.True(key.GetComponent<ParticleSystem>().isPlaying);
		Assert.True(key.GetComponent<AudioSource>().isPlaying);

		Game.Hold(-1);
		Assert.True(Game.Until(() => Application.loadedLevelName == "Fase01", 200));
	}

	[Fact]
	public void LockedTextRisesAndIsGoneAfterTwoSeconds() {
		Game.Load("House");
		GameObject.Find("Hero").transform.position = GameObject.Find("Door").transform.position;
		Game.Frames(1);
		GameObject text = GameObject.Find("TextLocked(Clone)");
		float y = text.transform.position.y;
		Game.Frames(50);
		// Compared to one decimal place: the text rose about one unit over 50 frames.
		Assert.Equal(y + 1, text.transform.position.y, 1);
		Assert.Equal(1, LockedTexts());
		// The text exists 51 frames after appearing and is gone 103 frames after.
		Game.Frames(52);
		Assert.Equal(0, LockedTexts());
	}
}
